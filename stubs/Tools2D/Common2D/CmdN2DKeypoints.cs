// Stand-in for the interactive 2D tool that snaps drawing to key points: finishes at once.
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DKeypoints : Tool2DCommand
	{
		public CmdN2DKeypoints(Flex2DDrawing drawing)
			: base(drawing.CurrentView, null)
		{
		}
	}
}
