// Stand-in for DevComponents DotNetBar, written from its callers: a ComboBox that draws its own item text, since
// the designer sets DrawMode.OwnerDrawFixed and an owner-draw combo with no handler shows nothing.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
	public class ComboBoxEx : ComboBox
	{
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < Items.Count)
			{
				TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, e.ForeColor,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
			}

			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}
