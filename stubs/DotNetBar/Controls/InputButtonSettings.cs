// Stand-in for DevComponents DotNetBar, written from its callers: the settings of a TextBoxX's custom button,
// kept, not shown.
namespace DevComponents.DotNetBar.Controls
{
	public class InputButtonSettings
	{
		private string _tooltip = string.Empty;

		public string Tooltip
		{
			get => _tooltip;
			set => _tooltip = value ?? string.Empty;
		}

		public bool Visible { get; set; }
	}
}
