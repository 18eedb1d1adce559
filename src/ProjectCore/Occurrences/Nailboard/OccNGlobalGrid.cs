using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// A grid over the whole drawing
	/// </summary>
	public class OccNGlobalGrid : BaseDrawingOccurrence
	{
		public OccNGlobalGrid(string id)
			: base(id, OCC_TYPE.DWG_OCC_GRID)
		{
		}
	}
}
