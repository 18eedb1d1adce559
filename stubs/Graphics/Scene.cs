// Stand-in for the HOOPS scene: counts open edits so that the view repaints once they are all closed.
namespace QUADATO.Harness.Graphics
{
	public class Scene
	{
		private int _editDepth;

		public bool IsEditing => _editDepth > 0;

		public void BeginEdit()
		{
			_editDepth++;
		}

		public void EndEdit()
		{
			if (_editDepth > 0)
			{
				_editDepth--;
			}
		}
	}
}
