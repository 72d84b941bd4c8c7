// Stand-in for the game server's data: one player's state in memory, the other players and families
// around it, and the design tables read from Resources/export_xml (the same files the client reads).
using System.Globalization;
using System.Xml.Linq;
using LitJson;

namespace GameServer
{
    public class Hero { public string Uuid; public int Id, Lv = 1, Phase = 1; public double Intimacy; }
    public class Chest { public int Id, ChestId; public long End; public bool Started; }
    public class Offer { public int Success, Battle, Price; public long CdEnd; }
    public class Recruit { public int Id, HeroId, Lv, Quality, Sell, Temple, Sold; }
    public class ShopRow { public int Id, Frag, Stock; }
    public class Spot { public int Point, Fruit, Num = 1; public long Ripe; }
    public class Family { public int Id, Icon, Type = 1, Need, WeekGive; public string Name, Notice = "", Area = "中国"; }
    public class Member
    {
        public int Id, Lv = 1, Glamour, Hp, Family, Job = 1000, Give, House = 301, Likes;
        public string Name, Icon = "T10000", Guest = "";
        public List<Hero> Team = new List<Hero>();
    }

    /// <summary>Design tables: every element with a "key" attribute of every export_xml/*.bytes file.</summary>
    public class Cfg
    {
        readonly Dictionary<string, Dictionary<string, Dictionary<string, string>>> _t = new();

        public Cfg(string dir)
        {
            if (dir == null || !Directory.Exists(dir)) return;
            foreach (var f in Directory.GetFiles(dir, "*.bytes"))
                _t[Path.GetFileNameWithoutExtension(f)] = XDocument.Load(f).Descendants().Where(e => e.Attribute("key") != null)
                    .GroupBy(e => e.Attribute("key").Value).ToDictionary(g => g.Key, g => g.Last().Attributes().ToDictionary(a => a.Name.LocalName, a => a.Value));
        }

        public static string Find()
        {
            var env = Environment.GetEnvironmentVariable("GAME_RESOURCES");
            if (!string.IsNullOrEmpty(env)) return Path.Combine(env, "export_xml");
            foreach (var start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (Directory.Exists(Path.Combine(d.FullName, "Resources", "export_xml"))) return Path.Combine(d.FullName, "Resources", "export_xml");
            return null;
        }

        public IEnumerable<string> Keys(string table) => _t.TryGetValue(table, out var t) ? t.Keys : Enumerable.Empty<string>();
        public bool Has(string table, object key) => _t.TryGetValue(table, out var t) && t.ContainsKey(key.ToString());
        public string Str(string table, object key, string attr, string def = "")
            => _t.TryGetValue(table, out var t) && t.TryGetValue(key.ToString(), out var r) && r.TryGetValue(attr, out var v) ? v : def;
        public int Int(string table, object key, string attr, int def = 0)
            => double.TryParse(Str(table, key, attr), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? (int)v : def;
        public double Num(string table, object key, string attr, double def = 0)
            => double.TryParse(Str(table, key, attr), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : def;
    }

    /// <summary>Thrown by a handler for a bad request; the reply gets code "1" and this message.</summary>
    public class Fail : Exception { public Fail(string msg) : base(msg) { } }

    public class State
    {
        public Cfg Cfg;
        public Random Rng = new Random(1);
        /// <summary>Seconds added to the clock (tests move time forward with it).</summary>
        public long Shift;
        public long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds() + Shift;

        public Member Me;
        public List<Member> Players = new List<Member>();
        public Dictionary<int, Family> Families = new Dictionary<int, Family>();
        public long Gold = 5000, Diamond = 500, Credit = 1000;
        public int Level = 1, Exp, KillCard = 5, Point = 1;
        public int Label = 1001, MaxLabel = 1001, BossLevel = 1, BossTries, Fighting;
        public long BossCdEnd, BossResetEnd, LastTick, LastSeen;
        public Dictionary<int, int> Patch = new Dictionary<int, int> { [230001] = 10, [230002] = 5 };
        public List<Hero> Heroes = new List<Hero>();
        public List<Hero>[] Teams = { new(), new(), new(), new() };
        public SortedDictionary<int, Offer> Offers = new SortedDictionary<int, Offer> { [2001] = new Offer() };
        public List<Chest> Chests = new List<Chest>();
        public int[] Space = { 1, 1, 1 };
        public long[] Free = { 0, 0 };
        public List<Recruit> Recruits = new List<Recruit>();
        public long RecruitNext, ShopNext;
        public List<ShopRow> Shop = new List<ShopRow>();
        public int ShopRefreshes, ChestsOpened, LoginDays = 1, Water, TreeLv = 1, SevenClaimed, NextId = 1000;
        public long[] SkillEnd = new long[5];
        public HashSet<int> Houses = new HashSet<int> { 301 }, Liked = new HashSet<int>(), Claimed = new HashSet<int>();
        public int Clean = 60;
        public long CharmEnd;
        public bool LikeChest, FreeNameUsed;
        public List<Spot> Spots = new List<Spot>();
        public Dictionary<int, int> Fruits = new Dictionary<int, int> { [121] = 3 };
        public string SevenDate = "", Newhand = "";
        public HashSet<string> GiftUsed = new HashSet<string>();
        public Dictionary<string, (string item, int num)> GiftCodes = new() { ["VIP888"] = ("2", 100), ["GOLD666"] = ("3", 10000) };
        /// <summary>Fragments and heroes changed by the request being handled (sent back in "player").</summary>
        public HashSet<int> PatchChanged = new HashSet<int>();
        public List<Hero> HeroChanged = new List<Hero>();

        public State(Cfg cfg)
        {
            Cfg = cfg;
            Me = new Member { Id = 10001, Name = "新手玩家", Guest = "这个人很懒，什么都没写", Family = 1, Job = 1002 };
            Families[1] = new Family { Id = 1, Name = "星光家族", Icon = 1, Notice = "欢迎加入星光家族" };
            Families[2] = new Family { Id = 2, Name = "月影家族", Icon = 2, Notice = "一起闯关吧", Type = 2, Need = 100 };
            Players.Add(Me);
            Npc(10002, "小明", 1, 1001, 30005, 5); Npc(10003, "小红", 1, 1000, 30006, 3);
            Npc(10004, "阿强", 2, 1002, 30007, 8); Npc(10005, "阿花", 2, 1000, 30008, 4);
            // More 星光家族 members, whose home shares let a new player give the 10 likes the like chest wants.
            string[] names = { "小刚", "小丽", "小芳", "小军", "小雪", "小月", "小星", "小亮", "小玲" };
            for (int i = 0; i < names.Length; i++) Npc(10006 + i, names[i], 1, 1000, 30005 + i % 4, 2 + i % 3);
            foreach (var id in new[] { 30001, 30002, 30003, 30004 }) NewHero(id, 1);
            // A new player's chests: one ready to open, two not yet started.
            Chests.Add(new Chest { Id = NextId++, ChestId = 101, Started = true });
            foreach (var id in new[] { 102, 103 }) Chests.Add(new Chest { Id = NextId++, ChestId = id });
            Teams[0].AddRange(Heroes.Take(3)); Teams[1].Add(Heroes[0]); Teams[2].Add(Heroes[1]); Teams[3].Add(Heroes[2]);
            Spots.Add(new Spot { Point = 1, Fruit = 121 }); Spots.Add(new Spot { Point = 2, Fruit = 122 });
            SyncMe();
            HeroChanged.Clear();
        }

        void Npc(int id, string name, int fam, int job, int hero, int lv)
        {
            var m = new Member { Id = id, Name = name, Family = fam, Job = job, Lv = lv, Icon = "T1000" + (id % 10), House = 301 + id % 2, Likes = id % 7 };
            m.Team.Add(new Hero { Uuid = (id * 10).ToString(), Id = hero, Lv = lv, Phase = 2, Intimacy = 10 });
            m.Glamour = 50 * lv; m.Hp = Power(m.Team);
            Players.Add(m);
        }

        public Member Player(int id) => Players.FirstOrDefault(p => p.Id == id);
        public Hero NewHero(int id, int phase, int lv = 1)
        {
            var h = new Hero { Uuid = (NextId++).ToString(), Id = id, Phase = phase, Lv = lv };
            Heroes.Add(h); HeroChanged.Add(h);
            return h;
        }
        public Hero HeroOf(string uuid) => Heroes.FirstOrDefault(h => h.Uuid == uuid) ?? throw new Fail("英雄不存在");
        /// <summary>A team's power as the client counts it (HeroCell.GetHeroFight): the phase row's hp, grown by hp_grow for
        /// each level above 1, raised by the fight bonus of the intimacy stage reached; in floats, as the client does.</summary>
        public int Power(IEnumerable<Hero> team) => team.Sum(h => (int)(Cfg.Int("object_upgrade_config", h.Id + "," + h.Phase, "hp")
            * (1f + (float)Cfg.Num("object_upgrade_config", h.Id + "," + h.Phase, "hp_grow") * (h.Lv - 1))
            * (1f + Cfg.Keys("intimacy_date_config").Where(k => Cfg.Int("intimacy_date_config", k, "progress") <= h.Intimacy)
                .OrderBy(k => Cfg.Int("intimacy_date_config", k, "progress")).Select(k => (float)Cfg.Num("intimacy_date_config", k, "fight")).LastOrDefault())));
        public int Glamour => Cfg.Int("home_date_config", Me.House, "love") + Heroes.Sum(h => Cfg.Int("object_upgrade_config", h.Id + "," + h.Phase, "charm"));
        /// <summary>The phase type (0-4) as the client counts it (UtilTools.GetPhaseType).</summary>
        public static int PhaseType(int phase) => phase >= 14 ? 4 : phase >= 9 ? 3 : phase >= 5 ? 2 : phase >= 2 ? 1 : 0;
        public void SyncMe() { Me.Lv = Level; Me.Glamour = Glamour; Me.Hp = Power(Teams[Point - 1]); }

        public void Spend(ref long have, long cost, string what)
        {
            if (cost < 0 || have < cost) throw new Fail(what + "不足");
            have -= cost;
        }
        public void AddPatch(int id, int n) { Patch[id] = Patch.GetValueOrDefault(id) + n; PatchChanged.Add(id); }
        public void AddExp(long n)
        {
            Exp += (int)n;
            for (int need; (need = Cfg.Int("object_base_config", Level, "exp", 0)) > 0 && Exp >= need && Cfg.Has("object_base_config", Level + 1);) { Exp -= need; Level++; }
        }

        /// <summary>Gives an item: 1 credit, 2 diamond, 3 gold, 4 exp, fruit ids, fragment ids (2xxxxx), hero ids (3xxxx).</summary>
        public void Give(int item, int num)
        {
            if (item == 1) Credit += num; else if (item == 2) Diamond += num; else if (item == 3) Gold += num; else if (item == 4) AddExp(num);
            else if (item >= 200000) AddPatch(item, num);
            else if (Cfg.Has("intimacy_base_config", item)) Fruits[item] = Fruits.GetValueOrDefault(item) + num;
            else if (Cfg.Has("object_data_config", item)) for (int i = 0; i < num; i++) NewHero(item, 1);
        }

        /// <summary>Idle income: the current stage's per-minute gold and exp for every whole minute since the last tick.</summary>
        public (long gold, long exp) Tick()
        {
            if (LastTick == 0) LastTick = Now;
            long min = (Now - LastTick) / 60;
            LastTick += min * 60;
            long g = min * Cfg.Int("normal_copy_config", Label, "on_money"), x = min * Cfg.Int("normal_copy_config", Label, "on_exp");
            Gold += g; AddExp(x);
            return (g, x);
        }

        /// <summary>Rolls the contents of chest chestId and adds them: gold, diamonds, fragments of its level or lower. As
        /// BoxLockTipWinMono reads the row: diamond "a,b" is a to a+b, the card count is stone + rare_stone.</summary>
        public JsonData OpenChest(int chestId)
        {
            int lvl = Cfg.Int("chest_copy_config", chestId, "chest_lvl", 1), cards = Cfg.Int("chest_copy_config", chestId, "stone") + Cfg.Int("chest_copy_config", chestId, "rare_stone");
            var d = Cfg.Str("chest_copy_config", chestId, "diamond", "0").Split(',').Select(int.Parse).ToArray();
            int gold = 100 * lvl, diamond = d.Length > 1 ? Rng.Next(d[0], d[0] + d[1] + 1) : d[0];
            var frags = Cfg.Keys("box_shop_config").Where(k => Cfg.Int("box_shop_config", k, "chest_lvl") <= lvl).Select(int.Parse).ToList();
            var got = new Dictionary<int, int>();
            for (int i = 0; i < cards && frags.Count > 0; i++) { var f = frags[Rng.Next(frags.Count)]; got[f] = got.GetValueOrDefault(f) + 1; }
            Gold += gold; Diamond += diamond; ChestsOpened++;
            foreach (var kv in got) AddPatch(kv.Key, kv.Value);
            return Json.O("gold", gold, "diamond", diamond, "credit", 0, "patch", got.Select(kv => Json.O("id", kv.Key, "num", kv.Value)), "hero", new JsonData[0]);
        }

        public JsonData HeroJson(Hero h, int pos = 0) => Json.O("uuid", h.Uuid, "dicid", h.Id, "lv", h.Lv, "phas", h.Phase,
            "intimacy", h.Intimacy.ToString(CultureInfo.InvariantCulture), "zl", pos);

        /// <summary>The player summary sent with every game reply as top-level "player".</summary>
        public JsonData Sync() => Json.O("gold", Gold, "diamond", Diamond, "credit", Credit, "level", Level, "experience", Exp,
            "killcard", KillCard, "glamour", Glamour, "patch", PatchChanged.Select(id => Json.O("id", id, "num", Patch.GetValueOrDefault(id))),
            "hero", HeroChanged.Distinct().Select(h => HeroJson(h)));
    }
}
