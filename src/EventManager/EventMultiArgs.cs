using System.Collections.Generic;

namespace EventManager
{
    /// <summary>
    /// Named values sent with an event.
    /// </summary>
    public class EventMultiArgs
    {
        private readonly Dictionary<string, object> _args = new Dictionary<string, object>();

        public void AddArg(string key, object value)
        {
            _args[key] = value;
        }

        /// <summary>
        /// The value stored under key, or default(T) when the key is missing or holds another type.
        /// </summary>
        public T GetArg<T>(string key)
        {
            object value;
            return _args.TryGetValue(key, out value) && value is T ? (T)value : default(T);
        }

        public bool ContainsKey(string key)
        {
            return _args.ContainsKey(key);
        }
    }
}
