// Stand-in for the interactive 2D tool that brings the selection to the front: finishes at once.
using System.Collections.Generic;
using QUADATO.Harness.Graphics.Renderables.Common;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DSendToFront : Tool2DCommand
	{
		public CmdN2DSendToFront(Flex2DDrawing drawing, IEnumerable<IRenderable> renderables)
			: base(drawing.CurrentView, null)
		{
		}
	}
}
