/*
 * A process-wide publish/subscribe registry keyed by MessageBusEvent. Listeners are added under a
 * lock and never removed; Emit runs those registered for an event synchronously on the caller's
 * thread, in the order they were added, and does nothing for an event with no listeners. The same
 * listener added twice runs twice.
 */
using System;
using System.Collections.Generic;

namespace Xamarin.InsightsCore
{
	/// <summary>
	/// Events passed between the parts of Insights
	/// </summary>
	internal static class MessageBus
	{
		private static readonly Dictionary<MessageBusEvent, List<Action<MessageBusEvent, object>>> listeners = new Dictionary<MessageBusEvent, List<Action<MessageBusEvent, object>>>();

		public static void AddListener(MessageBusEvent name, Action<MessageBusEvent, object> listener)
		{
			lock (listeners)
			{
				if (!listeners.ContainsKey(name))
				{
					listeners[name] = new List<Action<MessageBusEvent, object>>();
				}
				listeners[name].Add(listener);
			}
		}

		public static void Emit(MessageBusEvent name, object data = null)
		{
			Action<MessageBusEvent, object>[] toCall;
			lock (listeners)
			{
				if (!listeners.ContainsKey(name))
				{
					return;
				}
				// The array copy lets listeners run outside the lock, so a listener can add
				// listeners or emit without deadlock; listeners added during an emit are not
				// called by it. An exception from one listener stops the rest.
				toCall = listeners[name].ToArray();
			}
			foreach (var listener in toCall)
			{
				listener(name, data);
			}
		}
	}
}
