/*
 * Collects a fixed group of ProtoID values into one static HashSet, mixing client-to-server (CS_)
 * and server-to-client (SC_) ids for heroes and hero upgrades, stage progress and sweeps,
 * chapters, offline PVP, battle lineups and campaigns. The static constructor fills the set before
 * the field is first reached. After that, callers only need to test membership, which HashSet
 * answers in constant time on average.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProtoEncryptList 
{
	/// <summary>
	/// The field is public, static and not readonly, so any code can add or remove entries, or
	/// replace the whole set, after it is filled; Contains returns false for any id that was never
	/// added.
	/// </summary>
	public static HashSet<ProtoID> protoEncryptList;
	
	/// <summary>
	/// Runs once, before the class is first used. A HashSet gives its insertion order no meaning,
	/// and adding an id twice leaves one entry, so the groups below can be arranged freely.
	/// </summary>
	static ProtoEncryptList()
	{
		protoEncryptList = new HashSet<ProtoID>();
		
		//英雄==========
		protoEncryptList.Add (ProtoID.SC_HEROES);
		protoEncryptList.Add (ProtoID.SC_HEROES_ADD);
		protoEncryptList.Add (ProtoID.SC_HEROES_UPDATE);
		protoEncryptList.Add (ProtoID.CS_HERO_IN_WAR);
		protoEncryptList.Add (ProtoID.SC_HEROES_IN_WAR);
		protoEncryptList.Add (ProtoID.CS_HERO_IN_WAR_PVP);
		protoEncryptList.Add (ProtoID.SC_HERO_IN_WAR_PVP_UPDATE);
		protoEncryptList.Add (ProtoID.CS_HERO_IN_WAR_PVP_ATTACK);
		protoEncryptList.Add (ProtoID.SC_HERO_IN_WAR_PVP_ATTACK_UPDATE);
		///// heroupgrade  
		protoEncryptList.Add (ProtoID.CS_HERO_STRENGTHEN);
		protoEncryptList.Add (ProtoID.SC_HERO_STRENGTHEN_RESULT);
		protoEncryptList.Add (ProtoID.CS_HERO_ENCHANT_REQUEST);
		protoEncryptList.Add (ProtoID.CS_HERO_UPGRADE_STAR_REQUEST);
		protoEncryptList.Add (ProtoID.SC_HERO_UPGRADE_STAR_REPLY);
		protoEncryptList.Add (ProtoID.SC_HERO_ENCHANT_REPLY);
		protoEncryptList.Add (ProtoID.CS_HERO_SKILL_UPGRADE_REQUEST);
		protoEncryptList.Add (ProtoID.SC_HERO_SKILL_UPGRADE_REPLY);
		
		
		//推图==========
		protoEncryptList.Add (ProtoID.SC_TUITU_UPDATE);
		protoEncryptList.Add (ProtoID.SC_TUITU_ENTER_BACK);
		protoEncryptList.Add (ProtoID.SC_TUITU_KILL_MONSTER_BACK);
		protoEncryptList.Add (ProtoID.CS_TUITU_KILL_MONSTER_CHECK);
		protoEncryptList.Add (ProtoID.SC_TUITU_TIMES_UPDATE);
		protoEncryptList.Add (ProtoID.SC_TUITU_SWEEP_TIMES);
		protoEncryptList.Add (ProtoID.CS_TUITU_SWEEP);
		protoEncryptList.Add (ProtoID.SC_TUITU_SWEEP_REWARD);
		//章节
		protoEncryptList.Add (ProtoID.SC_CHAPTER_S);
		protoEncryptList.Add (ProtoID.SC_UPDATE_CHAPTER);
		protoEncryptList.Add (ProtoID.CS_DRAW_CHAPTER_REWARDS_REQUEST);
		protoEncryptList.Add (ProtoID.SC_DRAW_CHAPTER_REWARDS_REPLY);		
		
		//pvp
		protoEncryptList.Add (ProtoID.SC_OFFLINE_PVP_UPDATE);
		protoEncryptList.Add (ProtoID.SC_OFFLINE_PVP_OBJECT_UPDATE);
		protoEncryptList.Add (ProtoID.CS_OFFLINE_PVP_START);
		protoEncryptList.Add (ProtoID.SC_OFFLINE_PVP_START_BACK);
		protoEncryptList.Add (ProtoID.CS_OFFLINE_PVP_KILL);
		protoEncryptList.Add (ProtoID.SC_OFFLINE_PVP_KILL_BACK);
		protoEncryptList.Add (ProtoID.CS_OFFLINE_PVP_END);
		protoEncryptList.Add (ProtoID.SC_OFFLINE_PVP_END_BACK);
		protoEncryptList.Add (ProtoID.CS_OFFLINE_PVP_RANK_QUERY);
		protoEncryptList.Add (ProtoID.SC_OFFLINE_PVP_RANK_UPDATE);
		protoEncryptList.Add (ProtoID.CS_OFFLINE_PVP_OBJECT_QUERY);
		protoEncryptList.Add (ProtoID.SC_OFFLINE_PVP_RANK_PROMOTE_REWARD);
		protoEncryptList.Add (ProtoID.CS_OFFLINE_PVP_OBJECT_HERO_QUERY);
		protoEncryptList.Add (ProtoID.SC_OFFLINE_PVP_OBJECT_HERO_UPDATE);
		
		//战斗
		protoEncryptList.Add(ProtoID.CS_HERO_IN_WAR_LIST_REQUEST);
		protoEncryptList.Add(ProtoID.SC_HERO_IN_WAR_LIST_REPLY);

		protoEncryptList.Add(ProtoID.SC_HERO_SKILL_POINT);
		protoEncryptList.Add(ProtoID.SC_UPDATE_HERO_SKILL_POINT);
		
		protoEncryptList.Add (ProtoID.CS_CREATE_HERO_REQUEST);
		protoEncryptList.Add (ProtoID.SC_CREATE_HERO_REPLY);
		protoEncryptList.Add(ProtoID.SC_HERO_SKILL_POINT_CONTROL_INFO);
		
		//章节
		protoEncryptList.Add (ProtoID.CS_CAMPAIGN_START);
		protoEncryptList.Add (ProtoID.SC_CAMPAIGN_START_BACK);
		protoEncryptList.Add (ProtoID.CS_CAMPAIGN_KILL_MONSTER);
		protoEncryptList.Add (ProtoID.CS_CAMPAIGN_END);
		protoEncryptList.Add (ProtoID.SC_CAMPAIGN_END_BACK);
		protoEncryptList.Add (ProtoID.CS_CAMPAIGN_STATUS_QUERY);
		// Has the same suffix as the line before but the SC_ direction; it adds its own entry only
		// if its ProtoID value differs from that one.
		protoEncryptList.Add (ProtoID.SC_CAMPAIGN_STATUS_QUERY);
		protoEncryptList.Add (ProtoID.SC_HERO_CAMPAIGN_LIST);
		protoEncryptList.Add (ProtoID.SC_CAMPAIGN_KILL_MONSTER_BACK);
		protoEncryptList.Add (ProtoID.CS_CAMPAIGN_DRAW_REWARD);
		protoEncryptList.Add (ProtoID.SC_CAMPAIGN_DRAW_REWARD);
	}
	
}
