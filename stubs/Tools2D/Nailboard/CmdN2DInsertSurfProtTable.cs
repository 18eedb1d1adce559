// Stand-in for the interactive 2D tool that inserts a surface protection table: finishes at once.
using QUADATO.Harness.Actuator.Commands.Common2D;
using QUADATO.Harness.Graphics;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Nailboard
{
	public class CmdN2DInsertSurfProtTable : Tool2DCommand
	{
		public CmdN2DInsertSurfProtTable(Flex2DDrawing drawing, Scene scene)
			: base(drawing.CurrentView, scene)
		{
		}
	}
}
