using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.CableDrawing
{
	/// <summary>
	/// The terminal of a wire on a cable drawing
	/// </summary>
	public class OccCWireTerminal : BaseDrawingOccurrence
	{
		public OccCWireTerminal(string id)
			: base(id, OCC_TYPE.OCC_CC_CABLE_WIRE_TERM)
		{
		}
	}
}
