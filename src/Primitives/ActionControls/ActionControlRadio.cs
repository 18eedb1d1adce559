using QUADATO.Harness.Common.Actions;

namespace QUADATO.Harness.Primitives.ActionControls
{
	/// <summary>
	/// An action shown as one of a group of radio buttons: the tool in use is the checked one
	/// </summary>
	public class ActionControlRadio : ActionControlBase
	{
		public ActionControlRadio(Action action, string category, string name)
			: base(action, category, name)
		{
		}

		public bool Checked { get; set; }
	}
}
