using System.Collections.Generic;
using EventManager;

/// <summary>
/// Holds the handlers registered for each ProtoID and runs them when a message of that id arrives.
/// </summary>
public static class MsgCallManager
{
    private static readonly Dictionary<ProtoID, DelegateType.ProtoCallback> _callbacks = new Dictionary<ProtoID, DelegateType.ProtoCallback>();

    public static void AddCallback(ProtoID id, DelegateType.ProtoCallback callback)
    {
        DelegateType.ProtoCallback old;
        _callbacks.TryGetValue(id, out old);
        _callbacks[id] = old + callback;
    }

    public static void RunCallback(ProtoID id, object proto)
    {
        DelegateType.ProtoCallback callback;
        if (_callbacks.TryGetValue(id, out callback) && callback != null)
        {
            callback(proto);
        }
    }
}
