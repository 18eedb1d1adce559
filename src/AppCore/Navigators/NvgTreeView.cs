using System.Windows.Forms;
using QUADATO.Harness.AppCore.StudioCommon.TreeView;

namespace QUADATO.Harness.AppCore.Navigators
{
	/// <summary>
	/// Side-bar navigator with a document's occurrence tree
	/// </summary>
	public class NvgTreeView : UserControl
	{
		public NvgTreeView(EntityTreeViewEx treeView)
		{
			// The tree view is placed in this navigator and fills it.
			treeView.Dock = DockStyle.Fill;
			Controls.Add(treeView);
		}
	}
}
