/*
 * Holds the player's account, currency, level and boss-progress values. Currency spends check the
 * balance first and leave it unchanged on a shortfall, and UseGold also opens a window for the
 * missing amount. Setting FamilyID or calling SetLevel reaches other game data and UI: joining or
 * leaving a family loads or clears family data, and a level change opens the level-up window.
 */
using UnityEngine;

using EventManager;
using UI.Controller;

public class MyPlayer : IGameData
{
	public bool IsTempPlayer;

	public uint Vip { get; private set; }
	public uint VipExp { get; private set; }

	public int ServerId { get; set; }				//服务器id
	public string ServerName { get; set; }			//服务器名
	public string Name { get; set; }				//玩家姓名
	public string Signature { get; set; }			//签名

	public int skill1Time { get; set; }
	public int skill2Time { get; set; }
	public int skill3Time { get; set; }
	public int skill4Time { get; set; }
	public int homePraiseCount { get; set; }
	public bool isReceivePraise { get; set; }

	public int Pid { get ; set; }  				//玩家PID
    public ulong Gold { get; set; }              //金币
    public ulong Soul { get; set; }             //碎片
    public ulong Diamond { get; set; }           //钻石
	public int HasKey { get; private set; }			//领取钥匙的次数
	public int GetKeyTime { get;  set; }
	public int Exp { get; set; }     //经验
	public int MaxExp { get; private set; }		//升级所需经验

    public int Level { get; private set; }
	public int HeroMaxLevel { get; set; }
	
	public ulong PlayerFightVal { get; set; }//玩家战斗力

	public string Icon { get; set; }				//玩家头像
	public string User { get; private set; }		//玩家账户名

	public string PlayerId { get; set; }
	public string PlayerUuid { get; set; }			//玩家uuid
	public string SessionID { get; set; }	//登陆后的token
	public int levelCard{ get; set; }
	public int MaxLevel{ get; set; }
	public ulong CanBuyGold{ get; set; }
	public int BuyGoldCostDiamond{ get; set; }
	public int OfferLevel{ get; set; }
	public int BossLevel { get; set; }//BOSS挑战等级
	public int BossCDTime{ get; set; }//挑战CD剩余时间，单位秒
	public int BossCDEndTime{ get; set; }
	public int LoginTime{ get; set; }
	public ulong BossPrice{ get; set; }

	public int NextBossTime{ get; set; }
	public int TempOfferBoss{ get; set; }
	
/******************聊天top5排行 */
	public int CurrentCharm{ get; set; }//玩家魅力值
/******************新手指引集合字符串 */
	public string GuideListStr{ get; set; }//新手指引集合字符串
	

    private int _familyId;
    public int FamilyID
    {
        get { return _familyId; }
        set
        {
            // Only the moves 0 to positive and positive to 0 are acted on; any other assignment,
            // such as one family id straight to another, leaves _familyId unchanged.
            if (_familyId == 0 && value > 0)
            {
                _familyId = value;
                // On joining, family data is asked for its server info.
                GameDataMgr.FAMILY_DATA.GetSeverInfo();
            }
            else if (_familyId > 0 && value == 0)
            {
                _familyId = value;
                GameDataMgr.FAMILY_DATA.ClearData();
                // On leaving, family data is cleared, FAMILY_MEMBERLIST_UPDATE is raised with no
                // arguments and chat data is cleaned.
                EventManager.EventSystem.CallEvent(EventManager.EventID.FAMILY_MEMBERLIST_UPDATE, null, false);
				ChatMainWinController.CleanData();
            }

        }
    }	//家族ID

	public int SaoDangCount { get; set; }	//扫荡次数

    /// <summary>
    /// 家园
    /// 房屋编号
    /// </summary>
    public int HomeID { get; set; }

	public MyPlayer()
	{
		SessionID = null;
		SaoDangCount = 0;
		Signature = string.Empty;
		isReceivePraise = false;
		// The praise count starts at 10.
		homePraiseCount = 10;
		InitEventListener();
	}
	
	public int GetBossRealLevel(){
		// Reads from GameDataMgr.PLAYER_DATA, not this instance; levelCard 3 and BossLevel 25 give
		// 3025.
		return GameDataMgr.PLAYER_DATA.levelCard*1000+ GameDataMgr.PLAYER_DATA.BossLevel;
	}
	
	public int GetMaxCurrLevel(){
		// MaxLevel 2 and BossLevel 25 give (2 + 1000) * 1000 + 25 = 1002025.
		return (GameDataMgr.PLAYER_DATA.MaxLevel+1000)*1000+ GameDataMgr.PLAYER_DATA.BossLevel;
	}
	
	public void ClearData()
	{
	}

    void InitEventListener()
    {
    }

	public bool AddGold(ulong value)
	{
		Gold += value;
		// Always returns true.
		return true;
	}
	public bool UseGold(ulong value,OnVoidDelegate buyGoldSucess = null)
	{
		// The callback runs only when the gold is taken.
		if (Gold >= value) 
		{
			Gold -= value;
			if(buyGoldSucess!=null)
			{
				buyGoldSucess();
			}
			return true;
		}
		
		// On a shortfall nothing is deducted; the window gets the missing amount, e.g. Gold 30 and
		// value 100 passes 70, with the same callback.
		UtilTools.CreatePointGoldWin(value - Gold,buyGoldSucess);
		
		return false;
	}

    public bool UseSoul(ulong value)
    {
        // Returns false and keeps the balance when it is too low; UseDiamond does the same.
        if (Soul >= value)
        {
            Soul -= value;
            return true;
        }
        return false;
    }

    public bool UseDiamond(ulong value)
    {
        if (Diamond >= value)
        {
            Diamond -= value;
            return true;
        }
        return false;
    }

    public void AddSoul(ulong value)
    {
        Soul += value;
    }

    public void SetLevel(int lv)
    {
		// If no upgrade info exists for lv, neither MaxExp nor Level changes.
		ObjectBaseConfigItem info = UtilTools.GetObjectUpgradeInfo(lv);
        
		if (info != null) 
		{
			// exp is turned to text and parsed, so a non-integer value makes int.Parse throw.
			MaxExp =int.Parse(info.exp.ToString());
			bool isShowBG = false;
			// Level is 0 before the first set, so no window shows then, nor when the level is
			// unchanged.
			if(Level!= lv && Level != 0)
            {
                UIManager.GetControler<RiseLvController>().OldLevel = Level;
                UIManager.GetControler<RiseLvController>().NewLevel = lv;
                UIManager.CreateWin("HeroRiseLvWin");
                isShowBG = true;
            }
            Level = lv;
		}

    }

	public bool GoldEnough( int vaule){
		// The int is cast to ulong, so a negative amount becomes a very large value and the check
		// fails.
		return Gold>=(ulong)vaule;
	}

	public bool DiamondEnough( int value){
		return Diamond>=(ulong)value;
	}
}
