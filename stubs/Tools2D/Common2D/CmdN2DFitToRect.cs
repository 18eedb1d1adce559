// Stand-in for the interactive 2D tool that zooms the view to a picked area: finishes at once.
using QUADATO.Harness.Graphics.GraphicsControls;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DFitToRect : Tool2DCommand
	{
		public CmdN2DFitToRect(IGraphicsControl view)
			: base(view, null)
		{
		}
	}
}
