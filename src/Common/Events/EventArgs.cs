using System;

namespace QUADATO.Harness.Common.Events
{
	/// <summary>
	/// Event arguments carrying one object
	/// </summary>
	public class EventArgs<T> : EventArgs
	{
		public EventArgs(T obj)
		{
			Object = obj;
		}

		public T Object { get; set; }
	}
}
