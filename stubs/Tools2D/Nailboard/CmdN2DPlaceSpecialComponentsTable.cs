// Stand-in for the interactive 2D tool that places a special components table: finishes at once.
using QUADATO.Harness.Actuator.Commands.Common2D;
using QUADATO.Harness.Graphics;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Nailboard
{
	public class CmdN2DPlaceSpecialComponentsTable : Tool2DCommand
	{
		public CmdN2DPlaceSpecialComponentsTable(Flex2DDrawing drawing, Scene scene)
			: base(drawing.CurrentView, scene)
		{
		}
	}
}
