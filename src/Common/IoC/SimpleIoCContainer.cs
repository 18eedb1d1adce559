using System;
using System.Collections.Generic;

namespace QUADATO.Harness.Common.IoC
{
	public enum LifeDefinition
	{
		Singleton,
		Transient
	}

	/// <summary>
	/// Registry of the factories that make a service, by service type and key (a document's ID)
	/// </summary>
	public static class SimpleIoCContainer
	{
		private static readonly Dictionary<Tuple<Type, string>, Tuple<LifeDefinition, Func<object>>> _registrations =
			new Dictionary<Tuple<Type, string>, Tuple<LifeDefinition, Func<object>>>();

		public static void Register(Type serviceType, LifeDefinition life, Func<object> factory, string key)
		{
			_registrations[Tuple.Create(serviceType, key)] = Tuple.Create(life, factory);
		}
	}
}
