// Stand-in for the interactive 2D tool that flips the selection horizontally: finishes at once.
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DFlipHorizontal : Tool2DCommand
	{
		public CmdN2DFlipHorizontal(Flex2DDrawing drawing)
			: base(drawing.CurrentView, null)
		{
		}
	}
}
