// Stand-in for the HOOPS renderer's view interface (QUADATO.Harness.Graphics): a plain view, not a renderer.
using System.Windows.Forms;

namespace QUADATO.Harness.Graphics.GraphicsControls
{
	/// <summary>
	/// A view that shows a drawing's scene
	/// </summary>
	public interface IGraphicsControl
	{
		Cursor Cursor { get; set; }

		Scene Scene { get; }

		CameraBase Camera { get; }

		void Render();
	}
}
