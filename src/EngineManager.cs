/// <summary>
/// Client-wide state: whether the player has picked a game server.
/// </summary>
public class EngineManager
{
    private static EngineManager _instance;

    public bool HasServerId { get; set; }

    public static EngineManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new EngineManager();
        }
        return _instance;
    }
}
