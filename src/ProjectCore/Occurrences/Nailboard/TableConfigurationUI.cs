using System;
using System.Collections.Generic;
using System.Linq;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// The cells of a table placed on a drawing; row 0 is the header
	/// </summary>
	public class TableConfigurationUI
	{
		private string[,] _content = new string[1, 0];

		/// <summary>
		/// A copy of the cells, row 0 the header
		/// </summary>
		public string[,] TContent
		{
			get { return (string[,])_content.Clone(); }
			set { _content = (string[,])value.Clone(); }
		}

		/// <summary>
		/// Keeps the header row and puts one row below it for each item, each cell the item's value that its column's header names
		/// </summary>
		public void RebindContentPreserveHeader<T>(IEnumerable<T> items, Func<T, string, string> valueOf)
		{
			List<T> rows = items.ToList();
			int cols = _content.GetLength(1);
			string[,] content = new string[rows.Count + 1, cols];
			for (int c = 0; c < cols; c++)
			{
				content[0, c] = _content[0, c];
				for (int r = 0; r < rows.Count; r++)
				{
					content[r + 1, c] = valueOf(rows[r], _content[0, c]);
				}
			}
			_content = content;
		}
	}
}
