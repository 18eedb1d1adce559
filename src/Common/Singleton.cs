namespace QUADATO.Harness.Common
{
	/// <summary>
	/// One shared instance of T for the whole studio
	/// </summary>
	public static class Singleton<T> where T : class, new()
	{
		private static T _instance;

		public static T Instance
		{
			get { return _instance ?? (_instance = new T()); }
		}
	}
}
