using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// A grid over an area of the drawing
	/// </summary>
	public class OccNLocalGrid : BaseDrawingOccurrence
	{
		public OccNLocalGrid(string id)
			: base(id, OCC_TYPE.DWG_OCC_GRID)
		{
		}
	}
}
