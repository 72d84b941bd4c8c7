/// <summary>
/// Address of the chosen game server (set by SelectServerWin): its IP, socket port and HTTP port.
/// </summary>
public class BaseConfig
{
    public static string IP = string.Empty;
    public static int port;
    public static int HttpPort;
}
