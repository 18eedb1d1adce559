using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.CableDrawing
{
	/// <summary>
	/// The shield wire of a cable on a cable drawing
	/// </summary>
	public class OccCCableShieldWire : OccCControlPath
	{
		public OccCCableShieldWire(string id)
			: base(id, OCC_TYPE.OCC_CC_CABLE_WIRE)
		{
		}
	}
}
