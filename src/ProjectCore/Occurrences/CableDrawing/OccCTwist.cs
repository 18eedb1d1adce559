using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.CableDrawing
{
	/// <summary>
	/// A twist of a cable drawing
	/// </summary>
	public class OccCTwist : OccCControlPath
	{
		public OccCTwist(string id)
			: base(id, OCC_TYPE.OCC_TWIST)
		{
		}
	}
}
