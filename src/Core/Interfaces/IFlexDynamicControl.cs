namespace QUADATO.Harness.Core.Interfaces
{
	/// <summary>
	/// A control that a UI factory makes on a command's request
	/// </summary>
	public interface IFlexDynamicControl
	{
	}
}
