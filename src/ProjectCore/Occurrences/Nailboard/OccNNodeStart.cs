using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// The start node of a nailboard wire or shield
	/// </summary>
	public class OccNNodeStart : BaseDrawingOccurrence
	{
		public OccNNodeStart(string id)
			: base(id, OCC_TYPE.OCC_N_NODE_START)
		{
		}
	}
}
