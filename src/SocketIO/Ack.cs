using System;
using UnityEngine;

namespace SocketIO
{
    /// <summary>
    /// Pending acknowledgement callback, matched to a reply by packetId.
    /// </summary>
    public class Ack
    {
        public int packetId; //Same id as the event packet
        public DateTime time; //Moment of creation
        private Action<JSONObject> action;

        //construct
        public Ack(int packetId, Action<JSONObject> action)
        {
            this.packetId = packetId;
            this.time = DateTime.Now;
            this.action = action;//the ack callback, which takes a single JSONObject
        }

        /// <summary>
        /// Passes the reply's JSON to the callback given at construction.
        /// </summary>
        public void Invoke(JSONObject ev)
        {
            this.action(ev);
        }

        public override string ToString()
        {
            return string.Format("[Ack: packetId={0}, time={1}, action={2}]", this.packetId, this.time, this.action);
        }
    }
}
