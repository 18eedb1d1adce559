/*
 * A workdesk design document whose kind is always WORKDESK.
 */
namespace QUADATO.Harness.ProjectCore
{
	public class FlexWorkdesk : FlexDesigner
	{
		public FlexWorkdesk(string id)
			: base(id, FlexDocType.WORKDESK)
		{
		}
	}
}
