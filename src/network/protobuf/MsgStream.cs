using System.Net.Sockets;
using System.IO;

namespace network.protobuf
{
    /// <summary>
    /// The state object for receiving asychronous data.
    /// </summary>
    public class MsgStream
    {
        /// <summary>
        /// Size of receive buffer.
        /// </summary>
        public const int BufferSize = 1024;
        /// <summary>
        /// Receive buffer
        /// </summary>
        public byte[] buffer = new byte[BufferSize];

        /// <summary>
        /// The received stream.
        /// </summary>
        public MemoryStream stream = new MemoryStream();

        /// <summary>
        /// Client socket.
        /// </summary>
        public Socket workSocket = null;
    }
}
