/*
 * Base of undoable commands: it holds a view and a scene, and Execute resets both flags, so a
 * subclass calls the base first and then calls Finish or Break, since the invoker keeps only a
 * finished command.
 */
using System;
using QUADATO.Harness.Graphics;
using QUADATO.Harness.Graphics.GraphicsControls;

namespace QUADATO.Harness.Actuator.Commands.BaseCommands
{
	/// <summary>
	/// Base of the undoable commands that the command invoker runs
	/// </summary>
	public abstract class BasePointCommand : IDisposable
	{
		protected IGraphicsControl _view;
		protected Scene _scene;

		protected BasePointCommand()
		{
		}

		protected BasePointCommand(IGraphicsControl view, Scene scene)
		{
			_view = view;
			// With no scene given, the view's scene is used; both can end up null.
			_scene = scene ?? view?.Scene;
		}

		public bool IsFinished { get; private set; }

		public bool IsBroken { get; private set; }

		public virtual void Execute()
		{
			IsFinished = false;
			IsBroken = false;
		}

		public void Finish()
		{
			IsFinished = true;
		}

		public void Break()
		{
			IsBroken = true;
		}

		public abstract void Undo();

		public abstract void Redo();

		public abstract object Clone();

		public virtual void Dispose()
		{
			_view = null;
			_scene = null;
		}
	}
}
