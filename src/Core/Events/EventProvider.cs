/*
 * Studio-wide named events: the handlers of each event are combined into one multicast delegate,
 * and Invoke calls them in registration order with the data wrapped in an EPEventArg.
 */
using System;
using System.Collections.Generic;

namespace QUADATO.Harness.Core.Events
{
	public enum NamedEvents
	{
		Occurrence_Added_To_Organizer,
		Occurrence_Removed_From_Organizer,
		Request_To_Show_Document
	}

	public class EPEventArg : EventArgs
	{
		public EPEventArg(object data)
		{
			Data = data;
		}

		public object Data { get; }
	}

	/// <summary>
	/// Studio-wide named events: whoever registers a handler for an event hears each of its invocations
	/// </summary>
	public class EventProvider
	{
		private readonly Dictionary<NamedEvents, EventHandler<EPEventArg>> _handlers = new Dictionary<NamedEvents, EventHandler<EPEventArg>>();

		public void Register(NamedEvents namedEvent, EventHandler<EPEventArg> handler)
		{
			_handlers.TryGetValue(namedEvent, out EventHandler<EPEventArg> handlers);
			// On a missing entry the handlers are null and null plus a handler is that handler;
			// adding the same handler twice makes it run twice.
			_handlers[namedEvent] = handlers + handler;
		}

		public void DeRegister(NamedEvents namedEvent, EventHandler<EPEventArg> handler)
		{
			if (_handlers.TryGetValue(namedEvent, out EventHandler<EPEventArg> handlers))
			{
				// Removing the last handler leaves a null entry, which Invoke skips.
				_handlers[namedEvent] = handlers - handler;
			}
		}

		public void Invoke(NamedEvents namedEvent, object sender, object data)
		{
			if (_handlers.TryGetValue(namedEvent, out EventHandler<EPEventArg> handlers))
			{
				handlers?.Invoke(sender, new EPEventArg(data));
			}
		}
	}
}
