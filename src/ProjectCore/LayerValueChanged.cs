namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// A layer before and after an edit in a layers grid
	/// </summary>
	public class LayerValueChanged
	{
		public Layer OldLayer { get; set; }

		public Layer NewLayer { get; set; }

		public bool Dirty { get; set; }
	}
}
