// Stand-in for the interactive 2D tool that prints a print frame: finishes at once.
using QUADATO.Harness.Actuator.Commands.Common2D;
using QUADATO.Harness.Graphics;
using QUADATO.Harness.Graphics.GraphicsControls;
using QUADATO.Harness.ProjectCore;
using QUADATO.Harness.ProjectCore.Occurrences.Nailboard;

namespace QUADATO.Harness.Actuator.Commands.Nailboard
{
	public class CmdN2DPrint : Tool2DCommand
	{
		public CmdN2DPrint(string context, IGraphicsControl view, Scene scene, OccNPrintFrame printFrame, Flex2DDrawing drawing, string fileName, bool silent)
			: base(view, scene)
		{
		}
	}
}
