// Stand-in for the HOOPS view's z-order manager: keeps the drawing order of the occurrences, back to front.
using System.Collections.Generic;
using System.Linq;
using QUADATO.Harness.Common;
using QUADATO.Harness.Core.Events;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences;

namespace QUADATO.Harness.Graphics.GraphicsControls
{
	public class ZOrderManager
	{
		private List<BaseOccurrence> _order = new List<BaseOccurrence>();

		/// <summary>
		/// Off, the order does not follow the occurrences added to and removed from the drawing
		/// </summary>
		public bool SwitchOn { get; set; }

		/// <summary>
		/// The document whose occurrences are ordered
		/// </summary>
		public FlexBaseOrganizer Organizer { get; set; }

		/// <summary>
		/// Occurrences back to front
		/// </summary>
		public IReadOnlyList<BaseOccurrence> Order => _order;

		public void SetOrder(IEnumerable<BaseOccurrence> backToFront)
		{
			_order = backToFront.ToList();
		}

		public void AttachEvents()
		{
			Singleton<EventProvider>.Instance.Register(NamedEvents.Occurrence_Added_To_Organizer, OnOccurrenceAdded);
			Singleton<EventProvider>.Instance.Register(NamedEvents.Occurrence_Removed_From_Organizer, OnOccurrenceRemoved);
		}

		public void DetachEvents()
		{
			Singleton<EventProvider>.Instance.DeRegister(NamedEvents.Occurrence_Added_To_Organizer, OnOccurrenceAdded);
			Singleton<EventProvider>.Instance.DeRegister(NamedEvents.Occurrence_Removed_From_Organizer, OnOccurrenceRemoved);
		}

		/// <summary>
		/// Makes the order hold the drawing's occurrences: those gone are dropped, new ones go to the front
		/// </summary>
		public void SynchronizeMinMaxSceneValues()
		{
			List<BaseOccurrence> occs = Organizer.GetOrganizerOccurrences().ToList();
			SetOrder(_order.Where(occs.Contains).Concat(occs.Except(_order)));
		}

		private void OnOccurrenceAdded(object sender, EPEventArg e)
		{
			if (SwitchOn && sender == Organizer)
			{
				_order.Add((BaseOccurrence)((object[])e.Data)[0]);
			}
		}

		private void OnOccurrenceRemoved(object sender, EPEventArg e)
		{
			if (SwitchOn && sender == Organizer)
			{
				_order.Remove((BaseOccurrence)((object[])e.Data)[0]);
			}
		}
	}
}
