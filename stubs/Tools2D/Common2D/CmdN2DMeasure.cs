// Stand-in for the interactive 2D tool that measures a distance: finishes at once.
using System.Drawing;
using QUADATO.Harness.Graphics;
using QUADATO.Harness.ProjectCore;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public class CmdN2DMeasure : Tool2DCommand
	{
		public CmdN2DMeasure(Flex2DDrawing drawing, Scene scene, Font font)
			: base(drawing.CurrentView, scene)
		{
		}
	}
}
