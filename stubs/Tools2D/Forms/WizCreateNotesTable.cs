// Stand-in for the notes-table wizard of cable drawings: a plain form that reads the notes file into rows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace QUADATO.Harness.CableDrawing.Forms
{
	public class WizCreateNotesTable : Form
	{
		/// <summary>
		/// The notes, a row a line of the file, split at the separator
		/// </summary>
		public List<string[]> Rows { get; private set; }

		public string TableName { get; private set; }

		public void InitFromFile(string path, string separator, string tableName, bool firstRowIsHeader, bool skipEmptyLines)
		{
			TableName = tableName;
			Rows = File.ReadAllLines(path)
				.Skip(firstRowIsHeader ? 1 : 0)
				.Where(line => !skipEmptyLines || line.Trim().Length > 0)
				.Select(line => line.Split(new[] { separator }, StringSplitOptions.None))
				.ToList();
		}
	}
}
