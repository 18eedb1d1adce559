// Stand-in for the interactive 2D tool that sends the selection backward: finishes at once.
using System.Collections.Generic;
using QUADATO.Harness.Graphics.Renderables.Common;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DSendBackward : Tool2DCommand
	{
		public CmdN2DSendBackward(Flex2DDrawing drawing, IEnumerable<IRenderable> renderables)
			: base(drawing.CurrentView, null)
		{
		}
	}
}
