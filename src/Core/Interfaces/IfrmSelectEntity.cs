namespace QUADATO.Harness.Core.Interfaces
{
	/// <summary>
	/// A dialog in which the user picks entities of type T
	/// </summary>
	public interface IfrmSelectEntity<T>
	{
	}
}
