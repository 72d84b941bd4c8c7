using System.Collections.Generic;

namespace EventManager
{
    /// <summary>
    /// Game-wide events: handlers registered under an EventID are called, in the order they
    /// registered, each time the event is called.
    /// </summary>
    public class EventSystem
    {
        private static readonly Dictionary<uint, List<DelegateType.EventCallback>> _events = new Dictionary<uint, List<DelegateType.EventCallback>>();

        public static void RegisterEvent(uint id, DelegateType.EventCallback callback)
        {
            List<DelegateType.EventCallback> list;
            if (!_events.TryGetValue(id, out list))
            {
                _events[id] = list = new List<DelegateType.EventCallback>();
            }
            if (!list.Contains(callback))
            {
                list.Add(callback);
            }
        }

        public static void RemoveEvent(uint id, DelegateType.EventCallback callback)
        {
            List<DelegateType.EventCallback> list;
            if (_events.TryGetValue(id, out list))
            {
                list.Remove(callback);
            }
        }

        /// <summary>
        /// Calls the handlers at once; a handler may register or remove handlers while they run.
        /// The last argument is accepted for the callers that pass it and changes nothing.
        /// </summary>
        public static void CallEvent(uint id, EventMultiArgs args = null, bool sendNow = true)
        {
            List<DelegateType.EventCallback> list;
            if (_events.TryGetValue(id, out list))
            {
                foreach (DelegateType.EventCallback callback in list.ToArray())
                {
                    callback(args);
                }
            }
        }
    }
}
