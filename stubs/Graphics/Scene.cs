// Stand-in for the HOOPS scene: BeginEdit and EndEdit bracket a batch of changes, which the plain view does not need.
namespace QUADATO.Harness.Graphics
{
	public class Scene
	{
		public void BeginEdit()
		{
		}

		public void EndEdit()
		{
		}
	}
}
