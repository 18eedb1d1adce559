using System.Collections.Generic;
using System.Windows.Forms;

namespace QUADATO.Harness.AppCore.Controls
{
	/// <summary>
	/// The property grid of a document control: holds the contexts of the selection's user-value properties
	/// </summary>
	public class PropEditGrp : UserControl
	{
		/// <summary>
		/// The contexts of the user-value properties shown for the selection
		/// </summary>
		public List<string> UvpContexts { get; set; } = new List<string>();
	}
}
