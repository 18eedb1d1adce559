// Stand-in for DevComponents DotNetBar, written from its callers: an item that holds a docked control.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class DockContainerItem : BaseItem
	{
		public Control Control { get; set; }

		public Image Image { get; set; }
	}
}
