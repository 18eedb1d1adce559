/*
 * Event arguments carrying the command that the invoker finished and pushed onto its undo stack.
 */
using System;
using QUADATO.Harness.Actuator.Commands.BaseCommands;

namespace QUADATO.Harness.Core.Commands.Events
{
	public class CommandFinishedEventArgs : EventArgs
	{
		public CommandFinishedEventArgs(BasePointCommand command)
		{
			Command = command;
		}

		public BasePointCommand Command { get; }
	}
}
