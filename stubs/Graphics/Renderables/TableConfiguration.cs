// Stand-in for the HOOPS renderer's 2D table layouts that the insert-table form is given; no member is used.
namespace QUADATO.Harness.Graphics.Renderables.Lib2D
{
	public class TableConfiguration
	{
	}
}
