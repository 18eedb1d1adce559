using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.CableDrawing
{
	/// <summary>
	/// A pin of a connector on a cable drawing
	/// </summary>
	public class OccCPin : BaseDrawingOccurrence
	{
		public OccCPin(string id)
			: base(id, OCC_TYPE.OCC_N_CPIN)
		{
		}

		/// <summary>
		/// A pin that stands for several pins of the connector
		/// </summary>
		public bool IsSuperPin { get; set; }
	}
}
