using QUADATO.Harness.Core.Interfaces;

namespace QUADATO.Harness.Core.UIFactory
{
	/// <summary>
	/// A control a command asks the UI for
	/// </summary>
	public enum UIObject
	{
		INSERT_TABLE_FORM
	}

	/// <summary>
	/// Makes the controls that commands ask for; a document's control registers its own factory
	/// </summary>
	public class UserControlFactory
	{
		/// <summary>
		/// The control for the request; null where this factory knows none
		/// </summary>
		public virtual IFlexDynamicControl CreateUIControl(UIObject requestedType, params object[] ctorParams)
		{
			return null;
		}
	}
}
