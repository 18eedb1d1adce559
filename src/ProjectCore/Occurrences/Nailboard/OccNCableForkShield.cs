using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// The shield of a cable fork on a nailboard
	/// </summary>
	public class OccNCableForkShield : BaseDrawingOccurrence
	{
		public OccNCableForkShield(string id)
			: base(id, OCC_TYPE.OCC_CC_SHIELDING)
		{
		}
	}
}
