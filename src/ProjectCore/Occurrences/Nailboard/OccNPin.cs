using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// A pin of a connector on a nailboard
	/// </summary>
	public class OccNPin : BaseDrawingOccurrence
	{
		public OccNPin(string id)
			: base(id, OCC_TYPE.OCC_N_CPIN)
		{
		}

		/// <summary>
		/// A pin that stands for several pins of the connector
		/// </summary>
		public bool IsSuperPin { get; set; }

		public bool IsFlatPin { get; set; }
	}
}
