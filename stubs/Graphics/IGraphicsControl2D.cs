// Stand-in for the HOOPS renderer's 2D view interface: a plain view, not a renderer.
namespace QUADATO.Harness.Graphics.GraphicsControls
{
	public interface IGraphicsControl2D : IGraphicsControl
	{
		ZOrderManager ZOrderMng { get; }
	}
}
