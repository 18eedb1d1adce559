// Stand-in for the HOOPS 2D view control: a plain control that repaints on Render; not a renderer.
using System.Windows.Forms;
using QUADATO.Harness.Graphics.GraphicsControls;

namespace QUADATO.Harness.Graphics.Hoops.NonIncludes
{
	public class HoopsControl2D_NI : Control, IGraphicsControl2D
	{
		public HoopsControl2D_NI()
		{
			Scene = new Scene();
			ZOrderMng = new ZOrderManager();
		}

		public Scene Scene { get; }

		public ZOrderManager ZOrderMng { get; }

		public void Render()
		{
			Invalidate();
		}
	}
}
