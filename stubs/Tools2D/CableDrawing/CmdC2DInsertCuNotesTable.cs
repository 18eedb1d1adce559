// Stand-in for the interactive 2D tool that inserts a customer notes table from the notes wizard: finishes at once.
using QUADATO.Harness.Actuator.Commands.Common2D;
using QUADATO.Harness.Graphics;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.CableDrawing
{
	public class CmdC2DInsertCuNotesTable<TWizard> : Tool2DCommand
	{
		public CmdC2DInsertCuNotesTable(Flex2DDrawing drawing, Scene scene, TWizard wizard)
			: base(drawing.CurrentView, scene)
		{
		}
	}
}
