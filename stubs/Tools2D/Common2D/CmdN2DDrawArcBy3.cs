// Stand-in for the interactive 2D tool that draws an arc through 3 points: finishes at once.
using QUADATO.Harness.Graphics;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DDrawArcBy3 : Tool2DCommand
	{
		public CmdN2DDrawArcBy3(Flex2DDrawing drawing, Scene scene)
			: base(drawing.CurrentView, scene)
		{
		}
	}
}
