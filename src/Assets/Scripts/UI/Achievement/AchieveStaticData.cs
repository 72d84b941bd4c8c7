/*
 * Sorts the achievement config into display lists for the first two labels, given a list of counts
 * and a map of reached levels. The constructor stores them and runs divisionId once. Its first
 * pass adds every entry whose threshold is met to list1 or list2, and through unSortReceive
 * records per type the highest post_id among them in map1 or map2. Its second pass turns each
 * type's recorded id into one next target, appended to the list with a progress string in the
 * matching unReceiveList. The get properties return the live lists and dictionaries.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

namespace Assets.Scripts.UI.Achievement
{
    class AchieveStaticData
    {
        /// <summary>
        /// Points at whichever of map1, map2 or map3 unSortReceive last selected.
        /// </summary>
        private Dictionary<int,int> tempMap;
        public List<int> list1 = new List<int>();
        public List<int> list2 = new List<int>();
        public List<int> list3 = new List<int>();
        /// <summary>
        /// Replaced by the constructor's list; GetCountWithType reads index 1 for type 10 and index
        /// 0 for type 11, so it needs at least two entries whenever the config holds label 1
        /// entries of those types.
        /// </summary>
        public List<int> tempList = new List<int>();

        /// <summary>
        /// Replaced by the constructor's map; type 9 entries count as met when it contains their
        /// parameter as a key.
        /// </summary>
        public Dictionary<int, int> levelMap = new Dictionary<int, int>();

        public Dictionary<int, string> unReceiveList1 = new Dictionary<int, string>();
        public Dictionary<int, string> unReceiveList2 = new Dictionary<int, string>();
        public Dictionary<int, string> unReceiveList3 = new Dictionary<int, string>();

        /// <summary>
        /// Per type, the id whose progress is shown next; divisionId clears and nulls these three
        /// maps when it finishes.
        /// </summary>
        public Dictionary<int, int> map1 = new Dictionary<int, int>();
        public Dictionary<int, int> map2 = new Dictionary<int, int>();
        public Dictionary<int, int> map3 = new Dictionary<int, int>();

        /// <summary>
        /// Keeps both arguments as passed and sorts immediately; the maps are nulled afterwards, so
        /// sorting cannot be rerun on this instance.
        /// </summary>
        public AchieveStaticData(List<int> tempList, Dictionary<int, int> tempLevelMap)
        {
            levelMap = tempLevelMap;
            this.tempList = tempList;
            divisionId();
        }


        private void divisionId()//分类
        {
            int id, type, parameter, label;
            Dictionary<string, AchievementBaseConfigItem> tempConfigData = Utils.Singleton<ConfigDataMgr>.getInstance().AchievementBaseCfg.GetAllData();
            foreach (KeyValuePair<string, AchievementBaseConfigItem> entry in tempConfigData)
            {
                string key = entry.Key;
                AchievementBaseConfigItem val = entry.Value;
                id = int.Parse(key);
                label = val.label;
                type = val.type;
                parameter = val.parameter;
                // Enumeration stops at the first id of 901201 or above in the config dictionary's
                // order, so entries after it are not sorted even if their ids are lower.
                if (id >= 901201)
                {
                    break;
                }
                
                if (label == 1)
                {
                    // Seeds the type with the first id seen; unSortReceive below may replace it
                    // with a larger post_id.
                    if (!map1.ContainsKey(type))
                    {
                        map1.Add(type, id);
                    }
                    if (type == 1)
                    {

                        // Example chain of type 1 with 6 heroes: ids 101 (parameter 1, post_id
                        // 102), 102 (parameter 5, post_id 103), 103 (parameter 10, post_id 0). 101
                        // and 102 are met and added, and map1[1] moves 101 to 102 to 103; 103 is
                        // not met, so the second pass adds 103 with progress 6/10.
                        if (parameter <= GetCountWithType(1))
                        {
                            list1.Add(id);
                            unSortReceive(label, type, id);
                        }
                    }
                    else if (type == 2)
                    {
                        if (parameter <= GetCountWithType(2))
                        {
                            list1.Add(id);
                            unSortReceive(label, type, id);
                        }
                    }
                    else if (type == 3)
                    {
                        if (parameter <= GetCountWithType(3))
                        {
                            list1.Add(id);
                            unSortReceive(label, type, id);
                        }
                    }
                    else if (type == 4)
                    {
                        if (parameter <= GetCountWithType(4))
                        {
                            list1.Add(id);
                            unSortReceive(label, type, id);
                        }
                    }
                    else if (type == 5)
                    {
                        if (parameter <= GetCountWithType(5))
                        {
                            list1.Add(id);
                            unSortReceive(label, type, id);
                        }
                    }
                    else if (type == 10)
                    {
                        
                        if (parameter <= GetCountWithType(10))
                        {

                            list1.Add(id);
                            unSortReceive(label, type, id);
                        }
                    }
                    else if (type == 11)
                    {

                        // Type 11 uses the opposite comparison, so it counts as met while the
                        // parameter is at least tempList[0].
                        if (parameter >= GetCountWithType(11))
                        {

                            list1.Add(id);
                            unSortReceive(label, type, id);
                        }
                    }
                }
                else if (label == 2)
                {
                    if (!map2.ContainsKey(type))
                    {
                        map2.Add(type, id);
                    }
                    
                    if (type == 6)
                    {
                        if (GetCountWithType(6) >= parameter)
                        {
                            list2.Add(id);
                            unSortReceive(label, type, id);
                        }
                    }
                    else if (type == 7)
                    {
                        // Unlike AchieveHallRed, type 7 here also counts as met on equality.
                        if (GetCountWithType(7) >= parameter)
                        {
                            list2.Add(id);
                            unSortReceive(label, type, id);
                        }
                    }
                    else if (type == 8)
                    {

                        // Type 8 reads the fight value directly because GetCountWithType returns 0
                        // for it.
                        if (GameDataMgr.PLAYER_DATA.PlayerFightVal >= (ulong)parameter)
                        {
                            list2.Add(id);
                            unSortReceive(label, type, id);
                        }
                    }
                    else if (type == 9)
                    {
                        // Type 9 is met when levelMap has the parameter as a key.
                        if (levelMap.ContainsKey(parameter))
                        {
                            list2.Add(id);
                            unSortReceive(label, type, id);
                        }
                    }
                }
                else if (label == 3)
                {

                }
            }

            AchievementBaseConfig tempData = Utils.Singleton<ConfigDataMgr>.getInstance().AchievementBaseCfg;

            int tempPostId, tempPara;
            bool isAdd = false;
            // For each type: if the recorded id is in list1 it was met, so its post_id becomes the
            // next target, with a progress string built from the recorded id's parameter.
            // Otherwise the recorded id itself is the unmet target. Either way one id and its
            // string are appended, except that a met id with post_id 0 adds nothing.
            foreach (KeyValuePair<int, int> entry in map1)
            {
                isAdd = false;
                for (int i = 0; i < list1.Count; i++)
                {
                    if (list1[i] == entry.Value)
                    {
                        isAdd = true;
                        tempPostId = tempData.GetDataByKey(entry.Value).post_id;
                        tempPara = tempData.GetDataByKey(entry.Value).parameter;
                        int type1 = GetCountWithType(tempData.GetDataByKey(entry.Value).type);
                        // Progress is the text GameText returns for achievement_jindu followed by
                        // current/required, e.g. 6 heroes against parameter 10 ends in 6/10.
                        string tempStr1 = GameText.GetStr("achievement_jindu") + type1 + "/" + tempPara;
                        if (tempPostId != 0)
                        {
                            // Dictionary.Add throws if two types lead to the same target id.
                            unReceiveList1.Add(tempPostId, tempStr1);
                            list1.Add(tempPostId);
                        }
                        
                        break;
                    }
                }
                if (!isAdd)
                {
                    tempPara = tempData.GetDataByKey(entry.Value).parameter;
                    int type2 = GetCountWithType(tempData.GetDataByKey(entry.Value).type);
                    string tempStr2 = GameText.GetStr("achievement_jindu") + type2 + "/" + tempPara;
                    unReceiveList1.Add(entry.Value, tempStr2);
                    list1.Add(entry.Value);
                }

            }
            // Nulled after use, so unSortReceive or a second divisionId call would fail on this
            // instance.
            map1.Clear();
            map1 = null;
            bool isAdd2 = true;
            foreach (KeyValuePair<int, int> entry in map2)
            {
                isAdd2 = false;
                for (int i = 0; i < list2.Count; i++)
                {
                    if (list2[i] == entry.Value)
                    {
                        isAdd2 = true;
                        tempPostId = tempData.GetDataByKey(entry.Value).post_id;
                        tempPara = tempData.GetDataByKey(entry.Value).parameter;
                        int type11 = tempData.GetDataByKey(entry.Value).type;
                        // Type 9 has no count, so progress shows parameter minus one: parameter 5
                        // reads 4/5.
                        if (type11 == 9)
                        {
                            type11 =tempData.GetDataByKey(entry.Value).parameter -1;
                        }
                        else
                        {
                            type11 = GetCountWithType(tempData.GetDataByKey(entry.Value).type);
                        }
                        string tempStr1 = GameText.GetStr("achievement_jindu") + type11 + "/" + tempPara;
                        if (tempPostId != 0)
                        {
                            unReceiveList2.Add(tempPostId, tempStr1);
                            list2.Add(tempPostId);
                        }
                        
                        break;
                    }
                }
                if (!isAdd2)
                {
                    tempPara = tempData.GetDataByKey(entry.Value).parameter;
                    int type22 = tempData.GetDataByKey(entry.Value).type;

                    if (type22 == 9)
                    {
                        type22 = tempData.GetDataByKey(entry.Value).parameter - 1;
                    }
                    else
                    {
                        type22 = GetCountWithType(tempData.GetDataByKey(entry.Value).type);
                    }
                    string tempStr2 = GameText.GetStr("achievement_jindu") + type22 + "/" + tempPara;
                    unReceiveList2.Add(entry.Value, tempStr2);
                    list2.Add(entry.Value);
                }

            }
            map2.Clear();
            map2 = null;
            bool isAdd3 = true;
            // map3 only gains entries from unSortReceive with label 3, which the first pass never
            // makes, so this loop adds nothing and list3 and unReceiveList3 stay empty.
            foreach (KeyValuePair<int, int> entry in map3)
            {
                isAdd3 = false;
                for (int i = 0; i < list2.Count; i++)
                {
                    if (list2[i] == entry.Value)
                    {
                        isAdd3 = true;
                        tempPostId = tempData.GetDataByKey(entry.Value).post_id;
                        tempPara = tempData.GetDataByKey(entry.Value).parameter;
                        
                        int type3 = GetCountWithType(tempData.GetDataByKey(entry.Value).type);
                        string tempStr1 = GameText.GetStr("achievement_jindu") + type3 + "/" + tempPara;
                        if (tempPostId != 0)
                        {
                            unReceiveList3.Add(tempPostId, tempStr1);
                            list3.Add(tempPostId);
                        }
                        
                        break;
                    }
                }
                if (!isAdd3)
                {
                    tempPara = tempData.GetDataByKey(entry.Value).parameter;

                    int type4 = GetCountWithType(tempData.GetDataByKey(entry.Value).type);
                    
                    string tempStr2 = GameText.GetStr("achievement_jindu") + type4 + "/" + tempPara;
                    unReceiveList3.Add(entry.Value, tempStr2);
                    list3.Add(entry.Value);
                }

            }
            map3.Clear();
            map3 = null;
        }

        /// <summary>
        /// Same counts as AchieveHallRed.GetCountWithType, except types 10 and 11 come from
        /// tempList instead of a server reply; 8, 9 and unknown types return 0.
        /// </summary>
        private int GetCountWithType(int TypeNum) //获取后台数据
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
                    count = GameDataMgr.PLAYER_DATA.MaxLevel-1;
                    break;
                case 8:
                    break;
                case 9:

                    break;
                case 10:
                    // Throws ArgumentOutOfRangeException if tempList has fewer than two entries.
                    count = tempList[1];
                    break;
                case 11:
                    count = tempList[0];
                    break;
                default:
                    break;
            }
            return count;
        }

        /// <summary>
        /// Raises the stored id for the type to this entry's post_id when that is larger; a post_id
        /// of 0 leaves it unchanged. An itemType other than 1 to 3 reuses whichever map was
        /// selected before.
        /// </summary>
        private void unSortReceive(int itemType, int dataType, int staticId)
        {
            if (itemType == 1)
            {
                tempMap = map1;
            }
            else if (itemType == 2)
            {
                tempMap = map2;
            }
            else if (itemType == 3)
            {
                tempMap = map3;
            }
            int tempPostId = Utils.Singleton<ConfigDataMgr>.getInstance().AchievementBaseCfg.GetDataByKey(staticId).post_id;

            
            if (tempPostId != 0)
            {
                // The type is normally already present, since divisionId seeds it just before
                // calling this.
                if (!tempMap.ContainsKey(dataType))
                {
                    tempMap.Add(dataType, tempPostId);
                }
                else if (tempMap[dataType] < tempPostId)
                {
                    tempMap[dataType] = tempPostId;
                }
            }
        }

        /// <summary>
        /// Returns the list itself, so changes made by callers affect this object.
        /// </summary>
        public List<int> getList1
        {
            get
            {
                return list1;
            }
        }

        public List<int> getList2
        {
            get
            {
                return list2;
            }
        }
        public List<int> getList3
        {
            get
            {
                return list3;
            }
        }

        /// <summary>
        /// Keys are target ids and values their progress strings.
        /// </summary>
        public Dictionary<int, string> getUnReceiveList1
        {
            get
            {
                return unReceiveList1;
            }
        }

        public Dictionary<int, string> getUnReceiveList2
        {
            get
            {
                return unReceiveList2;
            }
        }
        public Dictionary<int, string> getUnReceiveList3
        {
            get
            {
                return unReceiveList3;
            }
        }




    }
}
