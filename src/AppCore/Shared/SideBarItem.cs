using System.Windows.Forms;

namespace QUADATO.Harness.AppCore.Shared
{
	/// <summary>
	/// A navigator that a document shows in the main window's side bar
	/// </summary>
	public class SideBarItem
	{
		/// <summary>
		/// Values are kept as given; nothing is checked.
		/// </summary>
		public SideBarItem(string id, string documentTypeId, string label, Control control, int imageIndex, bool stretch, bool collapsed, string helpTopic)
		{
			ID = id;
			DocumentTypeId = documentTypeId;
			Label = label;
			Control = control;
			ImageIndex = imageIndex;
			Stretch = stretch;
			Collapsed = collapsed;
			HelpTopic = helpTopic;
		}

		public string ID { get; }

		public string DocumentTypeId { get; }

		public string Label { get; }

		/// <summary>
		/// The navigator shown in the side bar.
		/// </summary>
		public Control Control { get; }

		public int ImageIndex { get; }

		/// <summary>
		/// Takes the height the side bar has left
		/// </summary>
		public bool Stretch { get; }

		public bool Collapsed { get; }

		public string HelpTopic { get; }
	}
}
