using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// The raster of a nailboard's board
	/// </summary>
	public class OccNRaster : BaseDrawingOccurrence
	{
		public OccNRaster(string id)
			: base(id, OCC_TYPE.DWG_OCC_RASTER)
		{
		}
	}
}
