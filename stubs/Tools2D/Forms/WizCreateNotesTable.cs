// Stand-in for the notes-table wizard of cable drawings: a plain form that takes the notes file's settings.
using System.Windows.Forms;

namespace QUADATO.Harness.CableDrawing.Forms
{
	public class WizCreateNotesTable : Form
	{
		public void InitFromFile(string path, string separator, string tableName, bool firstRowIsHeader, bool skipEmptyLines)
		{
		}
	}
}
