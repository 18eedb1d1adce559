using QUADATO.Harness.Core.LibEntities.Enums;

namespace QUADATO.Harness.ProjectCore.Occurrences.CableDrawing
{
	/// <summary>
	/// A node of a control path on a cable drawing; an end node has the tree-view type DWG_OCC_V_NODE_END
	/// </summary>
	public class OccCNode : BaseDrawingOccurrence
	{
		public OccCNode(string id)
			: base(id, OCC_TYPE.DWG_OCC_V_NODE)
		{
		}

		public OccCControlPath ControlPath { get; set; }
	}
}
