/*
 * Keeps the fight-power and charm leaderboards parsed from server JSON, with the player's own
 * entry for each. SetRankHp and SetRankGlamour read "me" into a MyRankInfo and rebuild the
 * matching list from "all", ranking each entry by its array position. ClearData empties both lists
 * but keeps the two own-rank records.
 */
using System.Collections.Generic;
using LitJson;

public class RankData:IGameData
{

	private List<RankItemData> _charmList = new List<RankItemData>();
	public List<RankItemData> CharmRankList{
		get{return _charmList;}
	}
	private List<RankItemData> _fightList = new List<RankItemData>();
	public List<RankItemData> FightRankList{
		get{return _fightList;}
	}

	public MyRankInfo FightInfo = new MyRankInfo();
	public MyRankInfo CharmInfo = new MyRankInfo();
	public RankData()
	{
	}

	public void ClearData()
	{
		_charmList.Clear();
		_fightList.Clear();

	}
	public void SetRankHp(JsonData data){
		// A null "me" or "all" leaves that part as it was.
		if (data["me"] != null)
        {
            FightInfo = new MyRankInfo(data["me"]);
        }
		if (data["all"] != null)
        {
			_fightList.Clear();
			for(int i = 0;i<data["all"].Count;++i){
				// Entry i gets fight rank i + 1 and charm rank 0; e.g. the third element gets
				// fightRank 3.
				_fightList.Add(new RankItemData(data["all"][i],0,i+1));
			}
        }

	}

	public void SetRankGlamour(JsonData data){
		if (data["me"] != null)
		{
			CharmInfo = new MyRankInfo(data["me"]);
		}
		if (data["all"] != null)
		{
			_charmList.Clear();
			for(int i = 0;i<data["all"].Count;++i){
				// Mirrors the fight list: the third element gets charmRank 3 and fightRank 0.
				_charmList.Add(new RankItemData(data["all"][i],i+1,0));
			}
		}
	}

}

public class RankItemData{
	public int charmRank;
	public int fightRank;

	public string playerName = string.Empty;
	public string guildName = string.Empty;
	public string guildIcon = string.Empty;

	public uint lv;

	public uint fighting;
	public uint charm;
	public uint playerId;
	public RankItemData(JsonData data=null,int cRank = 0,int fRank = 0)
	{
		// With null data every field keeps its default, and a rank of 0 leaves that rank at 0.
		if(data == null){
			return;
		}
		if(cRank != 0)
		{
			this.charmRank = cRank;
		}
		if(fRank != 0)
		{
			this.fightRank = fRank;
		}

		this.playerName = HttpUtil.GetString(data,"nickname");

		this.guildIcon = HttpUtil.GetString(data,"guildhead");
        
        this.guildName = HttpUtil.GetString(data,"guildname");

        this.lv = HttpUtil.GetUint(data,"lv");

		// Fight power comes from the "hp" key and charm from "glamour".
		this.fighting = HttpUtil.GetUint(data,"hp");

		this.charm = HttpUtil.GetUint(data,"glamour");

        this.playerId = HttpUtil.GetUint(data,"cid");
	}
}

public class MyRankInfo{
	public string name = string.Empty;
	/// <summary>
	/// Rank stays 1 until read from "where"; guildHead is read as an int, while RankItemData reads
	/// the same key as a string.
	/// </summary>
	public int rank = 1;
	public int guildHead;
	public string guildName = string.Empty;
	public int lv;
	public int glamour;
	public int fighting;
    public uint playerId;

	public MyRankInfo(JsonData data=null)
	{
		if(data == null) return;
		this.name = HttpUtil.GetString(data,"nickname");
		this.guildHead = HttpUtil.GetInt(data,"guildhead");
        this.guildName = HttpUtil.GetString(data, "guildname");
		this.lv = HttpUtil.GetInt(data,"lv");
		this.glamour = HttpUtil.GetInt(data,"glamour");
		this.fighting = HttpUtil.GetInt(data,"hp");
		this.playerId = HttpUtil.GetUint(data,"cid");
		this.rank = HttpUtil.GetInt(data,"where");
	}
}
