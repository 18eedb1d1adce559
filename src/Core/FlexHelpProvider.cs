using System.Windows.Forms;

namespace QUADATO.Harness.Core
{
	/// <summary>
	/// Help provider of the studio's forms (topics of the help file)
	/// </summary>
	public class FlexHelpProvider : HelpProvider
	{
	}
}
