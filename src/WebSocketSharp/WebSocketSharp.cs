/*
 * WebSocket protocol enums for connection state, compression, frame opcode, frame header bits and
 * byte order, each stored in a small underlying type.
 */
using System.Net.Sockets;
using Utils;
using WebSocketSharp.Net;
using WebSocketSharp.Net.WebSockets;
using WebSocketSharp.Server;

namespace WebSocketSharp
{
	public enum WebSocketState : ushort
	{
		Connecting = 0,
		Open = 1,
		Closing = 2,
		Closed = 3
	}

	public enum CompressionMethod : byte
	{
		None,
		Deflate
	}

	public enum Opcode : byte
	{
		Cont,
		Text,
		Binary,
		/// <summary>
		/// Close, Ping and Pong take 8, 9 and 10, so the values 3 to 7 have no names.
		/// </summary>
		Close = 8,
		Ping,
		Pong = 10
	}

	internal enum Rsv : byte
	{
		Off,
		On
	}

	internal enum Fin : byte
	{
		More,
		Final
	}

	internal enum Mask : byte
	{
		Unmask,
		Mask
	}

	public enum ByteOrder : byte
	{
		Little,
		Big
	}
}
