namespace QUADATO.Harness.ProjectCore.Occurrences
{
	/// <summary>
	/// An occurrence placed on a 2D drawing, on one of its layers
	/// </summary>
	public interface IDrawingOccurrence
	{
		string ID { get; }

		string LayerId { get; set; }

		bool IsOrganizedByLayers { get; }

		bool Visible { get; set; }

		bool VisibleByUser { get; set; }

		bool Selectable { get; set; }

		/// <summary>
		/// The derived occurrence that stands for this one (itself, its owner), null where there is none
		/// </summary>
		IDerivedDrawingOccurrence GetDerivedDrawingRepresentative();
	}
}
