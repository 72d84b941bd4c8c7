/*
 * Network error codes: Unkown is 0 and SocketConnectFailed is 1.
 */
namespace network.protobuf
{
	public enum NetworkError
	{
		Unkown,
		SocketConnectFailed
	}
}
