// Stand-in for the licence server behind Lamparna: it grants no licence, so every question is refused.
namespace QUADATO.Harness.Licence
{
	public class LicenceServer
	{
		public bool IsGranted(string feature)
		{
			return false;
		}
	}
}
