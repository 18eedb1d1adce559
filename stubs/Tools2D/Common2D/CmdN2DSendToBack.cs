// Stand-in for the interactive 2D tool that sends the selection to the back: finishes at once.
using System.Collections.Generic;
using QUADATO.Harness.Graphics.Renderables.Common;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DSendToBack : Tool2DCommand
	{
		public CmdN2DSendToBack(Flex2DDrawing drawing, IEnumerable<IRenderable> renderables)
			: base(drawing.CurrentView, null)
		{
		}
	}
}
