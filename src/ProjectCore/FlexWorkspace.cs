/*
 * A workspace design document whose kind is always WORKSPACE.
 */
namespace QUADATO.Harness.ProjectCore
{
	public class FlexWorkspace : FlexDesigner
	{
		public FlexWorkspace(string id)
			: base(id, FlexDocType.WORKSPACE)
		{
		}
	}
}
