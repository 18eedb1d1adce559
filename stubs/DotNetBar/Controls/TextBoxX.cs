// Stand-in for DevComponents DotNetBar, written from its callers: a plain TextBox; Border and the custom buttons
// are kept, not drawn.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
	public class TextBoxX : TextBox
	{
		public ElementStyle Border { get; } = new ElementStyle();

		public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();

		public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();
	}
}
