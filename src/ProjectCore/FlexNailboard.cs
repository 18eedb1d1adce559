namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// A nailboard drawing
	/// </summary>
	public class FlexNailboard : Flex2DDrawing
	{
		public FlexNailboard(string id)
			: base(id, FlexDocType.NAILBOARD)
		{
		}
	}
}
