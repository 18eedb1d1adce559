// Stand-in for the interactive 2D tool that fits the view to the border: finishes at once.
using QUADATO.Harness.Graphics.GraphicsControls;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DFitBackground : Tool2DCommand
	{
		public CmdN2DFitBackground(Flex2DDrawing drawing, IGraphicsControl view)
			: base(view, null)
		{
		}
	}
}
