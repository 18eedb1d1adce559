// Stand-in for the interactive 2D tool that draws an arc by its radius: finishes at once.
using QUADATO.Harness.Graphics;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DDrawArcByR : Tool2DCommand
	{
		public CmdN2DDrawArcByR(Flex2DDrawing drawing, Scene scene)
			: base(drawing.CurrentView, scene)
		{
		}
	}
}
