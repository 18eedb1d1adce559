// Stand-in for the interactive 2D tools (a CAD system's tools, not rebuilt): the base of their commands, which
// finish at once on the view and scene they are given and change nothing.
using QUADATO.Harness.Actuator.Commands.BaseCommands;
using QUADATO.Harness.Graphics;
using QUADATO.Harness.Graphics.GraphicsControls;

namespace QUADATO.Harness.Actuator.Commands.Common2D
{
	public abstract class Tool2DCommand : BasePointCommand
	{
		protected Tool2DCommand(IGraphicsControl view, Scene scene)
			: base(view, scene)
		{
		}

		public override void Execute()
		{
			base.Execute();
			Finish();
		}

		public override void Undo()
		{
		}

		public override void Redo()
		{
		}

		public override object Clone()
		{
			return MemberwiseClone();
		}
	}
}
