/*
 * Parses a Socket.IO text frame into a Packet by walking one index through the string. It reads
 * the engine type digit, then for message frames the socket type digit, an optional namespace
 * ending in a comma, an optional numeric id, and finally the rest as JSON. Any parse error is
 * wrapped in a SocketIOException carrying the raw data, while a malformed JSON tail is only logged
 * and leaves json unset.
 */
using System;
using System.Text;
using UnityEngine;
using WebSocketSharp;
//decode string into packet
namespace SocketIO
{
    public class Decoder
    {
        //string to packet
        public Packet Decode(MessageEventArgs e)
        {
            try//analysis
            {
                string encoded = e.Data;

                Packet packet = new Packet();//new packet,we want convert the string into a packet

                int i = 0;

                //judge the first character for engine packet type
                int typeId = int.Parse(encoded.Substring(i, 1));
                packet.enginePacketType = (EnginePacketType)typeId;

                //if the first char == 4 means that can be a socket packet type
                if (typeId == (int)EnginePacketType.MESSAGE)
                {
                    int attachmentId = int.Parse(encoded.Substring(++i, 1));
                    packet.socketPacketType = (SocketPacketType)attachmentId;
                }

                // Frames of two or fewer characters carry only type digits, so nothing more is
                // read.
                if (encoded.Length <= 2)//return packet if my length is not more than two
                    return packet;

                // analysis name space
                if (encoded[i + 1] == '/')
                {
                    StringBuilder builder = new StringBuilder();
                    while (i < encoded.Length - 1 && encoded[++i] != ',')
                    {
                        builder.Append(encoded[i]);
                    }
                    packet.nsp = builder.ToString();
                }
                else
                {
                    packet.nsp = "/";
                }

                // analysis id
                if (i < encoded.Length - 1 && encoded[i + 1] != ' ' && Char.IsNumber(encoded[i + 1]))
                {
                    StringBuilder builder = new StringBuilder();
                    while (i < encoded.Length - 1)
                    {
                        char c = encoded[++i];
                        if (Char.IsNumber(c))
                        {
                            builder.Append(c);
                        }
                        else
                        {
                            i--;
                            break;
                        }
                    }
                    packet.id = int.Parse(builder.ToString());
                }

                // Everything from the next index on is JSON, for example ["a"] in the trace above.
                // A payload that prints as null is stored as no JSON.
                if (++i < encoded.Length - 1)
                {
                    try
                    {
                        packet.json = new JSONObject(encoded.Substring(i));
                        if (packet.json.ToString().Equals("null"))
                        {
                            packet.json = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        Debug.LogException(ex);
                    }//exception happened
                }

                return packet;
            }
            catch (Exception ex)
            {
                throw new SocketIOException("Packet decoding failed: " + e.Data, ex);
            }
        }

    }
}
