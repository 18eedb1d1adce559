/*
 * Event arguments carrying the command that was just undone and moved onto the redo stack.
 */
using System;
using QUADATO.Harness.Actuator.Commands.BaseCommands;

namespace QUADATO.Harness.Core.Commands.Events
{
	public class CommandStatusChanges : EventArgs
	{
		public CommandStatusChanges(BasePointCommand command)
		{
			Command = command;
		}

		public BasePointCommand Command { get; }
	}
}
