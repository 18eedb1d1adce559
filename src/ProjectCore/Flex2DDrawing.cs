namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// A 2D drawing: a nailboard or a cable drawing
	/// </summary>
	public class Flex2DDrawing : FlexBaseOrganizer
	{
		public Flex2DDrawing(string id, FlexDocType type)
			: base(id, type)
		{
			LayerMan = new LayerManager();
		}

		public LayerManager LayerMan { get; }

		public string RevisionText => CommonProps.RevisionText;

		public string ScaleText { get; set; }
	}
}
