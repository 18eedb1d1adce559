// Stand-in for the HOOPS view's z-order manager: keeps the drawing order of the occurrences, back to front.
using System.Collections.Generic;
using System.Linq;
using QUADATO.Harness.ProjectCore.Occurrences;

namespace QUADATO.Harness.Graphics.GraphicsControls
{
	public class ZOrderManager
	{
		private List<BaseOccurrence> _order = new List<BaseOccurrence>();

		public bool SwitchOn { get; set; }

		/// <summary>
		/// Occurrences back to front
		/// </summary>
		public IReadOnlyList<BaseOccurrence> Order => _order;

		public void SetOrder(IEnumerable<BaseOccurrence> backToFront)
		{
			_order = backToFront.ToList();
		}
	}
}
