// Stand-in for the interactive 2D tool that draws an ellipse by its radii: finishes at once.
using QUADATO.Harness.Graphics;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DDrawEllipseByR : Tool2DCommand
	{
		public CmdN2DDrawEllipseByR(Flex2DDrawing drawing, Scene scene)
			: base(drawing.CurrentView, scene)
		{
		}
	}
}
