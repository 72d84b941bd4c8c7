/*
 * Parser states for request input, line endings and chunked bodies, plus flags for authentication
 * schemes.
 */
using System;

namespace WebSocketSharp.Net
{
	internal enum InputState
	{
		RequestLine,
		Headers
	}

	internal enum LineState
	{
		None,
		CR,
		LF
	}

	internal enum InputChunkState
	{
		None,
		Body,
		BodyFinished,
		Trailer
	}

	/// <summary>
	/// Each value is a single bit, so the values combine; for example, Digest | Basic gives 9.
	/// </summary>
	[Flags]
	public enum AuthenticationSchemes
	{
		None = 0,
		Digest = 1,
		Basic = 8,
		Anonymous = 32768
	}
}
