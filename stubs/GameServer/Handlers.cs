// Stand-in for the game server's endpoints: one handler per path, each applying the request to State
// and returning the "data" object with the fields the client reads.
using System.Globalization;
using LitJson;

namespace GameServer
{
    public partial class Server
    {
        static int I(Dictionary<string, string> q, string k) => int.TryParse(q.GetValueOrDefault(k), out var v) ? v : throw new Fail("参数错误");
        static string S(Dictionary<string, string> q, string k) => q.GetValueOrDefault(k) ?? "";
        static JsonData Empty => Json.O();

        Dictionary<string, Func<Dictionary<string, string>, JsonData>> Handlers()
        {
            var s = State; var c = s.Cfg;
            long Left(long end) => Math.Max(0, end - s.Now);
            int BossPrice() => c.Int("consume_copy_config", 1, "price", 50) * (1 + (s.BossResetEnd > s.Now ? s.BossTries : 0));
            Member MemberOf(Dictionary<string, string> q, string k) => s.Player(I(q, k)) ?? throw new Fail("玩家不存在");
            Family MyFamily() => s.Families.GetValueOrDefault(s.Me.Family) ?? throw new Fail("你还没有家族");
            IEnumerable<Member> Members(int fam) => s.Players.Where(p => p.Family == fam && fam != 0);
            int Slots() => 6 + s.Space.Count(x => x == 0) - s.Chests.Count;
            long ChestTime(Chest ch) => ch.Started ? Left(ch.End) : c.Int("recovery_base_config", ch.ChestId, "reward_id1", 600);
            JsonData Tree(IEnumerable<Spot> spots) => Json.O("lv", s.TreeLv, "nextgold", c.Has("object_tree_config", s.TreeLv + 1) ? c.Int("object_tree_config", s.TreeLv, "gold") : 0,
                "item", spots.Select(p => Json.O("id", p.Fruit, "time", Left(p.Ripe), "num", p.Num, "point", p.Point)));
            JsonData Award(long gold, long exp, long diamond, long credit, int box) => Json.O("gold", gold, "exp", exp, "diamond", diamond, "credit", credit, "box", box);
            JsonData Rank(Func<Member, int> by)
            {
                var all = s.Players.OrderByDescending(by).ToList();
                JsonData Row(Member m) => Json.O("nickname", m.Name, "guildhead", s.Families.GetValueOrDefault(m.Family)?.Icon ?? 0,
                    "guildname", s.Families.GetValueOrDefault(m.Family)?.Name ?? "", "lv", m.Lv, "hp", m.Hp, "glamour", m.Glamour, "cid", m.Id);
                var me = Row(s.Me); me["where"] = all.IndexOf(s.Me) + 1;
                return Json.O("me", me, "all", all.Select(Row));
            }
            void NewRecruits()
            {
                var ids = c.Keys("object_data_config").Select(int.Parse).ToList();
                s.Recruits = Enumerable.Range(1, 8).Select(i =>
                {
                    int lv = s.Rng.Next(1, 6), qual = s.Rng.Next(1, 4);
                    return new Recruit { Id = s.NextId++, HeroId = ids[s.Rng.Next(ids.Count)], Lv = lv, Quality = qual, Sell = 100 * qual, Temple = 50 * lv };
                }).ToList();
            }
            void NewShop()
            {
                var keys = c.Keys("box_shop_config").Select(int.Parse).OrderBy(_ => s.Rng.Next()).Take(6);
                s.Shop = keys.Select(k => new ShopRow { Id = s.NextId++, Frag = k, Stock = c.Int("box_shop_config", k, "buying_time", 3) }).ToList();
            }
            DateTime Today() => DateTimeOffset.FromUnixTimeSeconds(s.Now).UtcDateTime.Date;
            (string item, int num)[] seven = { ("3", 1000), ("2", 20), ("1", 100), ("3", 3000), ("2", 50), ("1", 300), ("2", 100) };

            return new Dictionary<string, Func<Dictionary<string, string>, JsonData>>
            {
                ["/main/init"] = q =>
                {
                    long away = s.LastSeen > 0 ? s.Now - s.LastSeen : 0;
                    var (gold, exp) = s.Tick();
                    return Json.O("cha_id", s.Me.Id.ToString(), "pid", s.Me.Id, "nickname", s.Me.Name, "guest", s.Me.Guest, "icon", s.Me.Icon,
                        "level", s.Level, "experience", s.Exp, "gold", s.Gold, "diamond", s.Diamond, "credit", s.Credit,
                        "label", s.Label, "maxlabel", s.MaxLabel, "offerlevel", s.Offers.Count(o => o.Value.Success == 1),
                        "bosslevel", s.BossLevel, "bosscdtime", Left(s.BossCdEnd), "bossprice", BossPrice(), "nextbosstime", Left(s.BossResetEnd),
                        "cbg", 10000, "costd", 50, "glamour", s.Glamour, "guild", s.Me.Family, "house", s.Me.House, "newhand", s.Newhand,
                        "point", s.Point, "zl", Json.O("hero", s.Heroes.Select(h => s.HeroJson(h)), "team", s.Teams.Select(t => Json.A(t.Select(h => (JsonData)h.Uuid)))),
                        "killcard", s.KillCard, "patch", s.Patch.Select(kv => Json.O("id", kv.Key, "num", kv.Value)),
                        "7day", s.SevenDate == Today().ToString("d") ? 1 : 0, "freename", s.FreeNameUsed ? 1 : 0,
                        "skill", Enumerable.Range(1, 4).Select(i => Json.O("id", i, "time", Left(s.SkillEnd[i]))),
                        "time", away, "onexp", exp, "ongold", gold);
                },
                ["/level/getvipbosstime"] = q => Json.O("offer", s.Offers.Select(kv => Json.O("id", kv.Key, "success", kv.Value.Success,
                    "battle", kv.Value.Battle, "time", Left(kv.Value.CdEnd), "price", kv.Value.CdEnd > s.Now ? kv.Value.Price : c.Int("consume_copy_config", 1, "price", 50)))),
                ["/level/start"] = q =>
                {
                    int id = I(q, "id");
                    if (s.Offers.TryGetValue(id, out var o))
                    {
                        if (o.Success == 1) throw new Fail("该悬赏已完成");
                        int price = o.CdEnd > s.Now ? o.Price : c.Int("consume_copy_config", 1, "price", 50);
                        s.Spend(ref s.Gold, price, "金币");
                        o.Battle = 1; o.Price = price * 2; o.CdEnd = s.Now + c.Int("consume_copy_config", 1, "resetting", 3600);
                        s.Fighting = id;
                        return Json.O("level", Json.O("price", o.Price, "bosstime", Left(o.CdEnd)));
                    }
                    if (id != s.MaxLabel * 1000 + s.BossLevel || !c.Has("normal_copy_boss_config", id)) throw new Fail("BOSS不存在");
                    if (S(q, "g") != "1")
                    {
                        if (s.BossCdEnd > s.Now) throw new Fail("BOSS冷却中");
                        if (s.BossResetEnd <= s.Now) { s.BossTries = 0; s.BossResetEnd = s.Now + c.Int("consume_copy_config", 1, "resetting", 3600); }
                        s.Spend(ref s.Gold, BossPrice(), "金币");
                        s.BossTries++;
                        s.Fighting = id;
                    }
                    return Json.O("level", Json.O("price", BossPrice(), "bosstime", Left(s.BossResetEnd)));
                },
                ["/level/pass"] = q =>
                {
                    int id = I(q, "id");
                    if (id != s.Fighting || s.Offers.ContainsKey(id)) throw new Fail("没有进行中的战斗");
                    s.Fighting = 0;
                    int gold = c.Int("normal_copy_boss_config", id, "reward_money"), exp = c.Int("normal_copy_boss_config", id, "reward_xp");
                    int box = Slots() > 0 ? c.Int("normal_copy_boss_config", id, "reward_chest") : 0;
                    s.Gold += gold; s.AddExp(exp);
                    if (box != 0) s.Chests.Add(new Chest { Id = s.NextId++, ChestId = box });
                    int next = c.Int("normal_copy_config", s.MaxLabel, "next_key");
                    if (s.BossLevel < 4) s.BossLevel++;
                    else if (next != 0) { s.MaxLabel = s.Label = next; s.BossLevel = 1; }
                    s.BossCdEnd = s.BossLevel == 4 ? s.Now + c.Int("normal_copy_config", s.MaxLabel, "time", 30) : 0;
                    return Json.O("level", Json.O("maxlabel", s.MaxLabel, "bosslevel", s.BossLevel, "bosscdtime", Left(s.BossCdEnd)), "award", Award(gold, exp, 0, 0, box));
                },
                ["/level/vippass"] = q =>
                {
                    int id = I(q, "id");
                    if (id != s.Fighting || !s.Offers.TryGetValue(id, out var o)) throw new Fail("没有进行中的战斗");
                    s.Fighting = 0; o.Success = 1;
                    int type = c.Int("challenge_copy_config", id, "type"), num = c.Int("challenge_copy_config", id, "num"), item = c.Int("challenge_copy_config", id, "item_id");
                    if (item != 0) s.Give(item, num); else if (type == 2) s.Diamond += num; else s.Credit += num;
                    if (c.Has("challenge_copy_config", id + 1) && !s.Offers.ContainsKey(id + 1)) s.Offers[id + 1] = new Offer();
                    return Json.O("award", Award(0, 0, item == 0 && type == 2 ? num : 0, item == 0 && type != 2 ? num : 0, 0));
                },
                ["/hero/frush"] = q =>
                {
                    if (S(q, "buy") == "1") { s.Spend(ref s.Diamond, 100, "钻石"); NewRecruits(); }
                    // Due a second early: the client's whole-second countdown, ticked once at its start, reaches 0 then.
                    else if (s.RecruitNext <= s.Now + 1 || s.Recruits.Count == 0) { NewRecruits(); s.RecruitNext = s.Now + 3600; }
                    return Json.O("list", s.Recruits.Select(r => Json.O("id", r.Id.ToString(), "hero_id", r.HeroId, "lv", r.Lv, "hero_quality", r.Quality,
                        "sell_price", r.Sell, "temple_price", r.Temple, "selled", r.Sold)), "nexttime", Left(s.RecruitNext));
                },
                ["/hero/herobuy"] = q =>
                {
                    var r = s.Recruits.FirstOrDefault(x => x.Id == I(q, "id")) ?? throw new Fail("英雄不存在");
                    if (r.Sold == 1) throw new Fail("该英雄已被招募");
                    s.Spend(ref s.Credit, r.Sell + r.Temple, "魂");
                    r.Sold = 1;
                    return Json.O("activeitem", Json.O("hero", new[] { s.HeroJson(s.NewHero(r.HeroId, r.Quality, r.Lv)) }));
                },
                ["/hero/killAll"] = q =>
                {
                    int stage = I(q, "id"), n = q.ContainsKey("num") ? I(q, "num") : 1;
                    if (stage < 1001 || stage > s.MaxLabel || !c.Has("normal_copy_config", stage)) throw new Fail("关卡未开启");
                    if (n < 1 || s.KillCard < n) throw new Fail("扫荡券不足");
                    s.KillCard -= n;
                    int frag = c.Int("normal_copy_config", stage, "reward_item"), num = n * c.Int("normal_copy_config", stage, "number", 1);
                    if (frag != 0) s.AddPatch(frag, num);
                    return Json.O("activeitem", Json.O("patch", Json.O("id", frag, "num", frag != 0 ? num : 0)));
                },
                ["/hero/heroqual"] = q =>
                {
                    var h = s.HeroOf(S(q, "id"));
                    string key = h.Id + "," + h.Phase;
                    int next = c.Int("object_upgrade_config", key, "next_phase"), frag = c.Int("object_upgrade_config", key, "need_item1_id"), need = c.Int("object_upgrade_config", key, "item1_num");
                    if (next == 0) throw new Fail("已达到最高品阶");
                    if (s.Patch.GetValueOrDefault(frag) < need) throw new Fail("碎片不足");
                    s.AddPatch(frag, -need);
                    h.Phase = next; s.HeroChanged.Add(h);
                    return Json.O("hero", Json.O("quality", h.Phase), "num", s.Patch[frag], "glamour", s.Glamour);
                },
                ["/hero/heroLv"] = q =>
                {
                    var h = s.HeroOf(S(q, "id"));
                    if (h.Lv >= s.Level) throw new Fail("英雄等级不能超过玩家等级");
                    s.Spend(ref s.Gold, c.Int("object_base_config", h.Lv, "hero_exp_money", 100), "金币");
                    h.Lv++; s.HeroChanged.Add(h);
                    return Json.O("hero", s.HeroJson(h));
                },
                ["/hero/heroresolve"] = q =>
                {
                    var kill = new List<string>();
                    foreach (var u in S(q, "id").Split(',', StringSplitOptions.RemoveEmptyEntries))
                    {
                        var h = s.Heroes.FirstOrDefault(x => x.Uuid == u);
                        if (h == null || s.Teams.Any(t => t.Contains(h))) continue;
                        s.Heroes.Remove(h); kill.Add(u);
                        s.Credit += c.Int("object_upgrade_config", h.Id + "," + h.Phase, "resolve", 5);
                    }
                    if (kill.Count == 0) throw new Fail("没有可分解的英雄");
                    return Json.O("kill", string.Join(",", kill));
                },
                ["/fight/init"] = q => Json.O("intimacy", s.Teams.TakeWhile(t => t.Count > 0)
                    .Select(t => (JsonData)string.Join(",", t.Select(h => h.Intimacy.ToString(CultureInfo.InvariantCulture))))),
                ["/fight/savefz"] = q =>
                {
                    int point = I(q, "point");
                    var teams = S(q, "zl").Split(';');
                    if (point < 1 || point > 4 || teams.Length != 4) throw new Fail("阵容数据错误");
                    var parsed = teams.Select(t => t.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(s.HeroOf).ToList()).ToArray();
                    if (parsed.Any(t => t.Count > 12 || t.Distinct().Count() != t.Count)) throw new Fail("阵容数据错误");
                    for (int i = 0; i < 4; i++) s.Teams[i] = parsed[i];
                    s.Point = point;
                    return Empty;
                },
                ["/character/buygold"] = q =>
                {
                    int gold = I(q, "gold");
                    s.Spend(ref s.Diamond, gold > 0 ? (gold + 199) / 200 : 50, "钻石");
                    s.Gold += gold > 0 ? gold : 10000;
                    return Empty;
                },
                ["/character/name"] = q =>
                {
                    string name = S(q, "str").Trim();
                    if (name.Length == 0 || name.Length > 12) throw new Fail("名字长度不合法");
                    if (s.Players.Any(p => p.Name == name && p != s.Me)) throw new Fail("名字已被使用");
                    if (s.FreeNameUsed) s.Spend(ref s.Diamond, 200, "钻石");
                    s.FreeNameUsed = true; s.Me.Name = name;
                    return Empty;
                },
                ["/character/guest"] = q =>
                {
                    if (S(q, "str").Length > 150) throw new Fail("签名太长");
                    s.Me.Guest = S(q, "str");
                    return Empty;
                },
                ["/character/icon"] = q =>
                {
                    if (!S(q, "i").StartsWith("T100")) throw new Fail("头像不存在");
                    s.Me.Icon = S(q, "i");
                    return Empty;
                },
                ["/character/savelabel"] = q =>
                {
                    int l = I(q, "l");
                    if (l < 1001 || l > s.MaxLabel) throw new Fail("关卡未开启");
                    s.Label = l;
                    return Empty;
                },
                ["/character/buycard"] = q =>
                {
                    int n = I(q, "num");
                    if (n < 1 || n > 2000) throw new Fail("数量错误");
                    s.Spend(ref s.Diamond, n * 5, "钻石");
                    s.KillCard += n;
                    return Empty;
                },
                ["/skill/save"] = q =>
                {
                    int id = I(q, "id");
                    if (id < 1 || id > 4) throw new Fail("技能不存在");
                    if (s.Level < c.Int("skill_cd", id, "open_lvl", 1)) throw new Fail("等级不足");
                    if (s.SkillEnd[id] > s.Now) throw new Fail("技能冷却中");
                    s.SkillEnd[id] = s.Now + c.Int("skill_cd", id, "skill_cd", 60);
                    return Empty;
                },
                ["/skill/frush"] = q =>
                {
                    int id = I(q, "id");
                    if (id < 1 || id > 4) throw new Fail("技能不存在");
                    long left = Left(s.SkillEnd[id]);
                    if (left == 0) throw new Fail("技能已冷却完毕");
                    s.Spend(ref s.Diamond, (left + 59) / 60, "钻石");
                    s.SkillEnd[id] = 0;
                    return Empty;
                },
                ["/chest/shop"] = q => Json.O("chest", new[] { 108, 109, 110 }.Select(id => Json.O("id", id, "diamond", 100 * c.Int("chest_copy_config", id, "chest_lvl", 1)))),
                ["/chest/main"] = q => Json.O("item", Json.O("chest", s.Chests.Select(ch => Json.O("id", ch.Id, "chest_id", ch.ChestId,
                        "time", ChestTime(ch), "diamond", (ChestTime(ch) + 599) / 600, "lock", ch.Started ? 0 : 1)),
                        "free", Json.O("time1", Left(s.Free[0]), "time2", Left(s.Free[1]))), "space", s.Space.Select(x => (JsonData)x)),
                ["/chest/unlock"] = q =>
                {
                    var ch = s.Chests.FirstOrDefault(x => x.Id == I(q, "id")) ?? throw new Fail("宝箱不存在");
                    if (ch.Started) throw new Fail("宝箱已在开启中");
                    if (s.Chests.Any(x => x.Started && x.End > s.Now)) throw new Fail("已有宝箱正在开启");
                    long t = ChestTime(ch);
                    ch.Started = true; ch.End = s.Now + t;
                    return Json.O("time", t);
                },
                ["/chest/unlockspace"] = q =>
                {
                    int id = I(q, "id");
                    if (id < 1 || id > 3 || s.Space[id - 1] == 0 || (id > 1 && s.Space[id - 2] == 1)) throw new Fail("无法解锁该格子");
                    s.Spend(ref s.Diamond, c.Int("chest_base_config", id, "diamond", 50 * id), "钻石");
                    s.Space[id - 1] = 0;
                    return Empty;
                },
                ["/chest/open"] = q =>
                {
                    var ch = s.Chests.FirstOrDefault(x => x.Id == I(q, "id")) ?? throw new Fail("宝箱不存在");
                    if (S(q, "type") == "1") s.Spend(ref s.Diamond, (ChestTime(ch) + 599) / 600, "钻石");
                    else if (!ch.Started || ch.End > s.Now) throw new Fail("宝箱尚未开启完成");
                    s.Chests.Remove(ch);
                    return Json.O("activeitem", s.OpenChest(ch.ChestId), "chest_id", ch.ChestId);
                },
                ["/chest/free"] = q =>
                {
                    int i = Array.FindIndex(s.Free, t => t <= s.Now);
                    if (i < 0) throw new Fail("暂无免费宝箱");
                    s.Free[i] = s.Now + 14400;
                    return Json.O("activeitem", s.OpenChest(101), "chest_id", 101, "free", Json.O("time1", Left(s.Free[0]), "time2", Left(s.Free[1])));
                },
                ["/chest/buy"] = q =>
                {
                    int id = I(q, "id");
                    if (id < 108 || id > 110) throw new Fail("宝箱不存在");
                    s.Spend(ref s.Diamond, 100 * c.Int("chest_copy_config", id, "chest_lvl", 1), "钻石");
                    return Json.O("activeitem", s.OpenChest(id), "chest_id", id);
                },
                ["/chest/likechest"] = q =>
                {
                    if (s.LikeChest) throw new Fail("已经领取过了");
                    s.LikeChest = true;
                    return Json.O("activeitem", s.OpenChest(102), "chest_id", 102);
                },
                ["/gift/change"] = q =>
                {
                    string code = S(q, "code").Trim().ToUpperInvariant();
                    if (!s.GiftCodes.TryGetValue(code, out var g)) throw new Fail("兑换码无效");
                    if (!s.GiftUsed.Add(code)) throw new Fail("兑换码已使用");
                    s.Give(int.Parse(g.item), g.num);
                    return Json.O("item_id", g.item, "num", g.num);
                },
                ["/love/tree"] = q => Json.O("water", s.Water, "tree", Tree(s.Spots)),
                ["/love/water"] = q =>
                {
                    s.Spend(ref s.Diamond, c.Int("watering_base_config", Math.Min(s.Water + 1, 20), "watering", 10), "钻石");
                    s.Water++;
                    foreach (var p in s.Spots) p.Ripe = s.Now;
                    return Empty;
                },
                ["/love/getitem"] = q =>
                {
                    int id = I(q, "id");
                    var p = s.Spots.FirstOrDefault(x => x.Fruit == id && x.Ripe <= s.Now) ?? throw new Fail("果实还未成熟");
                    s.Fruits[id] = s.Fruits.GetValueOrDefault(id) + p.Num;
                    p.Ripe = s.Now + c.Int("intimacy_base_config", id, "product", 60);
                    return Json.O("id", id, "num", s.Fruits[id]);
                },
                ["/love/treeitem"] = q => Json.O("item", s.Fruits.Where(kv => kv.Value > 0).Select(kv => Json.O("id", kv.Key, "num", kv.Value))),
                ["/love/eat"] = q =>
                {
                    int id = I(q, "id");
                    var h = s.HeroOf(S(q, "heroid"));
                    if (s.Fruits.GetValueOrDefault(id) < 1) throw new Fail("果实不足");
                    if (h.Intimacy >= 100) throw new Fail("亲密度已满");
                    s.Fruits[id]--;
                    h.Intimacy = Math.Min(100, h.Intimacy + c.Num("intimacy_base_config", id, "add_intimacy", 1));
                    s.HeroChanged.Add(h);
                    return Json.O("intimacy", h.Intimacy.ToString(CultureInfo.InvariantCulture));
                },
                ["/love/treeup"] = q =>
                {
                    if (!c.Has("object_tree_config", s.TreeLv + 1)) throw new Fail("神树已达到最高等级");
                    s.Spend(ref s.Gold, c.Int("object_tree_config", s.TreeLv, "gold"), "金币");
                    s.TreeLv++;
                    var added = new List<Spot>();
                    if (s.Spots.Count < 8)
                    {
                        var fruits = c.Str("object_tree_config", s.TreeLv, "product_fruit", "121").Split(',');
                        var fresh = fruits.Select(int.Parse).Where(x => s.Spots.All(p => p.Fruit != x)).ToList();
                        int f = fresh.Count > 0 ? fresh[0] : int.Parse(fruits[s.Rng.Next(fruits.Length)]);
                        added.Add(new Spot { Point = s.Spots.Count + 1, Fruit = f, Ripe = s.Now + c.Int("intimacy_base_config", f, "product", 60) });
                        s.Spots.AddRange(added);
                    }
                    return Json.O("tree", Tree(added));
                },
                ["/house/init"] = q => Json.O("hourse", Json.O("time", Left(s.CharmEnd), "clean", s.Clean, "glamour", s.Glamour, "melike", s.Me.Likes, "tolike", s.Liked.Count)),
                ["/house/clean"] = q =>
                {
                    int id = I(q, "id");
                    if (!c.Has("cleaning_base_config", id)) throw new Fail("清洁道具不存在");
                    s.Spend(ref s.Gold, c.Int("cleaning_base_config", id, "cost_coin"), "金币");
                    try { s.Spend(ref s.Diamond, c.Int("cleaning_base_config", id, "cost_diamond"), "钻石"); }
                    catch (Fail) { s.Gold += c.Int("cleaning_base_config", id, "cost_coin"); throw; }
                    int add = c.Int("cleaning_base_config", id, "add_clean");
                    s.Clean = Math.Min(100, s.Clean + add);
                    s.CharmEnd = Math.Max(s.CharmEnd, s.Now) + c.Int("cleaning_base_config", id, "keep_time");
                    return Json.O("hourse", Json.O("time", Left(s.CharmEnd), "clean", add));
                },
                ["/house/like"] = q =>
                {
                    var m = MemberOf(q, "id");
                    if (m == s.Me) throw new Fail("不能给自己点赞");
                    if (!s.Liked.Add(m.Id)) return Json.O("is_like", 1);
                    m.Likes++;
                    return Json.O("is_like", 0);
                },
                ["/house/shop"] = q => Json.O("house", s.Houses.Select(h => (JsonData)h)),
                ["/house/buy"] = q =>
                {
                    int id = I(q, "id");
                    if (!c.Has("home_date_config", id) || c.Int("home_date_config", id, "form") == 0) throw new Fail("家园不存在");
                    if (s.Houses.Contains(id)) throw new Fail("已经拥有该家园");
                    s.Spend(ref s.Diamond, c.Int("home_date_config", id, "sell_diamond"), "钻石");
                    s.Houses.Add(id);
                    return Empty;
                },
                ["/house/change"] = q =>
                {
                    int id = I(q, "id");
                    if (!s.Houses.Contains(id)) throw new Fail("尚未拥有该家园");
                    s.Me.House = id;
                    return Json.O("glamour", s.Glamour, "house", id);
                },
                ["/rank/hp"] = q => Rank(m => m.Hp),
                ["/rank/glamour"] = q => Rank(m => m.Glamour),
                ["/achieve/init"] = q => Json.O("achieve", s.Claimed.Select(id => Json.O("id", id)), "hp", s.LoginDays, "chest", s.ChestsOpened,
                    "level", s.Offers.Where(kv => kv.Value.Success == 1).Select(kv => (JsonData)kv.Key)),
                ["/achieve/open"] = q =>
                {
                    int id = I(q, "id"), p = c.Int("achievement_base_config", id, "parameter"), type = c.Int("achievement_base_config", id, "type");
                    if (!c.Has("achievement_base_config", id)) throw new Fail("成就不存在");
                    if (s.Claimed.Contains(id)) throw new Fail("奖励已领取");
                    bool done = type switch
                    {
                        1 => s.Heroes.Count >= p, >= 2 and <= 5 => s.Heroes.Count(h => State.PhaseType(h.Phase) >= type - 1) >= p,
                        6 => s.Level >= p, 7 => s.MaxLabel - 1001 >= p, 9 => s.Offers.GetValueOrDefault(2000 + p)?.Success == 1,
                        10 => s.ChestsOpened >= p, 11 => s.LoginDays >= p, _ => true
                    };
                    if (!done) throw new Fail("成就尚未达成");
                    s.Claimed.Add(id);
                    int num = c.Int("achievement_base_config", id, "num");
                    string reward = c.Str("achievement_base_config", id, "reward"), icon = c.Str("achievement_base_config", id, "icon");
                    switch (c.Int("achievement_base_config", id, "pic_dis", 1))
                    {
                        case 2: var hp = reward.Split(','); for (int i = 0; i < num; i++) s.NewHero(int.Parse(hp[0]), hp.Length > 1 ? int.Parse(hp[1]) : 1); break;
                        case 3: s.Give(int.Parse(icon), num); break;
                        default: s.Give(icon.Contains("diamond") ? 2 : 3, num); break;
                    }
                    return Empty;
                },
                ["/newhand/save"] = q =>
                {
                    if (!s.Newhand.Split(',').Contains(S(q, "str"))) s.Newhand = s.Newhand.Length == 0 ? S(q, "str") : s.Newhand + "," + S(q, "str");
                    return Empty;
                },
                ["/guild/lists"] = q => Json.O("guild", s.Families.Values.Where(f => f.Name.Contains(S(q, "k"))).Select(f => Json.O("id", f.Id.ToString(),
                    "glamour", Members(f.Id).Sum(m => m.Glamour), "name", f.Name, "icon", f.Icon, "num", Members(f.Id).Count()))),
                ["/guild/create"] = q =>
                {
                    string name = S(q, "name").Trim();
                    if (s.Me.Family != 0) throw new Fail("你已经有家族了");
                    if (name.Length == 0) throw new Fail("请输入家族名字");
                    if (s.Families.Values.Any(f => f.Name == name)) throw new Fail("家族名字已存在");
                    s.Spend(ref s.Diamond, 500, "钻石");
                    var fam = new Family { Id = s.Families.Keys.Max() + 1, Name = name, Icon = I(q, "icon"), Notice = S(q, "ano"), Type = I(q, "type"), Need = I(q, "glamour") };
                    s.Families[fam.Id] = fam;
                    s.Me.Family = fam.Id; s.Me.Job = 1002;
                    return Json.O("guild", fam.Id);
                },
                ["/guild/add"] = q =>
                {
                    var fam = s.Families.GetValueOrDefault(I(q, "id")) ?? throw new Fail("家族不存在");
                    if (s.Me.Family != 0) throw new Fail("你已经有家族了");
                    if (fam.Type == 2 && s.Glamour < fam.Need) throw new Fail("魅力值不足");
                    if (Members(fam.Id).Count() >= 30) throw new Fail("家族人数已满");
                    s.Me.Family = fam.Id; s.Me.Job = 1000;
                    return Json.O("guild", fam.Id);
                },
                ["/guild/addtitle"] = q =>
                {
                    var m = MemberOf(q, "id");
                    if (s.Me.Job != 1002 || m.Family != s.Me.Family || m == s.Me) throw new Fail("没有权限");
                    if (m.Job == 1001) { m.Job = 1002; s.Me.Job = 1000; } else m.Job = 1001;   // a hand-over leaves the old leader a plain member, as the client takes it
                    return Json.O("title_id", m.Job);
                },
                ["/guild/deltitle"] = q =>
                {
                    var m = MemberOf(q, "id");
                    if (s.Me.Job != 1002 || m.Family != s.Me.Family || m.Job != 1001) throw new Fail("没有权限");
                    m.Job = 1000;
                    return Empty;
                },
                ["/guild/Del"] = q =>
                {
                    var m = MemberOf(q, "id");
                    if (s.Me.Job < 1001 || m.Family != s.Me.Family || m.Job >= s.Me.Job) throw new Fail("没有权限");
                    m.Family = 0; m.Job = 1000;
                    return Empty;
                },
                ["/guild/playerinfo"] = q =>
                {
                    // The profile windows show "job" as it comes: the title's name.
                    var m = MemberOf(q, "pid");
                    var team = m == s.Me ? s.Teams[s.Point - 1] : m.Team;
                    var fam = s.Families.GetValueOrDefault(m.Family);
                    return Json.O("info", Json.O("head", m.Icon, "nickname", m.Name, "lv", m.Lv),
                        "player", Json.O("glamour", m.Glamour, "hp", m.Hp, "pid", m.Id, "zl", team.Select((h, i) => s.HeroJson(h, i + 1))),
                        "guild", Json.O("name", fam?.Name ?? "", "face", fam?.Icon ?? 0, "job", fam == null ? "" : new[] { "成员", "长老", "族长" }[m.Job - 1000]), "house", Json.O("like", m.Likes, "house_id", m.House));
                },
                ["/guild/edit"] = q =>
                {
                    var fam = MyFamily();
                    if (s.Me.Job < 1001) throw new Fail("没有权限");
                    fam.Icon = I(q, "icon"); fam.Notice = S(q, "ano"); fam.Type = I(q, "type"); fam.Need = I(q, "glamour");
                    return Empty;
                },
                ["/guild/logout"] = q =>
                {
                    var fam = MyFamily();
                    if (s.Me.Job == 1002 && Members(fam.Id).Count() > 1) throw new Fail("族长不能退出家族");
                    s.Me.Family = 0; s.Me.Job = 1000;
                    if (!Members(fam.Id).Any()) s.Families.Remove(fam.Id);
                    return Empty;
                },
                ["/guild/guildInfo"] = q => { var f = MyFamily(); return Json.O("icon", f.Icon, "hglamour", f.Need, "ano", f.Notice, "type", f.Type, "area", f.Area); },
                ["/guild/init"] = q =>
                {
                    var f = MyFamily();
                    return Json.O("guild", Json.O("title", f.Name, "icon", f.Icon, "glamour", Members(f.Id).Sum(m => m.Glamour), "hglamour", f.Need,
                        "weekgive", f.WeekGive, "type", f.Type, "area", f.Area, "list", Members(f.Id).Select(m => Json.O("id", m.Id, "face", m.Icon,
                            "name", m.Name, "job", m.Job, "give", m.Give, "glamour", m.Glamour, "lv", m.Lv))));
                },
                ["/shop/frush"] = q =>
                {
                    if (S(q, "buy") == "1") { s.Spend(ref s.Diamond, c.Int("shop_refresh_cost_config", Math.Min(s.ShopRefreshes + 1, 10), "diamond_cost", 10), "钻石"); s.ShopRefreshes++; NewShop(); }
                    else if (s.ShopNext <= s.Now || s.Shop.Count == 0) { NewShop(); s.ShopNext = s.Now + 7200; }
                    return Json.O("list", s.Shop.Select(r => Json.O("id", r.Id.ToString(), "hero_id", r.Frag, "num", s.Patch.GetValueOrDefault(r.Frag), "temple_price", r.Stock)),
                        "nexttime", Left(s.ShopNext), "frushnum", Math.Min(s.ShopRefreshes + 1, 10));
                },
                ["/shop/patchbuy"] = q =>
                {
                    var r = s.Shop.FirstOrDefault(x => x.Id == I(q, "id")) ?? throw new Fail("商品不存在");
                    int n = I(q, "num"), max = c.Int("box_shop_config", r.Frag, "buying_time", 3);
                    if (n < 1 || n > r.Stock) throw new Fail("库存不足");
                    long cost = 0;
                    for (int i = 0; i < n; i++) cost += c.Int("box_shop_config", r.Frag, "sell_price", 100) * (long)Math.Pow(5, max - (r.Stock - i));
                    s.Spend(ref s.Gold, cost, "金币");
                    r.Stock -= n; s.AddPatch(r.Frag, n);
                    return Json.O("id", r.Id.ToString(), "num", s.Patch[r.Frag], "temple_price", r.Stock);
                },
                ["/active/lists"] = q => Json.O("list", new[] { (JsonData)3 }),
                ["/active/init"] = q => Json.O("day", seven.Select((d, i) => Json.O("item_id", d.item, "num", d.num, "lq", i < s.SevenClaimed ? 1 : 0)),
                    "lq", s.SevenDate == Today().ToString("d") ? 1 : 0),
                ["/active/open"] = q =>
                {
                    if (s.SevenDate == Today().ToString("d")) throw new Fail("今日奖励已领取");
                    if (s.SevenClaimed >= seven.Length) throw new Fail("奖励已全部领取");
                    var d = seven[s.SevenClaimed++];
                    s.Give(int.Parse(d.item), d.num);
                    s.SevenDate = Today().ToString("d");
                    return Json.O("item_id", d.item, "num", d.num);
                },
            };
        }
    }
}
