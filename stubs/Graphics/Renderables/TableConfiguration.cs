// Stand-in for the HOOPS renderer's 2D table renderables: the name and size of a table layout, as plain data.
namespace QUADATO.Harness.Graphics.Renderables.Lib2D
{
	public class TableConfiguration
	{
		public string Name { get; set; }

		public int Rows { get; set; }

		public int Columns { get; set; }
	}
}
