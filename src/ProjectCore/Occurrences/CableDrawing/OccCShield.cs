using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.CableDrawing
{
	/// <summary>
	/// A shield of a cable drawing
	/// </summary>
	public class OccCShield : OccCControlPath
	{
		public OccCShield(string id)
			: base(id, OCC_TYPE.OCC_CC_SHIELDING)
		{
		}
	}
}
