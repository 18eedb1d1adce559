// Stand-in for the interactive 2D tool that sets free drawing: finishes at once.
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DFreeDrawing : Tool2DCommand
	{
		public CmdN2DFreeDrawing(Flex2DDrawing drawing)
			: base(drawing.CurrentView, null)
		{
		}
	}
}
