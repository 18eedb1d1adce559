// Stand-in for DevComponents DotNetBar, written from its callers: the style object that LabelX, CheckBoxX
// and TextBoxX expose; the designer sets it, nothing draws from it.
namespace DevComponents.DotNetBar
{
	public class ElementStyle
	{
		private string _class = string.Empty;

		public string Class
		{
			get => _class;
			set => _class = value ?? string.Empty;
		}

		public eCornerType CornerType { get; set; }
	}
}
