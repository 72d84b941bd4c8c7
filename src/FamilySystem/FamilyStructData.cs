/*
 * Plain data holders for family chat messages and family list cells. Their strings start as empty
 * or as fixed time text, so a new instance has no null strings.
 */
using System;

namespace FamilySystem
{
    public class MyChatData
    {
        public int vipLevel;
        public string name = string.Empty;
        public string playerID = string.Empty;
        public string time = "16:16";
        public string icon = string.Empty;
        public string chat = string.Empty;
    }


    public class FamilyCellData
    {
        public String fID = string.Empty;
        public String name = string.Empty;
        public int num = 0;
        public int flag = 0;
        public int charm = 0;
        public int member = 0;
    }

    public class FamilyChatCellData
    {
        public eFamilyChatType type;
        public JSONObject chatData;
        public string time = "00:00";
    }
   
}
