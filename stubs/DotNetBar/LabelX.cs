// Stand-in for DevComponents DotNetBar, written from its callers: a plain Label; BackgroundStyle is kept, not drawn.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class LabelX : Label
	{
		public ElementStyle BackgroundStyle { get; } = new ElementStyle();
	}
}
