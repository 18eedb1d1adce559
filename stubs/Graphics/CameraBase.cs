// Stand-in for the HOOPS view's camera: keeps its up direction and repaints its view when updated.
using QUADATO.Harness.MathLib;

namespace QUADATO.Harness.Graphics.GraphicsControls
{
	public class CameraBase
	{
		private readonly IGraphicsControl _view;

		public CameraBase(IGraphicsControl view)
		{
			_view = view;
		}

		public Vector3 Up { get; set; } = new Vector3(0, 1, 0);

		public void Update(bool fitToScene, bool render)
		{
			if (render)
			{
				_view.Render();
			}
		}
	}
}
