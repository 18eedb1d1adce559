// Stand-in for the interactive 2D tool that places a drawing header: finishes at once.
using QUADATO.Harness.Actuator.Commands.Common2D;
using QUADATO.Harness.Graphics;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Nailboard
{
	public class CmdN2DPlaceDH : Tool2DCommand
	{
		public CmdN2DPlaceDH(Flex2DDrawing drawing, Scene scene)
			: base(drawing.CurrentView, scene)
		{
		}
	}
}
