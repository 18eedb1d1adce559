namespace QUADATO.Harness.AppCore.UIProvider
{
	/// <summary>
	/// What the main window offers the documents it shows: the start hands each document an empty one
	/// </summary>
	public class BaseUIProvider
	{
	}
}
