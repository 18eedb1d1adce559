// Stand-in for the HOOPS view's z-order manager: the plain view draws no z-order, so the order it is given is not kept.
using System.Collections.Generic;
using QUADATO.Harness.ProjectCore.Occurrences;

namespace QUADATO.Harness.Graphics.GraphicsControls
{
	public class ZOrderManager
	{
		/// <summary>
		/// Set by the drawing control; with no order kept, it changes nothing
		/// </summary>
		public bool SwitchOn { get; set; }

		public void SetOrder(IEnumerable<BaseOccurrence> backToFront)
		{
		}

		public void AttachEvents()
		{
		}

		public void DetachEvents()
		{
		}

		public void SynchronizeMinMaxSceneValues()
		{
		}
	}
}
