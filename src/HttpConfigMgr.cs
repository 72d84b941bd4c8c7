/*
 * Builds the addresses the client uses for HTTP and WebSocket traffic, and hashes request
 * payloads. All addresses start from one host, with the server-list service on port 9500, game
 * requests on 9503 and the socket on 3999. Each instance keeps a game base address that can be
 * changed: SetGameAddress or SetServerListAddress replace it, RequestAddr puts it in front of one
 * of the path constants, and EncodeData hashes a JSON payload together with a fixed key.
 */
using UnityEngine;
using LitJson;

public class HttpConfigMgr  {
    // The host of the servers: the setting GAME_SERVER_HOST names the machine that takes the place of the code's own.
    static readonly string _host = System.Environment.GetEnvironmentVariable("GAME_SERVER_HOST") ?? "203.0.113.10";
    /// <summary>
    /// Computed once, when the type is first used, so the environment setting is read only at that
    /// point.
    /// </summary>
    static readonly string _server_list = "http://" + _host + ":9500";
    /// <summary>
    /// EncodeData appends this to the serialized JSON before hashing, so changing it changes every
    /// value EncodeData returns.
    /// </summary>
    const string _vaildKey = "<VALIDATION_KEY>";

    //serverlist
    public const string Server_List = "/serverlist.php";

    //login
    public const string Login = "/user/login/";
    public const string UserLogin = "/user/userlogin/";
    public const string Reg = "/user/reg/";

    //hallview
    public const string MainInit = "/main/init";
    public const string BossStart = "/level/start";
    public const string BossEnd = "/level/pass";

    public const string CuriseRefresh = "/hero/frush";
    public const string CuriseBuyHero = "/hero/herobuy";

    public const string Buygold = "/character/buygold";
    public const string ChangeName = "/character/name";
    public const string SaveHeros = "/fight/savefz";

    public const string SaveLabel = "/character/savelabel";
    public const string HeroLv = "/hero/heroLv";
    public const string HeroResolve = "/hero/heroresolve";

    public const string HeroPhase = "/hero/heroqual";

    public const string ChatList = "/chat/chatlist"; 
    public const string SendChat = "/chat/send";

    public const string ChangeIcon = "/character/icon";

    //offerboss 
    public const string OfferBoss = "/level/getvipbosstime";
    public const string OfferBossEnd = "/level/vippass";

    //commoncard 
    public const string OpenBox = "/chest/open";
    public const string OpenFreeBox = "/chest/free";
    public const string OpenCostBox = "/chest/buy";
    public const string BoxShop = "/chest/shop";
    public const string BoxAbg = "/chest/main";
    public const string BoxUnlock = "/chest/unlock";
    public const string HomeOpenBox = "/chest/likechest";

    public const string BoxVipUnlock = "/chest/unlockspace";

    //gift 
    public const string GiftExchange = "/gift/change";

    //skill
    public const string SkillStart = "/skill/save";
    public const string SkillUpdate = "/skill/frush";


    //lovetree 
    public const string LoveTree = "/love/tree";
    public const string LoveSell = "/love/sell";
    public const string LoveTreeUp = "/love/treeup";
    public const string LoveTreeItem = "/love/treeitem";
    public const string LoveWater = "/love/water";
    public const string LoveEat = "/love/eat";
    public const string LoveGetItem = "/love/getitem";


    //house 
    public const string HouseInit = "/house/init";
    public const string HouseClean = "/house/clean";
    public const string ClickPraise = "/house/like";

    //extra heros
    public const string HeroList = "/fight/init";

    //change guest 
    public const string ChangeGuest = "/character/guest";

    //rank 
    public const string RankHp = "/rank/hp";
    public const string RankGlamour = "/rank/glamour";


    //achieve 
    public const string AchieveInit = "/achieve/init";
    public const string AchieveRece = "/achieve/open";

    //guildes 
    public const string GuideSave = "/newhand/save";

    //公会
    public const string GulidLists = "/guild/lists";
    public const string GuildCreate = "/guild/create";
    public const string GuildAdd = "/guild/add";
    public const string GuildAddTitle = "/guild/addtitle";
    public const string GuildGive = "/guild/give";
    public const string GuildPlayerInfo = "/guild/playerinfo";
    public const string GuildEdit = "/guild/edit";
    public const string GuildLogout = "/guild/logout";
    public const string GuildDelTitle = "/guild/deltitle";
    public const string GuildInfo = "/guild/guildInfo";
    public const string GuildInit = "/guild/init";
    public const string GuildDel = "/guild/Del";

    //系统公告
    public const string PublicNotice = "/public/announce";
    
    //领地 
    public const string HomeShop = "/house/shop";
    public const string HomeBuy = "/house/buy";
    public const string ChangeHouse = "/house/change";

    //patch buy 
    public const string ShopPatchBuy = "/shop/patchbuy";
    public const string ShopFrush = "/shop/frush";

    //鼓舞
    public const string LevelSweep = "/hero/killAll";
    public const string LevelBuySweep = "/character/buycard";

    //7天法老
    public const string ActiveSevenInit = "/active/init";
    public const string ActiveSevenOpen = "/active/open";

    public const string ActiveList = "/active/lists";

    /// <summary>
    /// After construction, only SetSocketServer changes this.
    /// </summary>
    string _socket_server = "ws://" + _host + ":3999";
    /// <summary>
    /// RequestAddr puts this base in front of a path. It starts on the game port and is replaced by
    /// SetGameAddress or SetServerListAddress.
    /// </summary>
    string _game_addr = "http://" + _host + ":9503";

    /// <summary>
    /// Rebuilds the default socket address from _host on each call, so it never reflects
    /// SetSocketServer, which changes only the instance field.
    /// </summary>
    public static string GetSocketServer()
    {
        return "ws://" + _host + ":3999";
    }

    public void SetSocketServer(string addr, string port)
    {
        _socket_server = "ws://" + addr + ":" + port;
    }

    /// <summary>
    /// Neither part is checked, and the port is taken as a string; an empty port leaves a trailing
    /// colon in the base.
    /// </summary>
    public void SetGameAddress(string addr, string port)
    {
        _game_addr = "http://"+addr+":"+port;
    }

  
    public void SetServerListAddress() {
        _game_addr = _server_list;
    }

    public string RequestAddr(string addr)
    {
        return _game_addr + addr;
    }
	
	/// <summary>
	/// Returns only what TextUtils.MD5 produces from the ToJson text with the key appended, not the
	/// JSON itself.
	/// </summary>
	public string EncodeData(JsonData jsonData)
	{
		string data =jsonData.ToJson();
		
		data+= _vaildKey;

        data = TextUtils.MD5(data);

        return data;
	}
}
