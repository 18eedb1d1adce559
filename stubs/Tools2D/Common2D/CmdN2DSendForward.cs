// Stand-in for the interactive 2D tool that brings the selection forward: finishes at once.
using System.Collections.Generic;
using QUADATO.Harness.Graphics.Renderables.Common;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DSendForward : Tool2DCommand
	{
		public CmdN2DSendForward(Flex2DDrawing drawing, IEnumerable<IRenderable> renderables)
			: base(drawing.CurrentView, null)
		{
		}
	}
}
