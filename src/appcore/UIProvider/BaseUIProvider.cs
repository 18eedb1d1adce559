namespace QUADATO.Harness.AppCore.UIProvider
{
	/// <summary>
	/// What the main window offers the documents it shows; the start's main window gives its own
	/// </summary>
	public class BaseUIProvider
	{
	}
}
