// Stand-in for the interactive 2D tool that inserts a dimension: finishes at once.
using QUADATO.Harness.Graphics;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DInsertDimension : Tool2DCommand
	{
		public CmdN2DInsertDimension(Flex2DDrawing drawing, Scene scene, string displayConfiguration)
			: base(drawing.CurrentView, scene)
		{
		}
	}
}
