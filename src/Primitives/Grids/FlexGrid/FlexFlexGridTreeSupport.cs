using System;
using C1.Win.C1FlexGrid;

namespace QUADATO.Harness.Primitives.Grids.FlexGrid
{
	/// <summary>
	/// A grid that shows a tree of nodes
	/// </summary>
	public class FlexFlexGridTreeSupport : FlexFlexGrid
	{
		/// <summary>
		/// A double-click on a node row collapses or expands it
		/// </summary>
		public bool DoubleClickTreeBehaviour { get; set; }

		protected override void OnDoubleClick(EventArgs e)
		{
			if (DoubleClickTreeBehaviour && Row >= Rows.Fixed && Row < Rows.Count)
			{
				Node node = Rows[Row].Node;
				if (node != null)
				{
					node.Expanded = !node.Expanded;
				}
			}
			base.OnDoubleClick(e);
		}
	}
}
