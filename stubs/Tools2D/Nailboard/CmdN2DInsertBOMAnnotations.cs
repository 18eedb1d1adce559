// Stand-in for the interactive 2D tool that places BOM annotations: finishes at once.
using QUADATO.Harness.Actuator.Commands.Common2D;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Nailboard
{
	public class CmdN2DInsertBOMAnnotations : Tool2DCommand
	{
		public CmdN2DInsertBOMAnnotations(Flex2DDrawing drawing)
			: base(drawing.CurrentView, null)
		{
		}
	}
}
