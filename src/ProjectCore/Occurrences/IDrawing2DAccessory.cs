namespace QUADATO.Harness.ProjectCore.Occurrences
{
	/// <summary>
	/// An accessory placed on a 2D drawing, with its own tree-view icon
	/// </summary>
	public interface IDrawing2DAccessory
	{
		int IconIndex { get; }
	}
}
