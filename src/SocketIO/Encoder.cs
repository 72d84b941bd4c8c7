using System;
using System.Text;

//encode packets into string
namespace SocketIO
{
    /// <summary>
    /// Builds frames in the layout Decoder reads. For example, types 4 and 2, nsp "/chat", id 12
    /// and json ["hi"] become "42/chat,12[\"hi\"]".
    /// </summary>
    public class Encoder
    {
        public Encoder()
        {
        }
        public string Encode(Packet packet)
        {
            try
            {
                StringBuilder encoded = new StringBuilder();
                encoded.Append((int)packet.enginePacketType);//first we add engine packet type 

                if (!packet.enginePacketType.Equals(EnginePacketType.MESSAGE))
                {
                    // Non-message packets are sent as the single type digit, and any json is
                    // dropped.
                    return encoded.ToString();//if not equal to 4  we return the engine packet
                }
                // if equal to 4

                encoded.Append((int)packet.socketPacketType);//then we add the socket packet type

                //then the socket packet type exists,different with engine packet
                if (packet.socketPacketType == SocketPacketType.BINARY_EVENT ||
                    packet.socketPacketType == SocketPacketType.BINARY_ACK)
                {
                    // Binary packets carry the attachment count followed by '-', for example
                    // "451-".
                    encoded.Append(packet.attachments);
                    encoded.Append('-');
                }

                //then we add the socket name space
                if (!String.IsNullOrEmpty(packet.nsp) && !packet.nsp.Equals("/"))
                {
                    encoded.Append(packet.nsp);
                    encoded.Append(',');
                }

                // An id of -1 or lower means the packet has no id.
                if (packet.id > -1)//if id we need add it
                {
                    encoded.Append(packet.id);
                }

                if (packet.json != null && !packet.json.ToString().Equals("null"))//after append other attributes,we append the json format
                {
                    encoded.Append(packet.json.ToString());
                }

                return encoded.ToString();

            }
            catch (Exception ex)
            {
                throw new SocketIOException("Packet encoding failed: " + packet, ex);
            }
        }
    }
}
