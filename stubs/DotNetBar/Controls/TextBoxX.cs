// Stand-in for DevComponents DotNetBar, written from its callers: a plain TextBox; Border, the custom buttons and
// WatermarkText are kept, not drawn.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
	public class TextBoxX : TextBox
	{
		private string _watermarkText = string.Empty;

		public ElementStyle Border { get; } = new ElementStyle();

		public InputButtonSettings ButtonCustom { get; } = new InputButtonSettings();

		public InputButtonSettings ButtonCustom2 { get; } = new InputButtonSettings();

		public string WatermarkText
		{
			get => _watermarkText;
			set => _watermarkText = value ?? string.Empty;
		}
	}
}
