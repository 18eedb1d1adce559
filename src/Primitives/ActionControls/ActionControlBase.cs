using QUADATO.Harness.Common.Actions;

namespace QUADATO.Harness.Primitives.ActionControls
{
	/// <summary>
	/// How a control exposes one of its actions: in which menu category and under which name
	/// </summary>
	public abstract class ActionControlBase
	{
		protected ActionControlBase(Action action, string category, string name)
		{
			Action = action;
			Category = category;
			Name = name;
		}

		public Action Action { get; }

		public string Category { get; }

		public string Name { get; }
	}
}
