using QUADATO.Harness.Licence;

namespace QUADATO.Harness.Core.Lampy
{
	/// <summary>
	/// The studio's licence: asks the licence server which features the user may use
	/// </summary>
	public class Lamparna
	{
		private readonly LicenceServer _server = new LicenceServer();

		public static Lamparna Instance { get; } = new Lamparna();

		public bool IsCommercial()
		{
			return _server.IsGranted("Commercial");
		}

		public bool IsWorkspaceAvailable()
		{
			return _server.IsGranted("Workspace");
		}

		public bool IsWorkdeskAvailable()
		{
			return _server.IsGranted("Workdesk");
		}
	}
}
