/*
 * Holds a control's actions and maps each component to the action it runs; the designer's init
 * calls do nothing.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace QUADATO.Harness.Common.Actions
{
	/// <summary>
	/// The actions of a control, and which component runs which action
	/// </summary>
	public class ActionList : Component, ISupportInitialize
	{
		private readonly Dictionary<object, Action> _componentActions = new Dictionary<object, Action>();

		public ActionList()
		{
		}

		public ActionList(IContainer container)
		{
			container.Add(this);
		}

		public List<Action> Actions { get; } = new List<Action>();

		public Control Parent { get; set; }

		public void SetAction(object component, Action action)
		{
			// The indexer overwrites, so setting the same component twice keeps only the last
			// action.
			_componentActions[component] = action;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
