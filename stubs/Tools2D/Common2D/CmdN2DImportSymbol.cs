// Stand-in for the interactive 2D tool that imports a symbol: finishes at once.
using QUADATO.Harness.Graphics;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DImportSymbol : Tool2DCommand
	{
		public CmdN2DImportSymbol(Flex2DDrawing drawing, Scene scene)
			: base(drawing.CurrentView, scene)
		{
		}
	}
}
