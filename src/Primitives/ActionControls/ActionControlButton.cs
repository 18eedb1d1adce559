using QUADATO.Harness.Common.Actions;

namespace QUADATO.Harness.Primitives.ActionControls
{
	/// <summary>
	/// An action shown as a push button
	/// </summary>
	public class ActionControlButton : ActionControlBase
	{
		public ActionControlButton(Action action, string category, string name)
			: base(action, category, name)
		{
		}
	}
}
