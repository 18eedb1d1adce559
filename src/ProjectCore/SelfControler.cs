using System.Collections.Generic;

namespace QUADATO.Harness.ProjectCore
{
	/// <summary>
	/// Registry of the live instances of T by their ID
	/// </summary>
	public static class SelfControler<T> where T : class
	{
		private static readonly Dictionary<string, T> _instances = new Dictionary<string, T>();

		public static void Register(string id, T instance)
		{
			_instances[id] = instance;
		}

		public static T FindInstance(string id)
		{
			T instance;
			return id != null && _instances.TryGetValue(id, out instance) ? instance : null;
		}
	}
}
