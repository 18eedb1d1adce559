namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// A cable drawing
	/// </summary>
	public class FlexCableDrawing : Flex2DDrawing
	{
		public FlexCableDrawing(string id)
			: base(id, FlexDocType.CABLEDRAWING)
		{
		}
	}
}
