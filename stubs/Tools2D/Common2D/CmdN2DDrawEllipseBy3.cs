// Stand-in for the interactive 2D tool that draws an ellipse by 3 points: finishes at once.
using QUADATO.Harness.Graphics;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DDrawEllipseBy3 : Tool2DCommand
	{
		public CmdN2DDrawEllipseBy3(Flex2DDrawing drawing, Scene scene)
			: base(drawing.CurrentView, scene)
		{
		}
	}
}
