// Stand-in for DevComponents DotNetBar, written from its callers: a plain CheckBox; BackgroundStyle is kept, not drawn.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
	public class CheckBoxX : CheckBox
	{
		public ElementStyle BackgroundStyle { get; } = new ElementStyle();
	}
}
