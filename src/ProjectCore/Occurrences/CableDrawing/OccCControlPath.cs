using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.CableDrawing
{
	/// <summary>
	/// A control path (wire, insulator, shield, twist) of a cable drawing
	/// </summary>
	public class OccCControlPath : BaseDrawingOccurrence
	{
		public OccCControlPath(string id)
			: base(id, OCC_TYPE.OCC_CC_CONTROL_PATH)
		{
		}

		protected OccCControlPath(string id, OCC_TYPE type)
			: base(id, type)
		{
		}
	}
}
