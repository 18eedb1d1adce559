// Stand-in for DevComponents DotNetBar, written from its callers: a plain Button; ColorTable is kept, not drawn.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class ButtonX : Button
	{
		public eButtonColor ColorTable { get; set; }
	}
}
