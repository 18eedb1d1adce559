using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// A wire run placed on a 2D drawing
	/// </summary>
	public class OccNWireRun : BaseDrawingOccurrence
	{
		public OccNWireRun(string id)
			: base(id, OCC_TYPE.OCC_N_WIRE_RUN)
		{
		}
	}
}
