using System.Collections.Generic;
using LitJson;
using Utils;

namespace HeroData
{
    /// <summary>
    /// The player's heroes and the four teams (0..3, one of them current). A team holds up to 12
    /// heroes in slot order; slot i opens at player level TEAM_LV_LIMIT[i]. HeroFightData is the
    /// current team's fight data, kept as one object that the battle reads.
    /// </summary>
    public class HeroDataMgr : IGameData
    {
        public const int TEAM_COUNT = 4;
        public static int[] TEAM_LV_LIMIT = { 1, 1, 1, 5, 10, 15, 20, 25, 30, 35, 40, 45 };

        public List<HeroCell> AllHeros = new List<HeroCell>();
        public RoleData HeroFightData = new RoleData();
        public int HeroTeamIndex { get; set; }

        private List<HeroCell>[] _teams = new List<HeroCell>[TEAM_COUNT];

        public HeroDataMgr()
        {
            for (int i = 0; i < TEAM_COUNT; i++)
            {
                _teams[i] = new List<HeroCell>();
            }
        }

        /// <summary>
        /// /main/init "zl": {hero: every hero as {uuid, dicid, lv, phas, intimacy}, team: the four
        /// teams as arrays of uuids in slot order}.
        /// </summary>
        public void ReceiveFormationInfo(JsonData zl)
        {
            AllHeros.Clear();
            for (int t = 0; t < TEAM_COUNT; t++)
            {
                _teams[t].Clear();
            }
            JsonData heroes = zl["hero"];
            for (int i = 0; i < heroes.Count; i++)
            {
                AllHeros.Add(HeroCell.FromJson(heroes[i]));
            }
            JsonData teams = zl["team"];
            for (int t = 0; t < TEAM_COUNT && t < teams.Count; t++)
            {
                for (int i = 0; i < teams[t].Count; i++)
                {
                    HeroCell cell = GetHeroCellByUUID(teams[t][i].ToString());
                    if (cell != null && !cell.InFormation(t))
                    {
                        _teams[t].Add(cell);
                        cell.ExsitFormation.Add(t);
                    }
                }
            }
            UpdateFightData();
        }

        /// <summary>Uploads the teams and the current team index (/fight/savefz).</summary>
        public void SaveData()
        {
            UtilTools.UploadHeroFormation();
        }

        /// <summary>The /fight/savefz "zl" value: each team's uuids in slot order joined by ",", the four teams by ";".</summary>
        public string GetFormationString()
        {
            string[] teams = new string[TEAM_COUNT];
            for (int t = 0; t < TEAM_COUNT; t++)
            {
                teams[t] = string.Join(",", _teams[t].ConvertAll(c => c.uuid).ToArray());
            }
            return string.Join(";", teams);
        }

        public void SetTeamIndex(int index)
        {
            HeroTeamIndex = index;
            UpdateFightData();
        }

        public List<HeroCell> GetCurrentTeam()
        {
            return GetHeroTeamByIndex(HeroTeamIndex);
        }

        public List<HeroCell> GetHeroTeamByIndex(int index)
        {
            return _teams[index];
        }

        public HeroCell GetHeroCellByUUID(string uuid)
        {
            return AllHeros.Find(c => c.uuid == uuid);
        }

        /// <summary>A hero of that kind in the current team (it gives its support skill).</summary>
        public HeroCell FindSupportHero(int heroId)
        {
            return GetCurrentTeam().Find(c => c.heroID == heroId);
        }

        public void AddHero(HeroCell cell)
        {
            AllHeros.Add(cell);
        }

        /// <summary>
        /// team -1: the hero leaves the player (out of every team too). team -2 = the current team, or
        /// a team index: the hero leaves that team, refused (false) when it is the team's last hero.
        /// </summary>
        public bool RemoveHero(HeroCell cell, int team = -1)
        {
            if (team == -1)
            {
                foreach (int t in cell.ExsitFormation)
                {
                    _teams[t].Remove(cell);
                }
                cell.ExsitFormation.Clear();
                bool removed = AllHeros.Remove(cell);
                UpdateFightData();
                return removed;
            }
            if (team == -2)
            {
                team = HeroTeamIndex;
            }
            if (!_teams[team].Contains(cell) || _teams[team].Count <= 1)
            {
                return false;
            }
            _teams[team].Remove(cell);
            cell.ExsitFormation.Remove(team);
            UpdateFightData();
            return true;
        }

        /// <summary>
        /// Puts a hero into the current team at a slot: the slot's hero leaves the team, and a slot past
        /// the last hero adds it at the end.
        /// </summary>
        public void SetTeamHero(int slot, HeroCell cell)
        {
            List<HeroCell> team = _teams[HeroTeamIndex];
            if (cell == null || team.Contains(cell))
            {
                return;
            }
            if (slot >= 0 && slot < team.Count)
            {
                team[slot].ExsitFormation.Remove(HeroTeamIndex);
                team[slot] = cell;
            }
            else
            {
                team.Add(cell);
            }
            cell.ExsitFormation.Add(HeroTeamIndex);
            UpdateFightData();
        }

        /// <summary>
        /// Breaks down a hero that stands in no team (/hero/heroresolve); false for a team hero. It
        /// leaves the data, and the hero panel, once the server agrees.
        /// </summary>
        public bool ResolveHero(HeroCell cell)
        {
            if (cell.ExsitFormation.Count != 0)
            {
                return false;
            }
            Dictionary<string, string> req = new Dictionary<string, string>();
            req.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
            req.Add("id", cell.uuid);
            HttpHelper.GetMgr().SendRequest(req, "/hero/heroresolve", (JsonData data) =>
            {
                if (HttpUtil.IsBackSucc(data))
                {
                    RemoveHero(cell);
                    UI.Controller.UIManager.GetControler<HeroMainWinController>().RequestUpdate();
                }
            });
            return true;
        }

        /// <summary>Bench heroes (in no team) by phase type; types 0..4 are always present.</summary>
        public Dictionary<int, List<string>> GetUUIDListByPhase()
        {
            Dictionary<int, List<string>> dict = new Dictionary<int, List<string>>();
            for (int i = 0; i <= 4; i++)
            {
                dict[i] = new List<string>();
            }
            foreach (HeroCell cell in AllHeros)
            {
                if (cell.ExsitFormation.Count == 0)
                {
                    dict[UtilTools.GetPhaseType(cell.phase)].Add(cell.uuid);
                }
            }
            return dict;
        }

        public int GetAllHeroCount()
        {
            return AllHeros.Count;
        }

        public int GetHeroCount(int heroId)
        {
            return AllHeros.FindAll(c => c.heroID == heroId).Count;
        }

        public int GetHeroCount(HeroCell cell)
        {
            return GetHeroCount(cell.heroID);
        }

        /// <summary>Heroes whose phase type is at least type.</summary>
        public int GetPhaseTypeCount(int type)
        {
            return AllHeros.FindAll(c => UtilTools.GetPhaseType(c.phase) >= type).Count;
        }

        /// <summary>The charm all heroes give (object_upgrade_config charm of each hero's phase).</summary>
        public int GetTotalCharm()
        {
            int total = 0;
            foreach (HeroCell cell in AllHeros)
            {
                total += cell.GetCharm();
            }
            return total;
        }

        /// <summary>
        /// Rebuilds HeroFightData from the current team: fight (and full hp) is the sum of the heroes'
        /// fight values; model, attack time and damage kind come from the first hero; each hero brings
        /// the skills its phase type has opened (skill i from type i+1). The player's fight value follows.
        /// </summary>
        public void UpdateFightData()
        {
            List<HeroCell> team = GetCurrentTeam();
            RoleData data = HeroFightData;
            data.CleanSkill();
            data.Fight = 0;
            foreach (HeroCell cell in team)
            {
                data.Fight += cell.GetHeroFight();
                List<ObjectSkillConfigItem> skills = cell.GetSkillDicts();
                for (int i = 0; i < skills.Count && i < UtilTools.GetPhaseType(cell.phase); i++)
                {
                    data.AddSkillItem(skills[i]);
                }
            }
            data.HP = data.Fight;
            if (team.Count > 0 && team[0].Config != null)
            {
                data.DicID = team[0].heroID;
                data.UUID = team[0].uuid;
                data.Hurt_Prop = team[0].Config.hero_prop;
                data.AttackInterval = team[0].Config.atk_time > 0 ? team[0].Config.atk_time : 1f;
                data.AttackSpeed = team[0].Config.attack_speed > 0 ? team[0].Config.attack_speed : 1f;
            }
            if (GameDataMgr.PLAYER_DATA != null)
            {
                data.Level = GameDataMgr.PLAYER_DATA.Level;
                GameDataMgr.PLAYER_DATA.PlayerFightVal = (ulong)data.Fight;
            }
            data.SaveData();
        }

        public void ClearData()
        {
            AllHeros.Clear();
            for (int i = 0; i < TEAM_COUNT; i++)
            {
                _teams[i].Clear();
            }
            HeroTeamIndex = 0;
        }
    }
}
