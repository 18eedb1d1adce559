// Stand-in for the interactive 2D tool that exports the drawing: finishes at once.
using QUADATO.Harness.Actuator.Commands.Common2D;
using QUADATO.Harness.Core.Common;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Nailboard
{
	public class CmdN2DExportDrawing : Tool2DCommand
	{
		public CmdN2DExportDrawing(Flex2DDrawing drawing, CmdRunEnv environment)
			: base(drawing.CurrentView, null)
		{
		}
	}
}
