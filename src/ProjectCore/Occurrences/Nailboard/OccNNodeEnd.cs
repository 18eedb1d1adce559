using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.Nailboard
{
	/// <summary>
	/// The end node of a nailboard wire or shield
	/// </summary>
	public class OccNNodeEnd : BaseDrawingOccurrence
	{
		public OccNNodeEnd(string id)
			: base(id, OCC_TYPE.OCC_N_NODE_END)
		{
		}
	}
}
