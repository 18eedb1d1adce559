using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// A surface protection placed on a 2D drawing
	/// </summary>
	public class OccNSurfProtection : BaseDrawingOccurrence
	{
		public OccNSurfProtection(string id)
			: base(id, OCC_TYPE.OCC_N_SURF_PROTECTION)
		{
		}
	}
}
