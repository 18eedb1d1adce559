using System.Windows.Forms;
using QUADATO.Harness.AppCore.Controls;
using QUADATO.Harness.AppCore.UIProvider;

namespace QUADATO.Harness.AppCore.Documents
{
	/// <summary>
	/// The panel of an open document in the main window; holds the document's control
	/// </summary>
	public class BaseStudioDoc : UserControl
	{
		private BaseStudioControl _studioControl;

		public BaseStudioDoc()
		{
		}

		public BaseStudioDoc(BaseUIProvider uiProvider, bool isNewDoc)
		{
			UIProvider = uiProvider;
			IsNewDoc = isNewDoc;
		}

		public BaseUIProvider UIProvider { get; }

		/// <summary>
		/// The document has not been saved yet
		/// </summary>
		public bool IsNewDoc { get; }

		public BaseStudioControl StudioControl
		{
			get => _studioControl;
			set
			{
				_studioControl = value;
				// The value must not be null; each set docks it to fill and adds it, without
				// removing a control set before.
				value.Dock = DockStyle.Fill;
				Controls.Add(value);
			}
		}
	}
}
