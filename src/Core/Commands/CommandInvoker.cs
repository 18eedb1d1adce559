using System;
using System.Collections.Generic;
using QUADATO.Harness.Actuator.Commands.BaseCommands;
using QUADATO.Harness.Core.Commands.Events;

namespace QUADATO.Harness.Core.Commands
{
	/// <summary>
	/// Runs the commands of one document and keeps their undo and redo stacks
	/// </summary>
	public class CommandInvoker
	{
		private readonly Stack<BasePointCommand> _undoStack = new Stack<BasePointCommand>();
		private readonly Stack<BasePointCommand> _redoStack = new Stack<BasePointCommand>();

		public event EventHandler<CommandFinishedEventArgs> CommandFinished;

		public event EventHandler<CommandStatusChanges> AfterCmdUndo;

		public bool CanUndo => _undoStack.Count > 0;

		public bool CanRedo => _redoStack.Count > 0;

		/// <summary>
		/// Runs the command; a finished one goes on the undo stack, a broken one is dropped
		/// </summary>
		public void ExecuteCommand(BasePointCommand cmd)
		{
			cmd.Execute();

			if (cmd.IsFinished)
			{
				_undoStack.Push(cmd);
				ClearRedo();
				CommandFinished?.Invoke(this, new CommandFinishedEventArgs(cmd));
			}
			else
			{
				cmd.Dispose();
			}
		}

		public void Undo()
		{
			if (!CanUndo)
			{
				return;
			}

			BasePointCommand cmd = _undoStack.Pop();
			cmd.Undo();
			_redoStack.Push(cmd);
			AfterCmdUndo?.Invoke(this, new CommandStatusChanges(cmd));
		}

		public void Redo()
		{
			if (!CanRedo)
			{
				return;
			}

			BasePointCommand cmd = _redoStack.Pop();
			cmd.Redo();
			_undoStack.Push(cmd);
		}

		private void ClearRedo()
		{
			foreach (BasePointCommand cmd in _redoStack)
			{
				cmd.Dispose();
			}
			_redoStack.Clear();
		}
	}
}
