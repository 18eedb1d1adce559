using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QUADATO.Harness.Common;
using QUADATO.Harness.Common.Events;
using QUADATO.Harness.Core.Events;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences;

namespace QUADATO.Harness.AppCore.StudioCommon.TreeView
{
	/// <summary>
	/// The tree of a document's occurrences, a node each; while attached it follows the occurrences added and removed
	/// </summary>
	public class EntityTreeViewEx : System.Windows.Forms.TreeView
	{
		private readonly FlexBaseOrganizer _organizer;
		private bool _attached;

		/// <summary>
		/// Asks, with the node as sender, for the index of the node's image
		/// </summary>
		public event EventHandler<EventArgs<int>> ImageRequest;

		public EntityTreeViewEx(FlexBaseOrganizer organizer)
		{
			_organizer = organizer;
		}

		/// <summary>
		/// The selected nodes: a click selects one, a click with Ctrl adds one; their occurrences are the document's selection
		/// </summary>
		public List<TreeNode> SelectedNodes { get; } = new List<TreeNode>();

		public void Attach()
		{
			// A second Attach would register the handlers twice and add each occurrence twice.
			if (_attached)
			{
				return;
			}
			_attached = true;
			Singleton<EventProvider>.Instance.Register(NamedEvents.Occurrence_Added_To_Organizer, OnOccurrenceAdded);
			Singleton<EventProvider>.Instance.Register(NamedEvents.Occurrence_Removed_From_Organizer, OnOccurrenceRemoved);
			// Rebuilds after registering, so no occurrence added in between is missed.
			Reload();
		}

		public void Detach()
		{
			if (!_attached)
			{
				return;
			}
			_attached = false;
			Singleton<EventProvider>.Instance.DeRegister(NamedEvents.Occurrence_Added_To_Organizer, OnOccurrenceAdded);
			Singleton<EventProvider>.Instance.DeRegister(NamedEvents.Occurrence_Removed_From_Organizer, OnOccurrenceRemoved);
		}

		/// <summary>
		/// Builds the nodes anew from the document's occurrences (when attached)
		/// </summary>
		public void Reload()
		{
			// While detached the tree keeps its old nodes; the next Attach rebuilds it.
			if (!_attached)
			{
				return;
			}
			BeginUpdate();
			// The old nodes are gone, so the list must not keep them; the document's selection is
			// left as it is.
			SelectedNodes.Clear();
			Nodes.Clear();
			foreach (BaseOccurrence occ in _organizer.GetOrganizerOccurrences())
			{
				AddNode(occ);
			}
			EndUpdate();
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			// Without Ctrl the node replaces the selection; with Ctrl it is added to it.
			if ((ModifierKeys & Keys.Control) == 0)
			{
				SelectedNodes.Clear();
				_organizer.SelectSet.Clear();
			}
			// Selecting a node already in the list adds nothing.
			if (!SelectedNodes.Contains(e.Node))
			{
				SelectedNodes.Add(e.Node);
				// Every node must be a DatTreeNodeEx<BaseOccurrence>, or the cast throws.
				_organizer.SelectSet.Add(((DatTreeNodeEx<BaseOccurrence>)e.Node).Data);
			}
			base.OnAfterSelect(e);
		}

		private void AddNode(BaseOccurrence occ)
		{
			// An occurrence with no name shows its type.
			DatTreeNodeEx<BaseOccurrence> node = new DatTreeNodeEx<BaseOccurrence>(occ, occ.Name ?? occ.Type.ToString());
			// Stays -1 when no handler answers.
			EventArgs<int> image = new EventArgs<int>(-1);
			ImageRequest?.Invoke(node, image);
			node.ImageIndex = node.SelectedImageIndex = image.Object;
			Nodes.Add(node);
		}

		private void OnOccurrenceAdded(object sender, EPEventArg e)
		{
			// The events are shared by all documents; only this organizer's occurrences count.
			if (sender == _organizer)
			{
				// The first element of the event's data is the occurrence.
				AddNode((BaseOccurrence)((object[])e.Data)[0]);
			}
		}

		private void OnOccurrenceRemoved(object sender, EPEventArg e)
		{
			if (sender == _organizer)
			{
				// The occurrence must have a node here; First throws InvalidOperationException
				// otherwise.
				TreeNode node = Nodes.OfType<DatTreeNodeEx<BaseOccurrence>>().First(n => n.Data == ((object[])e.Data)[0]);
				SelectedNodes.Remove(node);
				Nodes.Remove(node);
			}
		}
	}
}
