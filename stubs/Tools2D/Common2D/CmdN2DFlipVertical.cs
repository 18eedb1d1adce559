// Stand-in for the interactive 2D tool that flips the selection vertically: finishes at once.
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DFlipVertical : Tool2DCommand
	{
		public CmdN2DFlipVertical(Flex2DDrawing drawing)
			: base(drawing.CurrentView, null)
		{
		}
	}
}
