/*
 * Decides whether the achievement red dot should show. AskAchievementData posts the player id to
 * /achieve/init, and IsShowAchieventRed handles the reply: it collects the achievement ids the
 * reply lists and keys the reply's level values. It then walks the achievement config and turns
 * the dot on at the first label 1 or 2 entry whose threshold is met and whose id the reply does
 * not list. GetCountWithType supplies the current count for each type, and showType sets the dot
 * on the main window or the home hall window according to the static isHall.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;
using UI.Controller;
using UI;

namespace Assets.Scripts.UI.Achievement
{
    class AchieveHallRed
    {

        /// <summary>
        /// Shared by every call: true targets MainWinController's dot, false
        /// HomeHallWinController's. showType reads it when the reply handler runs, so it must be
        /// set before the reply arrives.
        /// </summary>
        public static bool isHall = true;

        public static void AskAchievementData()
        {
            Dictionary<string, string> _sendDict = new Dictionary<string, string>();
            _sendDict.Add("cid", GameDataMgr.PLAYER_DATA.PlayerId);
            // The reply is handled later by IsShowAchieventRed; the dot does not change until
            // then.
            HttpHelper.GetMgr().SendRequest(_sendDict, "/achieve/init", IsShowAchieventRed);
        }

        public static void IsShowAchieventRed(JsonData data)
        {
            // Keys are ids from the reply's achieve array; Dictionary.Add throws if the array
            // repeats an id.
            Dictionary<int, int> receiveList = new Dictionary<int, int>();
            Dictionary<int, int> tempLevelMap = new Dictionary<int, int>();
            if (data == null)
            {
                Debug.LogError("achievement 528 get null json");

                return;
            }
            // A code other than "0" only skips collecting ids; the level parsing and config walk
            // below still run with an empty receiveList and still read data["data"].
            if (data["code"].Equals("0"))
            {
                if (data["data"].Keys.Contains("achieve"))
                {
                    // Each achieve element must carry an id field whose text parses as an int.
                    for (int i = 0; i < data["data"]["achieve"].Count; i++)
                    {
                        int achieveId = int.Parse(data["data"]["achieve"][i]["id"].ToString());
                        receiveList.Add(achieveId, achieveId);
                    }
                }
            }
            if (data["data"].Keys.Contains("level"))
            {
                int tempInt = 0;
                int tempKey = 0;
                for (int i = 0; i < data["data"]["level"].Count; i++)
                {
                    tempInt = int.Parse(data["data"]["level"][i].ToString());
                    // Level values are keyed by value minus 2000: a reply level of 2005 is stored
                    // under key 5, which type 9 entries match against their parameter.
                    tempKey = tempInt - 2000;
                    tempLevelMap.Add(tempKey, tempInt);
                }
            }
            bool isRed = false;
            int id, type, parameter, label;
            // The first qualifying entry in the config dictionary's enumeration order ends the
            // method, so later entries are not checked once one matches.
            Dictionary<string, AchievementBaseConfigItem> tempConfigData = Utils.Singleton<ConfigDataMgr>.getInstance().AchievementBaseCfg.GetAllData();
            foreach (KeyValuePair<string, AchievementBaseConfigItem> entry in tempConfigData)
            {
                string key = entry.Key;
                AchievementBaseConfigItem val = entry.Value;
                id = int.Parse(key);
                label = val.label;
                type = val.type;
                parameter = val.parameter;
                // Label 1 entries mostly qualify when the count reaches the parameter; entries
                // with other labels, or label 3, are passed over.
                if (label == 1)
                {
                    if (type == 1)
                    {
                        // Example: parameter 10 with GetCountWithType(1) returning 12 gives 10 <=
                        // 12; if the id is not in receiveList the dot turns on and the method
                        // returns.
                        if (parameter <= GetCountWithType(1) && !receiveList.ContainsKey(id))
                        {
                            showType(isHall, true); //大厅小红点
                            isRed = true;
                            return;
                           
                        }
                    }
                    else if (type == 2)
                    {
                        if (parameter <= GetCountWithType(2) && !receiveList.ContainsKey(id))
                        {
                            showType(isHall, true); //大厅小红点
                            isRed = true;
                            return;
                          
                        }
                    }
                    else if (type == 3)
                    {
                        if (parameter <= GetCountWithType(3) && !receiveList.ContainsKey(id))
                        {
                            showType(isHall, true); //大厅小红点
                            isRed = true;
                            return;
                         
                        }
                    }
                    else if (type == 4)
                    {
                        if (parameter <= GetCountWithType(4) && !receiveList.ContainsKey(id))
                        {
                            showType(isHall, true); //大厅小红点
                            isRed = true;
                            return;
                           
                        }
                    }
                    else if (type == 5)
                    {
                        if (parameter <= GetCountWithType(5) && !receiveList.ContainsKey(id))
                        {
                            showType(isHall, true); //大厅小红点
                            isRed = true;
                            return;
                          
                        }
                    }
                    else if (type == 10)
                    {
                        // The reply JSON is passed to GetCountWithType here, so types 10 and 11
                        // read the chest and hp counts.
                        if (parameter <= GetCountWithType(10, data) && !receiveList.ContainsKey(id))
                        {
                            showType(isHall, true); //大厅小红点
                            isRed = true;
                            return;

                        }
                    }
                    else if (type == 11)
                    {
                        // Type 11 uses the opposite comparison: parameter 7 with an hp count of 3
                        // gives 7 >= 3 and turns the dot on, while parameter 2 does not.
                        if (parameter >= GetCountWithType(11, data) && !receiveList.ContainsKey(id))
                        {
                            showType(isHall, true); //大厅小红点
                            isRed = true;
                            return;

                        }
                    }
                }
                else if (label == 2)
                {
                    if (type == 6)
                    {
                        // Label 2 compares the count against the parameter; type 6 counts the
                        // player level.
                        if (GetCountWithType(6) >= parameter && !receiveList.ContainsKey(id))
                        {
                            showType(isHall, true); //大厅小红点
                            isRed = true;
                            return;
                          
                        }
                    }
                    else if (type == 7)
                    {
                        // Strictly greater here, on MaxLevel minus one: with MaxLevel 11 the count
                        // is 10, so parameter 9 qualifies and parameter 10 does not.
                        if (GetCountWithType(7) > parameter && !receiveList.ContainsKey(id))
                        {
                            showType(isHall, true); //大厅小红点
                            isRed = true;
                            return;
                           
                        }
                    }
                    else if (type == 8)
                    {
                        // Type 8 reads the fight value directly because GetCountWithType returns 0
                        // for type 8.
                        if (GameDataMgr.PLAYER_DATA.PlayerFightVal >= (ulong)parameter && !receiveList.ContainsKey(id))
                        {
                            showType(isHall, true); //大厅小红点
                            isRed = true;
                            return;

                        }
                    }
                    else if (type == 9)
                    {
                        // Matches when the reply's level list held this parameter plus 2000.
                        if (tempLevelMap.ContainsKey(parameter) && !receiveList.ContainsKey(id))
                        {
                            showType(isHall, true); //大厅小红点
                            isRed = true;
                            return;

                        }
                    }
                }
                else if (label == 3)
                {

                }
            }

            // Reached only when no entry qualified, so isRed is still false and this clears the
            // dot.
            showType(isHall, isRed); //大厅小红点
        }

        /// <summary>
        /// Returns the player's current count for a type: hero totals for 1 to 5, player level for
        /// 6, MaxLevel minus one for 7, and the reply's chest and hp fields for 10 and 11 when data
        /// is passed. Types 8, 9, unknown types, and 10 or 11 without data return 0.
        /// </summary>
        private static int GetCountWithType(int TypeNum, JsonData data = null)
        {
            int count = 0;
            switch (TypeNum)
            {
                case 1:
                    count = GameDataMgr.HERO_DATA_MGR.GetAllHeroCount();
                    break;
                case 2:
                    count = GameDataMgr.HERO_DATA_MGR.GetPhaseTypeCount(1);
                    break;
                case 3:
                    count = GameDataMgr.HERO_DATA_MGR.GetPhaseTypeCount(2);
                    break;
                case 4:
                    count = GameDataMgr.HERO_DATA_MGR.GetPhaseTypeCount(3);
                    break;
                case 5:
                    count = GameDataMgr.HERO_DATA_MGR.GetPhaseTypeCount(4);
                    break;
                case 6:
                    count = GameDataMgr.PLAYER_DATA.Level;
                    break;
                case 7:
                    count = GameDataMgr.PLAYER_DATA.MaxLevel - 1;
                    break;
                case 8:
                    break;
                case 9:

                    break;
                case 10:
                    if (data != null)
                    {
                        count = int.Parse(data["data"]["chest"].ToString());//金矿石数
                    }
                    break;
                case 11:
                    if (data != null)
                    {
                        count = int.Parse(data["data"]["hp"].ToString());//连续登陆天数
                    }
                    break;
                default :
                    break;
            }
            return count;
        }

        /// <summary>
        /// Does nothing when the chosen window's controller or its component is not present, so a
        /// reply arriving while that window is absent leaves no dot.
        /// </summary>
        private static void showType(bool isHall1 ,bool isBool = true)
        {
            if (isHall1)
            {
                MainWinController _controller = UIManager.GetControler<MainWinController>();
                if (_controller != null && _controller.monoComponent != null)
                {
                    if (isBool)
                    {
                        
                        _controller.monoComponent.achieveRed.SetActive(true);
                    }
                    else
                    {
                        
                        _controller.monoComponent.achieveRed.SetActive(false);
                    }
                }
            }
            else
            {
                HomeHallWinController _controller = UIManager.GetControler<HomeHallWinController>();
                if (_controller != null && _controller.monoComponent != null)
                {
                    if (isBool)
                    {
                        _controller.monoComponent.achieveRed.SetActive(true);
                    }
                    else
                    {
                        _controller.monoComponent.achieveRed.SetActive(false);
                    }
                }
             }
        }
    }
}
