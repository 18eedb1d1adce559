// Stand-in for the interactive 2D tool that inserts a print frame: finishes at once.
using QUADATO.Harness.Actuator.Commands.Common2D;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Nailboard
{
	public class CmdN2DInsertPrintFrame : Tool2DCommand
	{
		public CmdN2DInsertPrintFrame(Flex2DDrawing drawing)
			: base(drawing.CurrentView, null)
		{
		}
	}
}
