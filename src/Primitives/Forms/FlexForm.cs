using System.Windows.Forms;

namespace QUADATO.Harness.Primitives.Forms
{
	/// <summary>
	/// Base of the studio's dialogs
	/// </summary>
	public class FlexForm : Form
	{
	}
}
