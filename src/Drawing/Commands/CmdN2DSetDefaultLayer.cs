/*
 * Switches the layer manager's default layer index between two values supplied by the caller.
 * Execute and Redo set the new index, and Undo sets the old one. After each assignment,
 * OnDataChange is raised on the layer collection. The indices are not range-checked here.
 */
using System.Windows.Forms;

using QUADATO.Harness.Actuator.Commands.BaseCommands;


namespace QUADATO.Harness.Drawing.Commands
{
	public class CmdN2DSetDefaultLayer : BasePointCommand
	{
		private int _oldDefaultIndex;
		private int _newDefaultIndex;
		private QUADATO.Harness.ProjectCore.Flex2DDrawing _drawing;

		public CmdN2DSetDefaultLayer(QUADATO.Harness.ProjectCore.Flex2DDrawing drawing, int oldDefaultIndex, int newDefaultIndex)
		{
			_drawing = drawing;
			_oldDefaultIndex = oldDefaultIndex;
			_newDefaultIndex = newDefaultIndex;
		}

		public override void Execute()
		{
			base.Execute();

			_drawing.LayerMan.DefaultLayerIndex = _newDefaultIndex;
			_drawing.LayerMan.Layers.OnDataChange();

			base.Finish();

			return;
		}

		public override void Undo()
		{
			_drawing.LayerMan.DefaultLayerIndex = _oldDefaultIndex;
			_drawing.LayerMan.Layers.OnDataChange();
		}

		public override void Redo()
		{
			_drawing.LayerMan.DefaultLayerIndex = _newDefaultIndex;
			_drawing.LayerMan.Layers.OnDataChange();
		}

		public override object Clone()
		{
			return null;
		}
	}
}
