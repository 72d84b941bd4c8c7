using System;
using System.Collections.Generic;
using LitJson;
using Utils;

namespace HeroData
{
    /// <summary>
    /// One hero: its config row (object_data_config, key heroID), its phase row (object_upgrade_config,
    /// key "heroID,phase"), level, intimacy (0..100, 50 neutral) and the teams (0..3) it stands in.
    /// </summary>
    public class HeroCell
    {
        /// <summary>Heroes whose phase type reaches this get the glow effect.</summary>
        public static int HeroEffLimit = 3;
        /// <summary>Animations a hero plays at random while idling at home: stand and cheer.</summary>
        public static int[] HeroAnimationList = { player.Model.IDLE, 701 };

        public string uuid;
        public int heroID;
        public int Lv;
        public int phase { get; set; }
        public float Intimacty { get; private set; }
        public List<int> ExsitFormation = new List<int>();
        public ObjectDataConfigItem Config { get; private set; }
        public ObjectUpgradeConfigItem UpgradeCfg { get; private set; }

        public HeroCell(string uuid, int heroID, int lv, int phase, float intimacy = 50f)
        {
            this.uuid = uuid;
            this.heroID = heroID;
            Lv = lv;
            this.phase = phase;
            Intimacty = intimacy;
            Config = Singleton<ConfigDataMgr>.getInstance().ObjectDataCfg.GetDataByKey(heroID);
            updateHeroCell();
        }

        /// <summary>A hero as a reply sends it: {uuid, dicid, lv, phas, intimacy (50 when missing)}.</summary>
        public static HeroCell FromJson(JsonData item)
        {
            return new HeroCell(HttpUtil.GetString(item, "uuid"), HttpUtil.GetInt(item, "dicid"), HttpUtil.GetInt(item, "lv"),
                HttpUtil.GetInt(item, "phas"), item.Keys.Contains("intimacy") ? HttpUtil.GetFloat(item, "intimacy") : 50f);
        }

        public static string GetHeroName(string heroId)
        {
            ObjectDataConfigItem cfg = Singleton<ConfigDataMgr>.getInstance().ObjectDataCfg.GetDataByKey(heroId);
            return cfg != null ? cfg.name : string.Empty;
        }

        /// <summary>Reloads the phase row after the phase changed.</summary>
        public void updateHeroCell()
        {
            UpgradeCfg = Singleton<ConfigDataMgr>.getInstance().ObjectUpgradeCfg.GetDataByKey(heroID + "," + phase);
        }

        public bool InFormation(int team)
        {
            return ExsitFormation.Contains(team);
        }

        public void SetIntimacty(float value)
        {
            Intimacty = value;
            if (GameDataMgr.HERO_DATA_MGR != null && ExsitFormation.Count > 0)
            {
                GameDataMgr.HERO_DATA_MGR.UpdateFightData();
            }
        }

        /// <summary>The fight bonus of the intimacy stage reached (intimacy_date_config fight of the highest progress &lt;= intimacy).</summary>
        private float IntimactyBonus()
        {
            IntimacyDateConfigItem reached = null;
            foreach (IntimacyDateConfigItem d in Singleton<ConfigDataMgr>.getInstance().IntimacyDateConfig.GetAllData().Values)
            {
                if (d.progress <= Intimacty && (reached == null || d.progress > reached.progress))
                {
                    reached = d;
                }
            }
            return reached != null ? reached.fight : 0f;
        }

        /// <summary>1 above the neutral intimacy of 50 (arrow up), -1 below it, 0 at it.</summary>
        public int GetIntimactyType()
        {
            return Intimacty > 50f ? 1 : (Intimacty < 50f ? -1 : 0);
        }

        public string GetIntimactyColor()
        {
            int type = GetIntimactyType();
            return type > 0 ? "[69ff1f]" : (type < 0 ? "[ff4a4a]" : string.Empty);
        }

        /// <summary>
        /// Fight value: the phase row's hp, grown by hp_grow times hp for each level above 1, raised by
        /// the intimacy bonus (0.05 = +5%).
        /// </summary>
        public int GetHeroFight()
        {
            if (UpgradeCfg == null)
            {
                return 0;
            }
            return (int)(UpgradeCfg.hp * (1f + UpgradeCfg.hp_grow * (Lv - 1)) * (1f + IntimactyBonus()));
        }

        /// <summary>Gold for the next level: object_base_config hero_exp_money of the current level.</summary>
        public int GetObjectUpgradeMoney()
        {
            ObjectBaseConfigItem info = UtilTools.GetObjectUpgradeInfo(Lv);
            int money;
            return info != null && int.TryParse(info.hero_exp_money, out money) ? money : 0;
        }

        public int GetResolveCount()
        {
            return UpgradeCfg != null ? UpgradeCfg.resolve : 0;
        }

        public int GetUpPhasePieceID()
        {
            return UpgradeCfg != null ? UpgradeCfg.need_item1_id : 0;
        }

        public int GetUpPhasePieceNum()
        {
            return UpgradeCfg != null ? UpgradeCfg.item1_num : 0;
        }

        public int GetCharm()
        {
            return UpgradeCfg != null ? UpgradeCfg.charm : 0;
        }

        /// <summary>The hero's skills (skill_1..4 of its config row) that exist in object_skill_config.</summary>
        public List<ObjectSkillConfigItem> GetSkillDicts()
        {
            List<ObjectSkillConfigItem> list = new List<ObjectSkillConfigItem>();
            if (Config == null)
            {
                return list;
            }
            foreach (int id in new int[] { Config.skill_1, Config.skill_2, Config.skill_3, Config.skill_4 })
            {
                ObjectSkillConfigItem item = id != 0 ? Singleton<ConfigDataMgr>.getInstance().ObjectSkillCfg.GetDataByKey(id) : null;
                if (item != null)
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Needs the gold of the next level (a shortfall opens PointGoldWin) and asks /hero/heroLv; on
        /// "0" the level rises by one, the hero panel is redrawn and done runs (the reply's player
        /// totals carry the gold left).
        /// </summary>
        public void LevelUp(Action done)
        {
            int money = GetObjectUpgradeMoney();
            if (!GameDataMgr.PLAYER_DATA.UseGold((ulong)money))
            {
                return;
            }
            Dictionary<string, string> req = new Dictionary<string, string>();
            req.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
            req.Add("id", uuid);
            HttpHelper.GetMgr().SendRequest(req, "/hero/heroLv", (JsonData data) =>
            {
                if (!HttpUtil.IsBackSucc(data))
                {
                    return;
                }
                Lv++;
                GameDataMgr.HERO_DATA_MGR.UpdateFightData();
                UI.Controller.UIManager.GetControler<HeroMainWinController>().RequestUpdate();
                if (done != null)
                {
                    done();
                }
            });
        }
    }
}
