/*
 * Holds the chosen server's fields as plain properties and every listed server as a SeverDetail in
 * _servers, keyed by id. AddServerData overwrites an entry with the same id instead of throwing,
 * and ClearData empties the list and resets the chosen fields.
 */
using System.Collections.Generic;

/// <summary>
/// The server list from /serverlist.php, keyed by server id, and the server the player has chosen.
/// </summary>
public class LoginData : IGameData
{
    public string serverId { get; set; }
    public string serverName { get; set; }
    public string serverState { get; set; }
    public string serverIp { get; set; }
    public int serverPort { get; set; }
    public int serverHttpPort { get; set; }

    private Dictionary<string, SeverDetail> _servers = new Dictionary<string, SeverDetail>();

    public void AddServerData(string id, int newTag, int state, string name, int port, int httpPort, string ip)
    {
        SeverDetail detail = new SeverDetail();
        detail.index = id;
        detail.newTag = newTag;
        detail.state = state;
        detail.serverName = name;
        detail.port = port;
        detail.httpPort = httpPort;
        detail.ip = ip;
        _servers[id] = detail;
    }

    /// <summary>
    /// Returns the field itself, so a caller's changes to it change _servers.
    /// </summary>
    public Dictionary<string, SeverDetail> GetServerData()
    {
        return _servers;
    }

    public void ClearData()
    {
        _servers.Clear();
        serverId = serverName = serverState = serverIp = null;
        serverPort = serverHttpPort = 0;
    }
}
