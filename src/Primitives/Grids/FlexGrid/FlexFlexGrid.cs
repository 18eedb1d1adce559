using System.Drawing;
using C1.Win.C1FlexGrid;

namespace QUADATO.Harness.Primitives.Grids.FlexGrid
{
	/// <summary>
	/// The studio's grid
	/// </summary>
	public class FlexFlexGrid : C1FlexGrid
	{
		/// <summary>
		/// Office 2007 look of the studio's grids
		/// </summary>
		public void Load2007Style()
		{
			BackColor = Color.WhiteSmoke;
			ForeColor = Color.Black;
		}
	}
}
