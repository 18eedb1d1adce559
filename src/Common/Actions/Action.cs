using System;
using System.ComponentModel;

namespace QUADATO.Harness.Common.Actions
{
	/// <summary>
	/// A user command that menus and buttons show and run
	/// </summary>
	public class Action : Component
	{
		public event EventHandler Execute;

		public Action()
		{
		}

		public Action(IContainer container)
		{
			container.Add(this);
		}

		/// <summary>
		/// The container of the control that owns the action
		/// </summary>
		public IContainer CParent { get; set; }

		public string Name { get; set; }

		public string Text { get; set; }

		public string ToolTipText { get; set; }

		public string HelpTopic { get; set; }

		/// <summary>
		/// Name of the user command (keyboard shortcuts, macros) the action maps to
		/// </summary>
		public string MappedAction { get; set; }

		public bool Enabled { get; set; } = true;

		public bool Visible { get; set; } = true;

		/// <summary>
		/// Runs the action, as its menu item or button does; a disabled action does nothing
		/// </summary>
		public void DoExecute()
		{
			if (Enabled)
			{
				Execute?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
