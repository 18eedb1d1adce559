namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// The project that holds the documents
	/// </summary>
	public class FlexProject : FlexBaseOrganizer
	{
		public FlexProject(string id)
			: base(id, FlexDocType.PROJECT)
		{
			Settings = new ProjectSettings();
		}

		public ProjectSettings Settings { get; }
	}
}
