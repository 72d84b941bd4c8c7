/*
 * Drives a skill bar of four slots. It reads each slot's cooldown length and unlock level from
 * config, locks slots above the player's level, and resumes any cooldown whose stored expiry is
 * still ahead. A tap sends a /skill/save request; on a success code the slot's expiry is written
 * back to player data, its effect runs through the hero manager, and its cooldown starts.
 * coolTimeShowWithIndex starts one repeating skillTimerUpdate only when no slot is already
 * counting, and that call ticks every running cooldown each second until all reach zero. Holding a
 * slot for 0.3 s shows its explanation instead of using it.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

using Component = UnityEngine.Component;

public class SkillWinMono : BaseMono
{
	/// <summary>
	/// Snapshot taken when constructed: seconds left on each slot's cooldown, as stored expiry
	/// minus current client time. It is negative once the expiry has passed, e.g. expiry 1000 read
	/// at time 1030 gives -30.
	/// </summary>
	public class cdTimeData
	{
		public int cdTime1 = GameDataMgr.PLAYER_DATA.skill1Time - (int)UtilTools.GetClientTime();
		public int cdTime2 = GameDataMgr.PLAYER_DATA.skill2Time - (int)UtilTools.GetClientTime();
		public int cdTime3 = GameDataMgr.PLAYER_DATA.skill3Time - (int)UtilTools.GetClientTime();
		public int cdTime4 = GameDataMgr.PLAYER_DATA.skill4Time - (int)UtilTools.GetClientTime();
    }
	
	private const string _container = "Container";
    /// <summary>
    /// Default for coolTimeShowWithIndex's cdTime, meaning use the slot's full configured cooldown
    /// rather than a resumed remainder.
    /// </summary>
    private const float initCdTime = -1;
	
	private SkillWinController _controller;
	
	private UISprite explainItem;
	private UISprite headImg;
	private UILabel nameLab;
	private UILabel explainLab;
	
	private GameObject _showBtn;
    private GameObject lockImg;
	/// <summary>
	/// Set by pressFun once a hold lasts 0.3 s, so the click that follows the release is swallowed
	/// instead of using the skill.
	/// </summary>
	private bool isPress;

    /// <summary>
    /// Slot last tapped; receiveSkillCall reads its index when the reply arrives, so it must be set
    /// before each request is sent.
    /// </summary>
    private GameObject revordBtn;

    /// <summary>
    /// Hit bonus shown on the skill-1 panel: starts at skillData1.percent, grows by 2 per tap and
    /// returns to that base after the skill fires.
    /// </summary>
    private int skill1Battle;
    private UISprite riseBtn;
    private GameObject skill1Btn;
    private UILabel skill1HitLab;
    private UILabel skill1TimeLab;
	
	/// <summary>
	/// Remaining seconds read at open (0 when none); coolTimeShowWithIndex consumes it once to set
	/// the bar's starting fill.
	/// </summary>
	private float[] skillInitTime = new float[4];
	private float[] skillCDTime = new float[4];
	private string[] skillTitle = new string[4];
	private string[] skillExplain = new string[4];
	private Transform[] skillLbTab = new Transform[4];
	private GameObject[] skillLbConTab = new GameObject[4];
	private UISprite[] skillBarTab = new UISprite[4];
	private UILabel[] skillTimeTab = new UILabel[4];
	private UISprite[] skillNoBgTab = new UISprite[4];
	/// <summary>
	/// Seconds left on each slot's running cooldown, where 0 means idle; skillTimerUpdate counts
	/// these down.
	/// </summary>
	private float[] saveTime = new float[4];
	/// <summary>
	/// Bar fill lost per second for each slot, 1 divided by its full cooldown.
	/// </summary>
	private float[] saveCellTime = new float[4];
	
	private UISprite tempLbImg;
	private float cellTime;
	
	private Transform skillItem;
	
	/// <summary>
	/// Slot whose cooldown was shown last; when it reaches zero the cooldown-clearing window is
	/// closed.
	/// </summary>
	private int clickNowBtn = -1;
	
	/// <summary>
	/// Seconds the other slots stay greyed after a skill is used.
	/// </summary>
	private float initNoTime = 6;
	private cdTimeData cdDataTab;
	
	/// <summary>
	/// Variant picked in the skill-2 panel (1, 2 or 3), read by skill2Func after the reply.
	/// </summary>
	private int skill2Idx;
	private GameObject skill2Panel;

	private int skill2Value;
	
	/// <summary>
	/// Diamond price shown for clearing a cooldown, recomputed by getCostDiamondWithValue before
	/// each use.
	/// </summary>
	private int costDiamond = 2;
	
	// System data
	private SkillConfig.skill1Data skillData1;
	private SkillConfig.skill2Data skillData2;
	private SkillConfig.skill3Data skillData3;
	private SkillConfig.skill4Data skillData4;
	
	// level range
	private int skill1OpenLv;
	private int skill2OpenLv;
	private int skill3OpenLv;
	private int skill4OpenLv;

    private float skill1Time1;
    private float skill1Time;
    private float skill2Time;
    private float skill3Time;
    private float skill4Time;
	
	/// <summary>
	/// findObject must run first, because UpdateWin resumes cooldowns from the arrays and lookups
	/// it fills.
	/// </summary>
	protected override void ReplaceAwake()
	{
		findObject();
        UpdateWin();
	}
	
	private void findObject()
	{
		_controller = (SkillWinController)UI.Controller.UIManager.GetControler("SkillWin");
		
		// Created first, so the remaining times reflect the moment the window opens.
		cdDataTab = new cdTimeData();
		
		skillData1 = new SkillConfig.skill1Data();
		skillData2 = new SkillConfig.skill2Data();
		skillData3 = new SkillConfig.skill3Data();
		skillData4 = new SkillConfig.skill4Data();

        skill1Battle = skillData1.percent;
		// Config keys are 1-based, so slot i reads key i+1; each row gives the slot's cooldown
		// length and unlock level.
		for(int i = 0; i < 4;i++)
		{
			SkillCdItem skillCdcfg = Utils.Singleton<ConfigDataMgr>.getInstance().SkillCdCfg.GetDataByKey(i+1);
			skillCDTime[i] = skillCdcfg.skill_cd;
			switch(i){
				case 0:
					skill1OpenLv = skillCdcfg.open_lvl;
					break;
				case 1:
					skill2OpenLv = skillCdcfg.open_lvl;
					break;
				case 2:
					skill3OpenLv = skillCdcfg.open_lvl;
					break;
				case 3:
					skill4OpenLv = skillCdcfg.open_lvl;
					break;
			}
		}
        skill1Time = skillCDTime[0];
        skill2Time = skillCDTime[1];
        skill3Time = skillCDTime[2];
        skill4Time = skillCDTime[3];
		
		skillTitle[0] = SkillConfig.skill1Data.title;
		skillTitle[1] = SkillConfig.skill2Data.title;
		skillTitle[2] = SkillConfig.skill3Data.title;
		skillTitle[3] = SkillConfig.skill4Data.title;
		
		skillExplain[0] = SkillConfig.skill1Data.explain;
		skillExplain[1] = SkillConfig.skill2Data.explain;
		skillExplain[2] = SkillConfig.skill3Data.explain;
		skillExplain[3] = SkillConfig.skill4Data.explain;
		
		// Expired or absent cooldowns clamp to 0, which initCDTimeFunc treats as nothing to
		// resume.
		skillInitTime[0] = cdDataTab.cdTime1 <= 0 ? 0 : cdDataTab.cdTime1;
		skillInitTime[1] = cdDataTab.cdTime2 <= 0 ? 0 : cdDataTab.cdTime2;
		skillInitTime[2] = cdDataTab.cdTime3 <= 0 ? 0 : cdDataTab.cdTime3;
		skillInitTime[3] = cdDataTab.cdTime4 <= 0 ? 0 : cdDataTab.cdTime4;
		
		bool openFlag = false;
		// Each slot is found by its index in the path. Its lb_container holds the cooldown bar and
		// time label, no_bg the greyed overlay, and lock_bg the lock shown below the unlock level.
		for(int i = 0;i < skillLbTab.Length;i++)
		{
			//find skill item obj
			skillLbTab[i] = this.FindTransform("Container/skill_content/skill_img_" + i);
			//lb_container
			skillLbConTab[i] = skillLbTab[i].Find("lb_container").gameObject;
			//lb_bar_img
			skillBarTab[i] = skillLbTab[i].Find("lb_container/lb_bar_img").GetComponent<UISprite>();
			//time_lab
			skillTimeTab[i] = skillLbTab[i].Find("lb_container/lb_bar_img/time_lab").GetComponent<UILabel>();
			//no_bg
			skillNoBgTab[i] = skillLbTab[i].Find("no_bg").GetComponent<UISprite>();
			
			//lock_bg
			lockImg = skillLbTab[i].Find("lock_bg").gameObject;
			openFlag = isOpenSkill(i);
			if(openFlag)
			{
				lockImg.SetActive(!openFlag);
			}
			else
			{
				lockImg.SetActive(!openFlag);
				UILabel openLvLab = skillLbTab[i].Find("lock_bg/lock_lab").GetComponent<UILabel>();
				openLvLab.text = getOpenLvWithIndex(i);
			}
			
			// The slot index is stored on both the slot and its cooldown container, so handlers
			// can map the clicked object back to a slot.
			ComponentData.Get(skillLbConTab[i]).Value = i;
			ComponentData.Get(skillLbTab[i].gameObject).Value = i;
			
			// onPress drives the long-press explanation; onClick is ignored if that press already
			// showed it.
			UIEventListener.Get(skillLbTab[i].gameObject).onPress += onPressSkill;
			UIEventListener.Get(skillLbTab[i].gameObject).onClick += onClikcHandler;
		}
		
		riseBtn = FindTransform("Container/skill1_panel/mad_img/click_btn").GetComponent<UISprite>();
		explainItem = FindTransform("Container/skill_content/item_bg").GetComponent<UISprite>();
		headImg = FindTransform("Container/skill_content/item_bg/head_img").GetComponent<UISprite>();
		nameLab = FindTransform("Container/skill_content/item_bg/title_name_lab").GetComponent<UILabel>();
		explainLab = FindTransform("Container/skill_content/item_bg/content_lab").GetComponent<UILabel>();
		
		skill2Panel = FindTransform("Container/skill2_panel").gameObject;
		// Tapping the panel backdrop closes it without picking a variant.
		UIEventListener.Get(skill2Panel).onClick = onCloseSkill2Panel;
		
		GameObject skill1 = FindTransform("Container/skill2_panel/skill1").gameObject;
		GameObject skill2 = FindTransform("Container/skill2_panel/skill2").gameObject;
		GameObject skill3 = FindTransform("Container/skill2_panel/skill3").gameObject;
		// The variant each button stands for (1 dodge, 2 vampire, 3 damage), as the prefab sets it.
		ComponentData.Get(skill1).Value = 1;
		ComponentData.Get(skill2).Value = 2;
		ComponentData.Get(skill3).Value = 3;
		UIEventListener.Get(skill1).onClick = SkillReqFunc;
		UIEventListener.Get(skill2).onClick = SkillReqFunc;
		UIEventListener.Get(skill3).onClick = SkillReqFunc;
		
		for(int i = 0; i < saveTime.Length;i++)
		{
			saveTime[i] = 0;
		}
	}

    /// <summary>
    /// Resumes only slots with time left; passing the remainder sets both the countdown and the
    /// bar's partial fill.
    /// </summary>
    private void initCDTimeFunc()
    {
        //init cooltime
        if (skillInitTime[0] > 0)
            coolTimeShowWithIndex(0, skillInitTime[0]);
        if (skillInitTime[1] > 0)
            coolTimeShowWithIndex(1, skillInitTime[1]);
        if (skillInitTime[2] > 0)
            coolTimeShowWithIndex(2, skillInitTime[2]);
        if (skillInitTime[3] > 0)
            coolTimeShowWithIndex(3, skillInitTime[3]);
    }
	
	/// <summary>
	/// A slot is open once the player's level reaches its configured unlock level; indexes outside
	/// 0 to 3 count as locked.
	/// </summary>
	private bool isOpenSkill(int index)
	{
		bool openFlag = false;
		int myLv = GameDataMgr.PLAYER_DATA.Level;
		switch(index)
		{
			case 0:
				if(myLv >= skill1OpenLv)
				{
					openFlag = true;
				}
				break;
			case 1:
				if(myLv >= skill2OpenLv)
				{
					openFlag = true;
				}
				break;
			case 2:
				if(myLv >= skill3OpenLv)
				{
					openFlag = true;
				}
				break;
			case 3:
				if(myLv >= skill4OpenLv)
				{
					openFlag = true;
				}
				break;
		}
		return openFlag;
	}
	
	/// <summary>
	/// Builds the lock label from the localized prefix followed by the unlock level; an unknown
	/// index yields level 0.
	/// </summary>
	private string getOpenLvWithIndex(int index)
	{
		int openLv = 0;
		switch(index)
		{
			case 0:
				openLv = skill1OpenLv;
				break;
			case 1:
				openLv = skill2OpenLv;
				break;
			case 2:
				openLv = skill3OpenLv;
				break;
			case 3:
				openLv = skill4OpenLv;
				break;
		}
		return GameText.GetStr("skill_lv") + openLv;
	}
	
	/// <summary>
	/// Full configured cooldown for a slot, used when a cooldown starts fresh; an unknown index
	/// gives 0.
	/// </summary>
	private float getInitTimeWithIndex(int index)
	{
		float timeFloat = 0f;
		switch(index)
		{
            case 0:
                timeFloat = skill1Time;
                break;
			case 1:
                timeFloat = skill2Time;
				break;
			case 2:
                timeFloat = skill3Time;
				break;
			case 3:
                timeFloat = skill4Time;
				break;
		}
		return timeFloat;
	}
	
	//click skill item
	private void onPressSkill(GameObject btn,bool isDown)
	{
		// A hold shows the explanation only if it lasts 0.3 s. Releasing earlier cancels the
		// pending call, and any release hides the panel.
		if(isDown)
		{
			_showBtn = btn;
			isPress = false;
			Invoke("pressFun",0.3f);
		}
		else
		{
			CancelInvoke("pressFun");
			explainItem.gameObject.SetActive(false);
		}
	}
	
	private void onClikcHandler(GameObject go)
	{
        // A long press already showed the explanation, so this click is consumed and the flag
        // reset.
        if (isPress)
        {
            isPress = false;
            return;
        }
		int btnIndex = ComponentData.Get(go).Value;
        
        revordBtn = go;

		// Slot 1 first opens the variant panel, and SkillReqFunc sends its request once a variant
		// is chosen, while revordBtn stays on slot 1. Other slots send a request at once with the
		// 1-based slot id.
		if(btnIndex != 1)
		{
			UtilTools.ShowWaitWin(WaitFlag.Unkown,10f,null,0.5f);
			
			Dictionary<string,string> dict = new Dictionary<string,string>();
			dict.Add("cid",GameDataMgr.PLAYER_DATA.PlayerId);
			dict.Add("id",(btnIndex + 1).ToString());
            HttpHelper.GetMgr().SendRequest(dict, "/skill/save", receiveSkillCall, MaskWindow.UI_MASK_MODE.NO_MASK);
        }
        else
        {
            skill2Panel.SetActive(true);
        }
    }
	
	//reqest
	private void SkillReqFunc(GameObject btn)
	{
		// Remembers the variant for skill2Func; the request always names skill id 2, which is the
		// 1-based id of slot 1.
		skill2Idx = ComponentData.Get(btn).Value;
		UtilTools.ShowWaitWin(WaitFlag.Unkown,10f,null,0.5f);
		
		Dictionary<string,string> dict = new Dictionary<string,string>();
		dict.Add("cid",GameDataMgr.PLAYER_DATA.PlayerId);
		dict.Add("id",2.ToString());
        HttpHelper.GetMgr().SendRequest(dict, "/skill/save", receiveSkillCall, MaskWindow.UI_MASK_MODE.NO_MASK);
    }
	
	//click skill cooltime
	private void receiveSkillCall(JsonData data)
	{
		// The wait window is hidden on every reply, failures included, so input is not left
		// blocked.
		UtilTools.HideWaitWin(WaitFlag.Unkown);
		if(data == null)
		{
			Debug.LogError("receiveSkillCall get null json");
			return;
		}
		// Only code "0" acts; any other code leaves the slot untouched and shows nothing.
		if(data["code"].Equals("0"))
		{
            int openIndex = ComponentData.Get(revordBtn).Value;

            // The expiry is stored before the cost is computed, and the cost reads saveTime while
            // it still holds the slot's previous remaining time. Only then does the slot's own
            // handler start the effect and the cooldown.
            reSkillTime(openIndex);
            getCostDiamondWithValue(openIndex);

            switch (openIndex)
            {
                case 0:
                    skill1Func(revordBtn);
                    break;
                case 1:
                    skill2Func(revordBtn);
                    break;
                case 2:
                    skill3Func(revordBtn);
                    break;
                case 3:
                    skill4Func(revordBtn);
                    break;
            }
        }
	}
	
	private void reSkillTime(int value)
	{
		// Expiry is absolute client time: a 120-second cooldown started at time 5000 is stored as
		// 5120, and cdTimeData derives the remaining time from it when the window reopens.
		setSkillExpiry(value, (int)(skillCDTime[value]) + (int)UtilTools.GetClientTime());
	}

	/// <summary>Stores a slot's cooldown expiry (0: none) where the next opening of the window reads it.</summary>
	private void setSkillExpiry(int value, int time)
	{
		// Indexes outside 0 to 3 store nothing.
		switch(value)
		{
			case 0:
				GameDataMgr.PLAYER_DATA.skill1Time = time;
				break;
			case 1:
				GameDataMgr.PLAYER_DATA.skill2Time = time;
				break;
			case 2:
				GameDataMgr.PLAYER_DATA.skill3Time = time;
				break;
			case 3:
				GameDataMgr.PLAYER_DATA.skill4Time = time;
				break;
		}
	}
	
	private void getCostDiamondWithValue(int value)
	{
		// One diamond per started minute left: 125 seconds gives ceil(2.08) = 3, 60 gives 1, and 0
		// gives 0.
		costDiamond = (int)Mathf.Ceil(saveTime[value] / 60f); 
	}
	
	private void onClickDELLTime(GameObject btn)
	{
		// The index and price are filled in only when that controller already exists; the window
		// is created either way.
		SkillDeleTimeController delConller =  UI.Controller.UIManager.GetControler<SkillDeleTimeController>();
		if(delConller != null)
		{
			delConller.index = ComponentData.Get(btn).Value;
			getCostDiamondWithValue(delConller.index);
			delConller.diamondCount = costDiamond;
		}
		UI.Controller.UIManager.CreateWin("SkillCDWin");
	}
	
	private void skill1Func(GameObject btn)
	{
        // Skill 1 opens a timed panel: for skill1Time1 seconds each tap raises the bonus, and
        // skill1Update fires the skill when time runs out.
        skill1Btn = FindTransform("Container/skill1_panel").gameObject;
        skill1HitLab = FindTransform("Container/skill1_panel/mad_img/rise_lab").GetComponent<UILabel>();
        skill1TimeLab = FindTransform("Container/skill1_panel/mad_img/time_lab").GetComponent<UILabel>();

        GameObject skill1 = FindTransform("Container/skill1_panel").gameObject;

        skill1HitLab.text = string.Format(GameText.GetStr("skill_hit"), skill1Battle);
        skill1.SetActive(true);
		int btnIndex = ComponentData.Get(btn).Value;
		
		skill1Time1 = skillData1.time1;
        coolTimeShowWithIndex(btnIndex);
        noUseSkill(btnIndex);
        
		UIEventListener.Get(skill1Btn).onClick = onRiseSpeed;
		UIEventListener.Get(skill1Btn).onPress = onRisePress;
        UIEventListener.Get(skill1Btn).onDragEnd = onSkillEndFunc;
		
		// Ticks every 0.1 s, matching the 0.1 decrement in skill1Update.
		InvokeRepeating("skill1Update",0f,0.1f);
	}
	
	private void skill2Func(GameObject btn)
	{
		// Takes the slot index (1) from the tapped slot; the effect to play comes from skill2Idx,
		// set in SkillReqFunc.
		skill2Value = ComponentData.Get(btn).Value;
        
        coolTimeShowWithIndex(skill2Value);
		
		noUseSkill(skill2Value);
		
		skill2Panel.SetActive(false);
		if(skill2Idx == 1)
		{
			GameFightMgr.GetHeroCreateMgr().PlayerSkill_2Dodge();
		}
		else if(skill2Idx == 2)
		{
			GameFightMgr.GetHeroCreateMgr().PlayerSkill_2Vampire();
		}
		else if(skill2Idx == 3)
		{
			GameFightMgr.GetHeroCreateMgr().PlayerSkill_2Damage();
		}
	}
	
	private void skill3Func(GameObject btn)
	{
		int btnIndex = ComponentData.Get(btn).Value;
        coolTimeShowWithIndex(btnIndex);
		noUseSkill(btnIndex);
		GameFightMgr.GetHeroCreateMgr().PlayerSkill_4();
	}
	private void skill4Func(GameObject btn)
	{
		int btnIndex = ComponentData.Get(btn).Value;
        coolTimeShowWithIndex(btnIndex);
        noUseSkill(btnIndex);
		GameFightMgr.GetHeroCreateMgr().PlayerSkill_3();
	}
	
	private void onCloseSkill2Panel(GameObject btn)
	{
		skill2Panel.SetActive(false);
	}
	
	/// <summary>
	/// Greys every other unlocked slot, and locked slots keep their lock instead.
	/// </summary>
	private void noUseSkill(int index)
	{
		for( int i = 0; i < skillLbTab.Length;i++)
		{
			if(index != i)
			{
				bool openFlag = isOpenSkill(i);
				
				if(openFlag)
				{
                    skillLbTab[i].Find("no_bg").gameObject.SetActive(true);
				}
			}
		}
		// recoverSkill hides the overlay on every slot once initNoTime seconds have passed.
		Invoke("recoverSkill",initNoTime);
	}
	
	private void recoverSkill()
	{
		for( int i = 0; i < skillLbTab.Length;i++)
		{
			//defaule close
			skillLbTab[i].Find("no_bg").gameObject.SetActive(false);
		}
	}
    
    /// <summary>
    /// Starts or resumes a slot's cooldown. cdTime defaults to the full configured length, and a
    /// given remainder is clamped to zero or more.
    /// </summary>
    private void coolTimeShowWithIndex(int index, float cdTime = initCdTime)
    {
        clickNowBtn = index;

        Transform skillLab = skillLbTab[index];
        //lb_container
        skillItem = skillLab.Find("lb_container");
        
        skillItem.gameObject.SetActive(true);
        bool openFlag = false;
        // Checked before this slot's time is set: if any slot is already counting,
        // skillTimerUpdate is running and a second repeating call is not started.
        for(int i = 0; i < saveTime.Length;i++)
        {
            if(saveTime[i] > 0)
            {
                openFlag = true;
                break;
            }
        }
        if (cdTime == initCdTime)
        {
            saveTime[index] = getInitTimeWithIndex(index);
        }
        else
        {
            saveTime[index] = (cdTime > 0) ? cdTime : 0;
        }
	  
		// Example: a 60-second cooldown loses 1/60 of the bar per tick.
		saveCellTime[index] = (float)(1d / skillCDTime[index]);

		// A resumed cooldown starts the bar part-full, e.g. 30 s left of 60 gives 0.5. Zeroing
		// skillInitTime keeps later uses of this slot from reusing that remainder.
		if(skillInitTime[index] != 0)
		{
			skillBarTab[index].fillAmount = saveCellTime[index] * skillInitTime[index];
			skillInitTime[index] = 0;
		}
		

        if (!openFlag)
        {
            InvokeRepeating("skillTimerUpdate", 0, 1f);
        }
        // Tapping the running cooldown opens the window for clearing it with diamonds.
        UIEventListener.Get(skillLbConTab[index]).onClick = onClickDELLTime;
    }
	
	private void onSkillEndFunc(GameObject btn)
	{
        // Restores the released sprite when a drag ends, since no click follows it.
        riseBtn.spriteName = "skill_btn_1";
	}
	
	private void onRiseSpeed(GameObject btn)
	{
		// Each tap raises the bonus by 2 and refreshes the label, and restores the sprite that
		// onRisePress switched to pressed.
		skill1Battle += 2;
        riseBtn.spriteName = "skill_btn_1";
        skill1HitLab.text = string.Format(GameText.GetStr("skill_hit"), skill1Battle);
	}
	
	private void onRisePress(GameObject btn,bool isDown)
	{
        if (isDown)
            riseBtn.spriteName = "skill_btn_2";
	}
	
	private void skill1Update()
	{
		// Counts down in 0.1 s steps. On reaching zero the repeat stops, the panel hides and the
		// skill fires with the accumulated bonus.
		skill1Time1 -= 0.1f;
		if(skill1Time1 <= 0)
		{
			CancelInvoke("skill1Update");
			
            GameObject skill1 = FindTransform("Container/skill1_panel").gameObject;
			
            skill1.SetActive(false);
			skill1Call();
		}
		
		skill1TimeLab.text = Convert.ToDouble(skill1Time1).ToString("0.0");
	}
	
	private void skill1Call()
	{
        //skill
		GameFightMgr.GetHeroCreateMgr().PlayerSkill_1(skill1Battle);
		// The bonus goes back to its base right after firing, so the next use starts fresh.
		skill1Battle = skillData1.percent;
        riseBtn.spriteName = "skill_btn_1";
	}
	
	private void skillTimerUpdate()
	{
		// flag records whether any slot still has time, so the repeat stops once every cooldown
		// has ended.
		bool flag = false;
		for(int i = 0; i < saveTime.Length;i++)
		{
			// Slots under 1 second are treated as idle and skipped. Each tick takes one second
			// off, updates the label and shrinks the bar by that slot's per-second share.
			if(saveTime[i] >= 1)
			{
				saveTime[i] -= 1;
				skillTimeTab[i].text = UtilTools.getTimeWithSec((int)saveTime[i]);
				skillBarTab[i].fillAmount -= saveCellTime[i];
				
				if(saveTime[i] == 0)
				{
					// If the cooldown-clearing window was opened for this slot, it is closed, as
					// nothing is left to clear.
					if(clickNowBtn == i)
					{
						SkillDeleTimeController delConller =  UI.Controller.UIManager.GetControler<SkillDeleTimeController>();
						if(delConller != null)
						{
							delConller.GoBack();
						}
					}
					
					initSkill(i);
				}
				else
				{
					flag = true;
				}
			}
		}
		if(!flag)
		{
			CancelInvoke("skillTimerUpdate");
		}
	}
	public void initSkill(int index)
	{
		// Refills the bar and hides the cooldown overlay for a slot whose cooldown ended or was
		// cleared, and drops its remaining time and stored expiry so no later opening resumes it.
		saveTime[index] = 0;
		setSkillExpiry(index, 0);
		skillBarTab[index].fillAmount = 1f;
		skillLbTab[index].Find("lb_container").gameObject.SetActive(false);
	}
	
	private void pressFun()
	{
		// Shows the explanation for the held slot: icon skill_img_N with N 1-based, its title and
		// its text, placed 120 units above the slot.
		isPress = true;
		
		int btnIndex = ComponentData.Get(_showBtn).Value;
		explainItem.gameObject.SetActive(true);
		headImg.spriteName = "skill_img_" + (btnIndex + 1);
		nameLab.text = skillTitle[btnIndex];
		explainLab.text = skillExplain[btnIndex];
		
		Vector3 posVector = skillLbTab[ComponentData.Get(_showBtn).Value].transform.localPosition;
		explainItem.transform.localPosition = new Vector3(posVector.x,posVector.y + 120,posVector.z);
	}
	
	public void UpdateWin()
	{
        initCDTimeFunc();
	}
	
	public void DestoryCallBack()
	{
		// Stops both repeating calls so they do not run after the window is destroyed.
		CancelInvoke("skillTimerUpdate");
		CancelInvoke("skill1Update");
	}
}
