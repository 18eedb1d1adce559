// Stand-in for the interactive 2D tool that snaps drawing to a free grid: finishes at once.
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DFreeGrid : Tool2DCommand
	{
		public CmdN2DFreeGrid(Flex2DDrawing drawing)
			: base(drawing.CurrentView, null)
		{
		}
	}
}
