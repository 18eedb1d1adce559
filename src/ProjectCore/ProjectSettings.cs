using QUADATO.Harness.Core.Props;

namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// The settings of a project
	/// </summary>
	public class ProjectSettings
	{
		public ProjectSettings()
		{
			Units = new ProjectUnits();
		}

		public ProjectUnits Units { get; }
	}
}
