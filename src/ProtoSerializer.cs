/*
 * Converts game network messages between protobuf bytes and typed objects, in both directions. It
 * pairs each ProtoID value with one generated class in the network namespace. ParseFrom reads one
 * message body from a stream and returns it as object, and Serialize casts a caller's object to
 * the paired class and writes it to a stream. Both methods push the ID through a chain of nine
 * switch statements grouped by feature. A message reads back only when both methods pair its ID
 * with the same class. Neither method keeps state, and an ID missing from every switch yields null
 * on reading and writes nothing on writing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using System.Net.Sockets;
using System.Timers;
using System.IO;

/// <summary>
/// Has no fields, so each call depends only on its arguments, and the two methods can be called in
/// any order with no setup step. All encoding and decoding is handed to ProtoBuf.Serializer. This
/// class only chooses the generic type argument, which is needed because the protobuf wire format
/// does not record which message type a body holds.
/// </summary>
public class ProtoSerializer
{
    /// <summary>
    /// Decodes the bytes from the stream's current position into the class paired with protoType
    /// and returns that instance as object, so the caller must cast it to the same class. A
    /// protobuf body carries no type tag, so this method's choice is the only thing that says what
    /// the bytes mean. Passing the wrong ID can produce an object filled from another message's
    /// field numbers rather than an error. When no switch lists the ID, the method returns null
    /// without reading from the stream.
    /// </summary>
    public static object ParseFrom(ProtoID protoType, Stream stream)
    {
        // The lookup is split into nine consecutive switches. Within each switch of this method
        // every case returns, so a match leaves the method at once, while a miss reaches the
        // default and falls into the next switch. For example, SC_GUILD_CREATE_BACK misses here
        // and is found in the second switch. If an ID ever appeared in two of these blocks, the
        // earlier block would decide its type.
        switch (protoType)
        {
            // Protobuf messages have no end marker, so Deserialize reads the stream through to its
            // end. The stream passed in should be positioned at this message's first byte and hold
            // nothing after it, or any trailing bytes are parsed as further fields of the reply.
            case ProtoID.SC_LOGIN_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_login_reply>(stream);/*	登录返回*/
            // cs_ request classes can be decoded here as well as sc_ replies, so the method
            // accepts a message travelling in either direction. Nothing in this code checks which
            // side sent the bytes.
            case ProtoID.CS_LOGIN_OUT: return ProtoBuf.Serializer.Deserialize<network.cs_login_out>(stream);/*	登出请求*/
            case ProtoID.CS_LOGIN_RECONNECTION: return ProtoBuf.Serializer.Deserialize<network.cs_login_reconnection>(stream);/*	重连请求*/
            // This reply uses its own class, separate from the SC_LOGIN_REPLY case. A handler that
            // casts this result to network.sc_login_reply gets an InvalidCastException, even
            // though both are login replies.
            case ProtoID.SC_LOGIN_RECONNECTION_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_login_reconnection_reply>(stream);/*	登录返回*/
            case ProtoID.SC_PLAYER_BASE_INFO: return ProtoBuf.Serializer.Deserialize<network.sc_player_base_info>(stream);/*	玩家基本信息*/
            // A removal message is decoded into its own class like any other. Reading the object
            // does not change any bag state; applying the removal is left to whoever receives the
            // returned object.
            case ProtoID.SC_DELETE_ITEM: return ProtoBuf.Serializer.Deserialize<network.sc_delete_item>(stream);/*	删除背包中一格道具*/
            case ProtoID.CS_USE_ITEM: return ProtoBuf.Serializer.Deserialize<network.cs_use_item>(stream);/*	使用道具 */
            case ProtoID.CS_SELL_ITEM: return ProtoBuf.Serializer.Deserialize<network.cs_sell_item>(stream);/*	出售道具 */
            // The six bag cases below pair the full push, the _add push and the _update push with
            // three separate classes, first for equipment and then for other items. A handler has
            // to switch on the same ID before casting, because an _add body cast as the full-list
            // class throws.
            case ProtoID.SC_BAG_EQUIPMENTS: return ProtoBuf.Serializer.Deserialize<network.sc_bag_equipments>(stream);/*	背包内装备--全部推送*/
            case ProtoID.SC_BAG_EQUIPMENTS_ADD: return ProtoBuf.Serializer.Deserialize<network.sc_bag_equipments_add>(stream);/*	增量推送角色背包的装备*/
            case ProtoID.SC_BAG_EQUIPMENTS_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_bag_equipments_update>(stream);/*	容量推送角色背包装备更新*/
            // Equipment and other items use separate IDs and classes. Bytes pushed for equipment,
            // decoded through this ID, are mapped onto sc_bag_others field numbers, which may
            // succeed silently with mismatched data.
            case ProtoID.SC_BAG_OTHERS: return ProtoBuf.Serializer.Deserialize<network.sc_bag_others>(stream);/*	背包内其他物品--全部推送*/
            case ProtoID.SC_BAG_OTHERS_ADD:return ProtoBuf.Serializer.Deserialize<network.sc_bag_others_add>(stream);/*	增量推送角色背包的道具*/
            case ProtoID.SC_BAG_OTHERS_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_bag_others_update>(stream);/*	推送角色背包道具*/
            // Like every case in this switch, this one returns straight away. The later guild,
            // tongque and common switches are never consulted for a repeat-login push.
            case ProtoID.SC_LOGIN_REPEAT: return ProtoBuf.Serializer.Deserialize<network.sc_login_repeat>(stream);/*	重复登录推送*/
            case ProtoID.CS_PLAYER_BASE_INFO_MODIFY: return ProtoBuf.Serializer.Deserialize<network.cs_player_base_info_modify>(stream);/*	玩家属性修改请求*/
            case ProtoID.SC_PLAYER_BASE_INFO_MODIFY_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_player_base_info_modify_back>(stream);/*	玩家属性修改返回*/
            // Three hero cases follow: full list, additions and updates. Each returns a different
            // class, so code that caches hero state has to apply them by ID, not by inspecting the
            // returned object's shape.
            case ProtoID.SC_HEROES: return ProtoBuf.Serializer.Deserialize<network.sc_heroes>(stream);/*	推送：英雄列表*/
            case ProtoID.SC_HEROES_ADD: return ProtoBuf.Serializer.Deserialize<network.sc_heroes_add>(stream);/*	推送：添加的新英雄列表*/
            case ProtoID.SC_HEROES_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_heroes_update>(stream);/*	推送：英雄列表更新*/
            // CS_HERO_IN_WAR and SC_HEROES_IN_WAR differ by one letter but decode to different
            // classes, one for the request and one for the push. The enum value alone chooses
            // between them, so the two must not be swapped when a handler is registered.
            case ProtoID.CS_HERO_IN_WAR: return ProtoBuf.Serializer.Deserialize<network.cs_hero_in_war>(stream);/*	英雄上阵/下阵操作*/
            case ProtoID.SC_HEROES_IN_WAR: return ProtoBuf.Serializer.Deserialize<network.sc_heroes_in_war>(stream);/*	推送出战英雄列表*/
            // Compound request and reply sit next to each other. Either can be decoded here, which
            // lets a test round-trip a request through Serialize and back through this method.
            case ProtoID.CS_ITEM_COMPOUND_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_item_compound_req>(stream);/*	道具合成请求*/
            case ProtoID.SC_ITEM_COMPOUND_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_item_compound_reply>(stream);/*	道具合成回应*/
            // The plain in-war pair above and the two PVP pairs below (own layout and attack
            // layout) use four separate request classes and their own update classes. Decoding a
            // PVP layout through the plain CS_HERO_IN_WAR ID would apply the wrong class to the
            // bytes.
            case ProtoID.CS_HERO_IN_WAR_PVP: return ProtoBuf.Serializer.Deserialize<network.cs_hero_in_war_pvp>(stream);/*	英雄上阵/下阵操作 (pvp玩家自己的阵法排列) */
            case ProtoID.SC_HERO_IN_WAR_PVP_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_hero_in_war_pvp_update>(stream);/*	推送出战英雄列表(pvp玩家自己的阵法排列) */
            case ProtoID.CS_HERO_IN_WAR_PVP_ATTACK: return ProtoBuf.Serializer.Deserialize<network.cs_hero_in_war_pvp_attack>(stream);/*	英雄上阵/下阵操作 (pvp玩家攻击的阵法排列) */
            case ProtoID.SC_HERO_IN_WAR_PVP_ATTACK_UPDATE:return ProtoBuf.Serializer.Deserialize<network.sc_hero_in_war_pvp_attack_update>(stream);/*	pvp玩家攻击的阵法排列的变化*/
            // Strengthen request and result sit side by side. The result has its own sc_ class,
            // and nothing here links a result to the request that caused it.
            case ProtoID.CS_HERO_STRENGTHEN: return ProtoBuf.Serializer.Deserialize<network.cs_hero_strengthen>(stream);/*	英雄强化请求*/
            case ProtoID.SC_HERO_STRENGTHEN_RESULT: return ProtoBuf.Serializer.Deserialize<network.sc_hero_strengthen_result>(stream);/*	英雄强化结果*/
            // The upgrade requests are listed job first, then star, while their replies are listed
            // star first, then job. Order inside a switch has no effect, since C# matches case
            // labels by value, not by position.
            case ProtoID.CS_HERO_UPGRADE_JOB_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_hero_upgrade_job_request>(stream);/*	英雄升品请求*/
            case ProtoID.CS_HERO_UPGRADE_STAR_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_hero_upgrade_star_request>(stream);/*	英雄升星请求*/
            // A star-upgrade reply returns sc_hero_upgrade_star_reply even though it is listed
            // before the job reply; each ID still maps to exactly one class.
            case ProtoID.SC_HERO_UPGRADE_STAR_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_hero_upgrade_star_reply>(stream);/*	英雄升星回应*/
            case ProtoID.SC_HERO_UPGRADE_JOB_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_hero_upgrade_job_reply>(stream);/*	英雄升品回应*/
            case ProtoID.CS_HERO_SKILL_UPGRADE_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_hero_skill_upgrade_request>(stream);/*	英雄技能升级请求*/
            case ProtoID.SC_HERO_SKILL_UPGRADE_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_hero_skill_upgrade_reply>(stream);/*	英雄技能升级返回 */
            // Shop purchase, shop item control and purchase result decode to three unrelated
            // classes. An SC_SHOP_BUY_RESULT body is not an update of shop items, so a cache
            // refresh needs SC_UPDATE_SHOPITEMS_CONTROL.
            case ProtoID.CS_SHOP_BUY: return ProtoBuf.Serializer.Deserialize<network.cs_shop_buy>(stream);/*	商店购买*/
            case ProtoID.SC_UPDATE_SHOPITEMS_CONTROL:return ProtoBuf.Serializer.Deserialize<network.sc_update_shopitems_control>(stream);/*	商店更新*/
            case ProtoID.SC_SHOP_BUY_RESULT: return ProtoBuf.Serializer.Deserialize<network.sc_shop_buy_result>(stream);/*	商店购买回应*/
            // A tips push is decoded like any other message. Its zero-length form is still a valid
            // protobuf body and decodes to an instance whose fields hold their defaults.
            case ProtoID.SC_TIPS: return ProtoBuf.Serializer.Deserialize<network.sc_tips>(stream);/*	tips消息*/
            // The scroll full-list, add and update cases each return their own class. Add and
            // update carry the same existing comment text but are still separate IDs with separate
            // classes.
            case ProtoID.SC_BAG_SCROLL: return ProtoBuf.Serializer.Deserialize<network.sc_bag_scroll>(stream);/*	包含所有滚动条公告数据列表*/
            case ProtoID.SC_BAG_SCROLL_ADD: return ProtoBuf.Serializer.Deserialize<network.sc_bag_scroll_add>(stream);/*	播放一条滚动条数据*/
            case ProtoID.SC_BAG_SCROLL_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_bag_scroll_update>(stream);/*	播放一条滚动条数据*/
            case ProtoID.CS_SHOP_DISCOUNT_BUY_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_shop_discount_buy_request>(stream);/*	特价商店请求购买并转发充值服务器*/
            // Marks the end of the login data push in the ID set it belongs to. Decoding it needs
            // no other state; the returned object is handed back like any other.
            case ProtoID.SC_LOGIN_PROTO_COMPLETE: return ProtoBuf.Serializer.Deserialize<network.sc_login_proto_complete>(stream);/*	登录完成请求*/
            case ProtoID.CS_COMPOUND_ONE_KEY_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_compound_one_key_req>(stream);/*	碎片一键合成请求*/
            case ProtoID.SC_COMPOUND_ONE_KEY_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_compound_one_key_reply>(stream);/*	碎片一键合成*/
            // The exclusive-equipment cases come in request and reply pairs: open, up, append-opt
            // and item-strengthen. Each of the eight IDs maps to its own class, so open and up
            // replies are not interchangeable.
            case ProtoID.CS_HERO_EXCLUSIVE_OPEN_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_hero_exclusive_open_request>(stream);/*	英雄专属装备开启请求*/
            case ProtoID.SC_HERO_EXCLUSIVE_OPEN_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_hero_exclusive_open_reply>(stream);/*	英雄专属装备开启返回*/
            case ProtoID.CS_HERO_EXCLUSIVE_UP_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_hero_exclusive_up_request>(stream);/*	英雄专属装备升级请求*/
            case ProtoID.SC_HERO_EXCLUSIVE_UP_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_hero_exclusive_up_reply>(stream);/*	英雄专属装备升级返回*/
            case ProtoID.CS_HERO_EXCLUSIVE_APPEND_OPT_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_hero_exclusive_append_opt_request>(stream);/*	英雄专属装备附加属性请求*/
            case ProtoID.SC_HERO_EXCLUSIVE_APPEND_OPT_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_hero_exclusive_append_opt_reply>(stream);/*	英雄专属装备附加属性返回*/
            case ProtoID.CS_HERO_ITEM_STRENGTHEN_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_hero_item_strengthen_request>(stream);/*	英雄专属装备强化请求*/
            case ProtoID.SC_HERO_ITEM_STRENGTHEN_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_hero_item_strengthen_reply>(stream);/*	英雄专属装备强化返回*/
            // The wuhun cases are one info push and two request and reply pairs. The info push is
            // decoded whole each time; this method does not merge it with earlier state.
            case ProtoID.SC_WUHUN_INFO: return ProtoBuf.Serializer.Deserialize<network.sc_wuhun_info>(stream);/*	武魂各部位开启信息*/
            case ProtoID.CS_WUHUN_OPEN_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_wuhun_open_request>(stream);/*	解锁附魂装备请求*/
            case ProtoID.SC_WUHUN_OPEN_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_wuhun_open_reply>(stream);/*	解锁附魂装备返回*/
            case ProtoID.CS_WUHUN_UP_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_wuhun_up_request>(stream);/*	强化附魂装备请求*/
            case ProtoID.SC_WUHUN_UP_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_wuhun_up_reply>(stream);/*	强化附魂装备返回*/
            // The tuitu group mixes pushes (update, times update, sweep reward) with request and
            // reply pairs. The ID decides which, and nothing in the stream does.
            case ProtoID.SC_TUITU_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_tuitu_update>(stream);/* 推送推图数据 */
            case ProtoID.CS_TUITU_ENTER: return ProtoBuf.Serializer.Deserialize<network.cs_tuitu_enter>(stream);/* 请求进入战斗 */
            case ProtoID.SC_TUITU_ENTER_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_tuitu_enter_back>(stream);/* 进入战斗回应 */
            case ProtoID.CS_TUITU_KILL_MONSTER: return ProtoBuf.Serializer.Deserialize<network.cs_tuitu_kill_monster>(stream);/* 请求回报杀怪 */
            case ProtoID.SC_TUITU_KILL_MONSTER_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_tuitu_kill_monster_back>(stream);/* 发送杀怪数据 */
            case ProtoID.CS_TUITU_KILL_MONSTER_CHECK: return ProtoBuf.Serializer.Deserialize<network.cs_tuitu_kill_monster_check>(stream);/* 发送杀怪检测任务 */
            case ProtoID.SC_TUITU_TIMES_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_tuitu_times_update>(stream);/* 更新次数 */
            case ProtoID.CS_TUITU_SWEEP: return ProtoBuf.Serializer.Deserialize<network.cs_tuitu_sweep>(stream);/* 推图扫荡 */
            case ProtoID.SC_TUITU_SWEEP_REWARD: return ProtoBuf.Serializer.Deserialize<network.sc_tuitu_sweep_reward>(stream);/* 推图扫荡 */
            // SC_CHAPTER_S and SC_UPDATE_CHAPTER carry no comment but follow the same rule. Each
            // returns its own class, and Serialize pairs them with the same classes.
            case ProtoID.SC_CHAPTER_S: return ProtoBuf.Serializer.Deserialize<network.sc_chapter_s>(stream);
            case ProtoID.SC_UPDATE_CHAPTER: return ProtoBuf.Serializer.Deserialize<network.sc_update_chapter>(stream);
            // The draw-rewards request and reply complete the chapter cases. After this case the
            // switch moves on to the offline PVP IDs, still inside the first switch.
            case ProtoID.CS_DRAW_CHAPTER_REWARDS_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_draw_chapter_rewards_request>(stream);/* 领取副本章节星数奖励请求 */
            case ProtoID.SC_DRAW_CHAPTER_REWARDS_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_draw_chapter_rewards_reply>(stream);/* 领取副本章节星数奖励返回 */
           
            // Offline PVP cases start here. Start, kill and end each have a cs_ request and an sc_
            // _back reply with separate classes, for example CS_OFFLINE_PVP_START to
            // cs_offline_pvp_start and SC_OFFLINE_PVP_START_BACK to sc_offline_pvp_start_back.
            case ProtoID.SC_OFFLINE_PVP_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_offline_pvp_update>(stream);/*	离线对战玩家状态更新*/
            case ProtoID.SC_OFFLINE_PVP_OBJECT_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_offline_pvp_object_update>(stream);/*	离线对战对象刷新*/
            case ProtoID.CS_OFFLINE_PVP_START: return ProtoBuf.Serializer.Deserialize<network.cs_offline_pvp_start>(stream);/*	离线对战战斗开始*/
            case ProtoID.SC_OFFLINE_PVP_START_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_offline_pvp_start_back>(stream);/*	离线对战战斗开始返回*/
            case ProtoID.CS_OFFLINE_PVP_KILL: return ProtoBuf.Serializer.Deserialize<network.cs_offline_pvp_kill>(stream);/*	离线对战玩家被攻击*/
            case ProtoID.SC_OFFLINE_PVP_KILL_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_offline_pvp_kill_back>(stream);/*	离线对战玩家被攻击返回*/
            case ProtoID.CS_OFFLINE_PVP_END: return ProtoBuf.Serializer.Deserialize<network.cs_offline_pvp_end>(stream);/*	离线对战战斗结束*/
            case ProtoID.SC_OFFLINE_PVP_END_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_offline_pvp_end_back>(stream);/*	离线对战战斗结束返回*/
            // The rank query and the rank update are not a shared class. Decoding the update with
            // the query's ID would interpret rank-list bytes with the query's field numbers.
            case ProtoID.CS_OFFLINE_PVP_RANK_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_offline_pvp_rank_query>(stream);/*	离线对战排行榜查询*/
            case ProtoID.SC_OFFLINE_PVP_RANK_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_offline_pvp_rank_update>(stream);/*	离线对战排行榜更新*/
            case ProtoID.CS_OFFLINE_PVP_OBJECT_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_offline_pvp_object_query>(stream);/*	离线对战对象刷新*/
            case ProtoID.SC_OFFLINE_PVP_RANK_PROMOTE_REWARD: return ProtoBuf.Serializer.Deserialize<network.sc_offline_pvp_rank_promote_reward>(stream);/*	离线对战排名提升*/
            case ProtoID.CS_OFFLINE_PVP_OBJECT_HERO_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_offline_pvp_object_hero_query>(stream);/*	离线对战对方英雄数据查看*/
            case ProtoID.SC_OFFLINE_PVP_OBJECT_HERO_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_offline_pvp_object_hero_update>(stream);/*	离线对战对方英雄数据更新*/
            // Points-reward request and reply decode to two classes. The _BACK class is a separate
            // type, not an extended form of the request.
            case ProtoID.CS_OFFLINE_PVP_DRAW_POINTS_REWARD: return ProtoBuf.Serializer.Deserialize<network.cs_offline_pvp_draw_points_reward>(stream);/*	请求值领取离线对战奖励*/
            case ProtoID.SC_OFFLINE_PVP_DRAW_POINTS_REWARD_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_offline_pvp_draw_points_reward_back>(stream);/*	请求值领取离线对战奖励返回*/
            case ProtoID.CS_OFFLINE_PVP_WAR_INFO_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_offline_pvp_war_info_query>(stream);/*	离线对战成就信息请求*/
            case ProtoID.SC_OFFLINE_PVP_WAR_INFO_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_offline_pvp_war_info_update>(stream);/*	离线对战成就信息推送(包括战报)*/
            // The mission full push, update, add and delete are four classes. A client cache has
            // to treat them by ID, since a delete body decoded as the full push would look like an
            // almost empty mission list.
            case ProtoID.SC_MISSION: return ProtoBuf.Serializer.Deserialize<network.sc_mission>(stream);/*	推送每日任务数据*/
            case ProtoID.SC_MISSION_UPDATE:return ProtoBuf.Serializer.Deserialize<network.sc_mission_update>(stream);/*	推送每日任务数据更新*/
            case ProtoID.SC_MISSION_ADD: return ProtoBuf.Serializer.Deserialize<network.sc_mission_add>(stream);/*	推送每日新加入数据*/
            case ProtoID.SC_MISSION_DEL: return ProtoBuf.Serializer.Deserialize<network.sc_mission_del>(stream);/*	推送每日删除数据*/
            // Drawing a mission reward is a request and reply pair. The reply's class is named
            // sc_draw_mission_result_reply, not sc_draw_mission_reply, so a cast must use the full
            // name.
            case ProtoID.CS_DRAW_MISSION_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_draw_mission_request>(stream);/*	领取任务奖励*/
            case ProtoID.SC_DRAW_MISSION_RESULT_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_draw_mission_result_reply>(stream);/*	领取任务奖励返回*/
            // Two families of equip IDs follow: the plain use and take-off cases and the _NEW_
            // variants. They map to different classes, so a handler for one family does not accept
            // the other's objects.
            case ProtoID.CS_USE_EQUIP_ITEM_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_use_equip_item_request>(stream);/*	佩带装备请求*/
            case ProtoID.SC_USE_EQUIP_ITEM_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_use_equip_item_reply>(stream);/*	佩带装备返回*/
            // CS_USE_NEW_EQUIP_ITEM_REQUEST has no paired _NEW_ use reply case in this switch,
            // while the take-off _NEW_ pair has both directions. Only the IDs shown here decode.
            case ProtoID.CS_USE_NEW_EQUIP_ITEM_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_use_new_equip_item_request>(stream);/*	使用装备请求由于英雄整合调用该接口*/
            case ProtoID.CS_TAKE_OFF_NEW_EQUIP_ITEM_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_take_off_new_equip_item_request>(stream);/*	脱下装备请求由于英雄整合调用该*/
            case ProtoID.SC_TAKE_OFF_NEW_EQUIP_ITEM_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_take_off_new_equip_item_reply>(stream);/*	脱下装备请求由于英雄整合调用该*/
            case ProtoID.CS_USE_EQUIP_ITEM_ALL_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_use_equip_item_all_request>(stream);/*	换佩带装备请求*/
            case ProtoID.SC_USE_EQUIP_ITEM_ALL_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_use_equip_item_all_reply>(stream);/*	换佩带装备返回*/
            case ProtoID.CS_TAKE_OFF_EQUIP_ITEM_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_take_off_equip_item_request>(stream);/*	脱下装备请求*/
            case ProtoID.SC_TAKE_OFF_EQUIP_ITEM_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_take_off_equip_item_reply>(stream);/*	脱下装备返回*/
            // The mail cases split into pushes (full list, user add, system add, delete, updates)
            // and request and reply pairs (draw, delete), plus a read request with no reply case.
            // Each decodes to its own class.
            case ProtoID.SC_MAILS: return ProtoBuf.Serializer.Deserialize<network.sc_mails>(stream);/*	推送邮件数组*/
            case ProtoID.SC_USER_MAIL_ADD: return ProtoBuf.Serializer.Deserialize<network.sc_user_mail_add>(stream);/*	添加个人邮件*/
            case ProtoID.SC_SYSTEM_MAIL_ADD: return ProtoBuf.Serializer.Deserialize<network.sc_system_mail_add>(stream);/*	添加系统公告*/
            case ProtoID.SC_MAIL_DEL: return ProtoBuf.Serializer.Deserialize<network.sc_mail_del>(stream);/*	通知删除邮件奖励或公告*/
            // The draw request and SC_MAIL_DRAW_REPLY are not adjacent in this list; case order
            // does not matter, only the value match.
            case ProtoID.CS_MAIL_DRAW_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_mail_draw_request>(stream);/*	抽取奖励请求*/
            case ProtoID.SC_USER_MAIL_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_user_mail_update>(stream);/*	更新个人邮件信息*/
            case ProtoID.SC_SYSTEM_MAIL_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_system_mail_update>(stream);/*	更新系统公告信息*/
            case ProtoID.SC_MAIL_DRAW_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_mail_draw_reply>(stream);/*	邮件中附件物品领取结果*/
            case ProtoID.CS_MAIL_DELETE_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_mail_delete_request>(stream);/*	删除邮件请求*/
            case ProtoID.SC_MAIL_DELETE_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_mail_delete_reply>(stream);/*	删除邮件回复*/
            case ProtoID.CS_READ_MAIL: return ProtoBuf.Serializer.Deserialize<network.cs_read_mail>(stream);/*	阅读邮件*/
            // Chat uses one class per direction: cs_player_chat for what the client sends and
            // sc_player_chat for what it receives. Using one ID for both directions would decode
            // with the wrong class.
            case ProtoID.CS_PLAYER_CHAT: return ProtoBuf.Serializer.Deserialize<network.cs_player_chat>(stream);/*	聊天请求*/
            case ProtoID.SC_PLAYER_CHAT: return ProtoBuf.Serializer.Deserialize<network.sc_player_chat>(stream);/*	聊天推送*/
            // The energy push has no request case. It is decoded whenever its ID arrives,
            // independent of any earlier message.
            case ProtoID.SC_PLAYER_ENERGY: return ProtoBuf.Serializer.Deserialize<network.sc_player_energy>(stream);/*	体力通知*/
            case ProtoID.CS_PLAYER_DAILY_REWARD: return ProtoBuf.Serializer.Deserialize<network.cs_player_daily_reward>(stream);/*	领取内置奖励请求*/
            case ProtoID.SC_PLAYER_DAILY_REWARD_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_player_daily_reward_update>(stream);/*	玩家每日内置奖励推送*/
            case ProtoID.CS_PLAYER_CHECKIN_REWARD: return ProtoBuf.Serializer.Deserialize<network.cs_player_checkin_reward>(stream);/*	玩家签到奖励*/
            case ProtoID.SC_PLAYER_CHECKIN_REWARD_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_player_checkin_reward_update>(stream);/*	签到奖励推送*/
            case ProtoID.SC_PLAYER_REWARD_NOTICE: return ProtoBuf.Serializer.Deserialize<network.sc_player_reward_notice>(stream);/*	玩家1日内奖励通知*/
            // Quick buy has a request and a _BACK reply here. The gold-specific reply
            // SC_PLAYER_QUICK_BUY_GOLD_BACK is in the second switch, so that ID costs one extra
            // switch comparison before it matches.
            case ProtoID.CS_PLAYER_QUICK_BUY: return ProtoBuf.Serializer.Deserialize<network.cs_player_quick_buy>(stream);/*	快捷购*/
            case ProtoID.SC_PLAYER_QUICK_BUY_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_player_quick_buy_back>(stream);/*	快捷购返回*/
            case ProtoID.SC_PLAYER_SYS_NOTICE: return ProtoBuf.Serializer.Deserialize<network.sc_player_sys_notice>(stream);/*	系统公告通知*/
            case ProtoID.SC_PLAYER_VIP_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_player_vip_update>(stream);/*	玩家vip信息推送*/
            case ProtoID.SC_PLAYER_VIP_BUY_TIMES_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_player_vip_buy_times_update>(stream);/*	玩家vip各种已释放功能购买次数更新*/
            case ProtoID.SC_PLAYER_CHECKIN_REWARD_NOTICE: return ProtoBuf.Serializer.Deserialize<network.sc_player_checkin_reward_notice>(stream);/*	还有签到奖励未领取通知*/
            // The verify request and reply are decoded like any other pair. This method does
            // nothing beyond picking the class and parsing the fields.
            case ProtoID.CS_OPERATION_VERIFY_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_operation_verify_request>(stream);/*	运营商验证玩家请求*/
            case ProtoID.SC_OPERATION_VERIFY_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_operation_verify_reply>(stream);/*	运营商验证玩家回复*/
            case ProtoID.CS_PLAYER_CHECKIN_CONFIG_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_player_checkin_config_query>(stream);/*	玩家签到配置查询*/
            case ProtoID.SC_PLAYER_CHECKIN_CONFIG_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_player_checkin_config_update>(stream);/*	玩家签到配置更新*/
            // The friend cases follow. Most requests have a _BACK or notice counterpart, and each
            // ID decodes on its own without reference to the friend list.
            case ProtoID.CS_FRIEND_LIST_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_friend_list_query>(stream);/*	好友查询*/
            case ProtoID.SC_FRIEND_LIST_QUERY_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_friend_list_query_back>(stream);/*	好友查询返回*/
            case ProtoID.CS_FRIEND_INFO_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_friend_info_query>(stream);/*	好友信息查询*/
            case ProtoID.SC_FRIEND_INFO_QUERY_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_friend_info_query_back>(stream);/*	好友信息查询结果*/
            // Adding a friend involves four IDs: the request, the _BACK reply, the notice to the
            // other player, and the choice request, plus the accept notice. All of them decode to
            // different classes.
            case ProtoID.CS_FRIEND_ADD: return ProtoBuf.Serializer.Deserialize<network.cs_friend_add>(stream);/*	添加好友申请*/
            case ProtoID.SC_FRIEND_ADD_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_friend_add_back>(stream);/*	请求添加好友返回*/
            case ProtoID.SC_FRIEND_ADD_NOTICE: return ProtoBuf.Serializer.Deserialize<network.sc_friend_add_notice>(stream);/*	有人请求添加我为好友通知*/
            case ProtoID.CS_FRIEND_ADD_CHOISE: return ProtoBuf.Serializer.Deserialize<network.cs_friend_add_choise>(stream);/*	选择同意或拒绝添加我的好友*/
            case ProtoID.SC_FRIEND_ADD_ACCEPT_NOTICE: return ProtoBuf.Serializer.Deserialize<network.sc_friend_add_accept_notice>(stream);/*	对方接受或拒绝添加好友通知*/
            case ProtoID.CS_FRIEND_DELETE: return ProtoBuf.Serializer.Deserialize<network.cs_friend_delete>(stream);/*	删除好友*/
            case ProtoID.CS_FRIEND_FIND_RANDOM: return ProtoBuf.Serializer.Deserialize<network.cs_friend_find_random>(stream);/*	随机查找好友*/
            case ProtoID.SC_FRIEND_FIND_RANDOM_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_friend_find_random_back>(stream);/*	随机查找好友返回*/
            // Gift and honor come in pairs where the cs_ and sc_ IDs share a suffix (for example
            // CS_FRIEND_GIVE_GIFT and SC_FRIEND_GIVE_GIFT) but decode to separate classes. Mixing
            // up the prefix swaps the class.
            case ProtoID.CS_FRIEND_GIVE_GIFT: return ProtoBuf.Serializer.Deserialize<network.cs_friend_give_gift>(stream);/*	赠送好友礼物*/
            case ProtoID.SC_FRIEND_DELETE: return ProtoBuf.Serializer.Deserialize<network.sc_friend_delete>(stream);/*	告知客户端好友删除了你*/
            case ProtoID.CS_FRIEND_GIFT_ONEKEY: return ProtoBuf.Serializer.Deserialize<network.cs_friend_gift_onekey>(stream);/*	一键赠送好友礼物*/
            case ProtoID.SC_FRIEND_GIFT_ONEKEY: return ProtoBuf.Serializer.Deserialize<network.sc_friend_gift_onekey>(stream);/*	一键赠送好友礼物返回*/
            case ProtoID.SC_FRIEND_GIVE_GIFT: return ProtoBuf.Serializer.Deserialize<network.sc_friend_give_gift>(stream);/*	有好友赠送你礼物*/
            // The honor give and get pairs follow the same prefix rule, with cs_ for the client
            // side and sc_ for the server side.
            case ProtoID.CS_FRIEND_GIVE_HONOR: return ProtoBuf.Serializer.Deserialize<network.cs_friend_give_honor>(stream);/*	给好友赠送友情点*/
            case ProtoID.SC_FRIEND_GIVE_HONOR: return ProtoBuf.Serializer.Deserialize<network.sc_friend_give_honor>(stream);/*	有好友赠送你友情点*/
            case ProtoID.CS_FRIEND_GET_HONOR: return ProtoBuf.Serializer.Deserialize<network.cs_friend_get_honor>(stream);/*	领取好友友情点*/
            case ProtoID.SC_FRIEND_GET_HONOR: return ProtoBuf.Serializer.Deserialize<network.sc_friend_get_honor>(stream);/*	领取好友友情点返回*/
            // This is the last case of the first switch. An ID not matched by here leaves through
            // the default below.
            case ProtoID.SC_LAST_GIVE_TIMES_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_last_give_times_update>(stream);/*	更新剩余赠送次数*/
            // Breaking out of this switch, rather than returning null, passes unmatched IDs on to
            // the guild switch below. Returning here would make every later block unreachable.
            default:
                break;
        }
        // Second switch: guild IDs plus a few currency and battle-end IDs. It is reached only by
        // IDs the first switch did not match.
        switch (protoType)
        {
            // Guild create, disband, join, kick and leave: requests and server pushes map to
            // separate classes. A cs_guild_disband request and an SC_GUILD_DISBAND push are
            // different types.
            case ProtoID.CS_GUILD_CREATE: return ProtoBuf.Serializer.Deserialize<network.cs_guild_create>(stream);/*公会-创建公会*/
            case ProtoID.SC_GUILD_CREATE_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_guild_create_back>(stream);/*公会-创建公会回应*/
            case ProtoID.CS_GUILD_DISBAND: return ProtoBuf.Serializer.Deserialize<network.cs_guild_disband>(stream);/*公会-解散公会*/
            case ProtoID.CS_GUILD_JOIN_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_guild_join_request>(stream);/*公会-申请加入公会*/
            case ProtoID.SC_GUILD_JOIN_REQUEST_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_guild_join_request_back>(stream);/*公会-申请加入公会的反馈*/
            case ProtoID.CS_GUILD_JOIN_RESPONSE: return ProtoBuf.Serializer.Deserialize<network.cs_guild_join_response>(stream);/*公会-审批加入公会*/
            case ProtoID.SC_GUILD_JOIN_RESPONSE_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_guild_join_response_back>(stream);/*公会-审批加入公会的返回*/
            case ProtoID.CS_GUILD_KICK: return ProtoBuf.Serializer.Deserialize<network.cs_guild_kick>(stream);/*公会-踢出公会*/
            case ProtoID.CS_GUILD_LEAVE: return ProtoBuf.Serializer.Deserialize<network.cs_guild_leave>(stream);/*公会-自己退出公会*/
            case ProtoID.CS_GUILD_INFO_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_guild_info_query>(stream);/*公会-查询公会信息*/
            // SC_GUILD_INFO_QUERY is an sc_ class that reuses the query's name. It is still
            // separate from cs_guild_info_query, and its bytes are a server push, not a request.
            case ProtoID.SC_GUILD_INFO_QUERY: return ProtoBuf.Serializer.Deserialize<network.sc_guild_info_query>(stream);/*公会-推送公会信息*/
            case ProtoID.SC_GUILD_DISBAND: return ProtoBuf.Serializer.Deserialize<network.sc_guild_disband>(stream);/*公会-公会解散推送*/
            case ProtoID.SC_GUILD_JOIN_NOTICE: return ProtoBuf.Serializer.Deserialize<network.sc_guild_join_notice>(stream);/*公会-有玩家请求加入推送*/
            case ProtoID.CS_GUILD_BASE_INFO_MODIFY: return ProtoBuf.Serializer.Deserialize<network.cs_guild_base_info_modify>(stream);/*公会-公会的基础信息队对方*/
            case ProtoID.SC_GUILD_BASE_INFO_MODIFY: return ProtoBuf.Serializer.Deserialize<network.sc_guild_base_info_modify>(stream);/*公会-公会基础信息发生变化*/
            case ProtoID.SC_GUILD_KICK_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_guild_kick_back>(stream);/*公会-踢出公会通知被踢对象*/
            case ProtoID.SC_GUILD_LEAVE: return ProtoBuf.Serializer.Deserialize<network.sc_guild_leave>(stream);/*公会-有玩家离开公会推送*/
            case ProtoID.SC_GUILD_NOTICE: return ProtoBuf.Serializer.Deserialize<network.sc_guild_notice>(stream);/*公会-公会简短公告更改推送*/
            // The list query uses the same naming for both directions, cs_guild_list_query and
            // sc_guild_list_query. Only the prefix on the ID chooses between them.
            case ProtoID.CS_GUILD_LIST_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_guild_list_query>(stream);/*公会-公会列表查询请求*/
            case ProtoID.SC_GUILD_LIST_QUERY: return ProtoBuf.Serializer.Deserialize<network.sc_guild_list_query>(stream);/*公会-公会列表查询反回*/
            case ProtoID.CS_GUILD_APPOINT_JOB: return ProtoBuf.Serializer.Deserialize<network.cs_guild_appoint_job>(stream);/*公会-公会任命职位*/
            case ProtoID.SC_GUILD_APPOINT_JOB: return ProtoBuf.Serializer.Deserialize<network.sc_guild_appoint_job>(stream);/*公会-公会任命返回*/
            case ProtoID.CS_SEARCH_GUILD: return ProtoBuf.Serializer.Deserialize<network.cs_search_guild>(stream);/*公会-搜索公会请求*/
            case ProtoID.SC_SEARCH_GUILD_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_search_guild_back>(stream);/*公会-搜索公会返回*/
            // CS_GUILD_PROMOTE_LEVEL has no reply case in this block. A reply to it, if one
            // arrives under an ID no switch lists, would make ParseFrom return null.
            case ProtoID.CS_GUILD_PROMOTE_LEVEL: return ProtoBuf.Serializer.Deserialize<network.cs_guild_promote_level>(stream);/*公会升级*/
            case ProtoID.CS_GUILD_CHECKIN_AWARD: return ProtoBuf.Serializer.Deserialize<network.cs_guild_checkin_award>(stream);/*领取公会签到奖励*/
            case ProtoID.SC_GUILD_CHECKIN_AWARD: return ProtoBuf.Serializer.Deserialize<network.sc_guild_checkin_award>(stream);/*领取公会签到奖励奖励*/
            case ProtoID.SC_GUILD_PLAYER_CHECKIN_DATA: return ProtoBuf.Serializer.Deserialize<network.sc_guild_player_checkin_data>(stream);/*玩家个人的公会签到数据返回*/
            // Tech query and skill cases map to tech_ classes without a guild_ prefix, so a search
            // for guild_ types alone would miss them.
            case ProtoID.CS_TECH_INFO_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_tech_info_query>(stream);/*公会-查询公会信息*/
            case ProtoID.SC_TECH_INFO_QUERY_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_tech_info_query_update>(stream);/*公会-推送公会科技技能信息*/
            case ProtoID.CS_TECH_SKILL_UPGRADE: return ProtoBuf.Serializer.Deserialize<network.cs_tech_skill_upgrade>(stream);/*公会-技能升级*/
            case ProtoID.SC_TECH_SKILL_UPGRADE_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_tech_skill_upgrade_back>(stream);/*公会-技能升级返回*/
            case ProtoID.CS_TECH_SKILL_CHANGE: return ProtoBuf.Serializer.Deserialize<network.cs_tech_skill_change>(stream);/*公会-技能切换*/
            case ProtoID.SC_TECH_SKILL_CHANGE_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_tech_skill_change_back>(stream);/*公会-技能切换返回*/
            case ProtoID.CS_GUILD_SEND_MAIL: return ProtoBuf.Serializer.Deserialize<network.cs_guild_send_mail>(stream);/*公会-发送公会邮件*/
            case ProtoID.SC_GUILD_SEND_MAIL_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_guild_send_mail_back>(stream);/*公会-发送公会邮件返回*/
            // The add, delete and alter broadcasts are three classes. Applying them in arrival
            // order is up to the caller; decoding one does not depend on the others.
            case ProtoID.SC_GUILD_ADD_INFO: return ProtoBuf.Serializer.Deserialize<network.sc_guild_add_info>(stream);/*公会-公会新增数据广播*/
            case ProtoID.SC_GUILD_DELETE_INFO: return ProtoBuf.Serializer.Deserialize<network.sc_guild_delete_info>(stream);/*公会-公会删除数据广播*/
            case ProtoID.SC_GUILD_ALTER_INFO: return ProtoBuf.Serializer.Deserialize<network.sc_guild_alter_info>(stream);/*公会-公会修改数据广播*/
            // The mijing cases follow. Battle end has a request case but no _BACK case in this
            // block.
            case ProtoID.CS_GUILD_MIJING_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_guild_mijing_query>(stream);/*公会-秘境查询请求*/
            case ProtoID.SC_GUILD_MIJING_QUERY_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_guild_mijing_query_back>(stream);/*公会-秘境查询返回*/
            case ProtoID.CS_GUILD_MIJING_ENTER_BATTLE: return ProtoBuf.Serializer.Deserialize<network.cs_guild_mijing_enter_battle>(stream);/*公会-秘境进入战斗*/
            case ProtoID.SC_GUILD_MIJING_ENTER_BATTLE_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_guild_mijing_enter_battle_back>(stream);/*公会-秘境进入战斗返回*/
            case ProtoID.CS_GUILD_MIJING_BATTLE_END: return ProtoBuf.Serializer.Deserialize<network.cs_guild_mijing_battle_end>(stream);/*公会-秘境战斗结束（成功）*/
            case ProtoID.CS_MIJING_ACTIVATE: return ProtoBuf.Serializer.Deserialize<network.cs_mijing_activate>(stream);/*秘境激活*/
            case ProtoID.SC_MIJING_ACTIVATE_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_mijing_activate_back>(stream);/*秘境激活返回*/
            // Impeach and recruit-speaker request and reply pairs decode independently. The _REQ
            // and _REPLY suffix convention starts in this part of the list, while earlier pairs
            // used _BACK.
            case ProtoID.CS_GUILD_IMPEACH_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_guild_impeach_req>(stream);/*弹劾会长请求*/
            case ProtoID.SC_GUILD_IMPEACH_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_guild_impeach_reply>(stream);/*弹劾会长请求返回*/
            case ProtoID.CS_GUILD_RECRUIT_SPEAKER_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_guild_recruit_speaker_req>(stream);/*请求帮会招聘宣言*/
            case ProtoID.SC_GUILD_RECRUIT_SPEAKER_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_guild_recruit_speaker_reply>(stream);/*请求帮会招聘宣言返回*/
            case ProtoID.CS_FRESH_MIJING_BATTLE_CD_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_fresh_mijing_battle_cd_req>(stream);/*刷新秘境CD*/
            case ProtoID.SC_FRESH_MIJING_BATTLE_CD_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_fresh_mijing_battle_cd_reply>(stream);/*刷新秘境CD返回*/
            // This reply sits in the guild switch although its ID is a player-level one. The block
            // a case sits in affects only how many switches are checked before the match.
            case ProtoID.SC_PLAYER_QUICK_BUY_GOLD_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_player_quick_buy_gold_back>(stream);/*	快捷购元宝返回*/
            case ProtoID.SC_PLAYER_CURRENCY_INFO: return ProtoBuf.Serializer.Deserialize<network.sc_player_currency_info>(stream);/*	货币信息推送*/
            // The battle-end reply is the last case here. Anything still unmatched continues to
            // the tongque switch.
            case ProtoID.SC_BATTLE_END_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_battle_end_back>(stream);/*对战结束返回*/
            // Falling through rather than returning keeps the remaining seven switches in play for
            // this ID.
            default:
                break;
        }
		// Third switch: tongque tower cases followed by guild activity and checkin cases. It mixes
		// indentation styles but is an ordinary switch.
		switch (protoType)
        {
			// Entering the tower is a request whose reply, SC_TONGQUE_ENTER, uses the same suffix
			// with the sc_ prefix. As elsewhere, the prefix alone selects the class.
			case ProtoID.CS_TONGQUE_ENTER: return ProtoBuf.Serializer.Deserialize<network.cs_tongque_enter>(stream);/*	请求进入通雀台*/
			case ProtoID.SC_TONGQUE_ENTER: return ProtoBuf.Serializer.Deserialize<network.sc_tongque_enter>(stream);/*	返回进入通雀台（所有的数据）*/
			case ProtoID.CS_TONGQUE_ENTER_THE_FLOOR: return ProtoBuf.Serializer.Deserialize<network.cs_tongque_enter_the_floor>(stream);/*	请求进入第几层*/
			case ProtoID.SC_TONGQUE_FLOOR_INFO: return ProtoBuf.Serializer.Deserialize<network.sc_tongque_floor_info>(stream);/*	返回层信息 包括怪物 宝箱等信息*/
			case ProtoID.CS_TONGQUE_ENTER_BATTLE: return ProtoBuf.Serializer.Deserialize<network.cs_tongque_enter_battle>(stream);/*	请求进入战斗*/
			case ProtoID.CS_TONGQUE_END_BATTLE: return ProtoBuf.Serializer.Deserialize<network.cs_tongque_end_battle>(stream);/*	战斗结束*/
			case ProtoID.CS_TONGQUE_HERO_DEAD: return ProtoBuf.Serializer.Deserialize<network.cs_tongque_hero_dead>(stream);/*	通知英雄死亡*/
			// The dead-hero list is a server push whose class differs from the
			// CS_TONGQUE_HERO_DEAD request. The two are not one message sent in two directions.
			case ProtoID.SC_TONGQUE_DEAD_HERO_LIST: return ProtoBuf.Serializer.Deserialize<network.sc_tongque_dead_hero_list>(stream);/*	发送清空死亡英雄*/
			case ProtoID.CS_TONGQUE_BOX_OPT: return ProtoBuf.Serializer.Deserialize<network.cs_tongque_box_opt>(stream);/*	开宝箱*/
			case ProtoID.SC_TONGQUE_BOX_OPT_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_tongque_box_opt_back>(stream);/*	开宝箱返回*/
			case ProtoID.SC_TONGQUE_ENTER_BATTLE_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_tongque_enter_battle_back>(stream);/*	进入战斗返回*/
			// CS_BATTLE_START is a generic battle message listed among the tower cases. It decodes
			// the same way wherever it is listed.
			case ProtoID.CS_BATTLE_START: return ProtoBuf.Serializer.Deserialize<network.cs_battle_start>(stream);/*	战斗开始*/
			case ProtoID.CS_TONGQUE_SWEEP_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_tongque_sweep_req>(stream);/*	请求扫荡通雀台*/
			case ProtoID.SC_TONGQUE_SWEEP_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_tongque_sweep_reply>(stream);/*	扫荡通雀台返回*/
			case ProtoID.CS_TONGQUE_RANK_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_tongque_rank_query>(stream);/*	通雀排行榜查询*/
			case ProtoID.SC_TONGQUE_RANK_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_tongque_rank_update>(stream);/*	通雀排行榜更新*/
            // The guild activity and checkin cases that follow belong to this third switch, not to
            // the second guild switch, so they cost two switch comparisons before matching.
            case ProtoID.SC_GUILD_ACTIVITY_INFO_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_guild_activity_info_update>(stream);/*	推送签到信息*/
            case ProtoID.SC_GUILD_CHECKIN_RECORD_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_guild_checkin_record_update>(stream);/*	推送签到记录信息*/
            case ProtoID.CS_GUILD_NEW_CHECKIN_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_guild_new_checkin_req>(stream);/*	签到请求*/
            case ProtoID.SC_GUILD_NEW_CHECKIN_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_guild_new_checkin_reply>(stream);/*	签到请求返回*/
            case ProtoID.CS_DRAW_ACTIVITY_BOX_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_draw_activity_box_req>(stream);/*	领取宝箱请求*/
            case ProtoID.SC_DRAW_ACTIVITY_BOX_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_draw_activity_box_reply>(stream);/*	领取宝箱*/
            // Unmatched IDs leave this switch and reach the accumulated-checkin switch next.
            default:
                break;
        }
       
        // This switch has no default label. An ID that matches none of its cases simply leaves it,
        // which behaves the same as the break-only defaults elsewhere.
        switch (protoType)
        {
			// Accumulated checkin request, config push, reward notice and reward update: four
			// classes with no shared base shown here.
			case ProtoID.CS_PLAYER_ACC_CHECKIN_GETAWARD:   return ProtoBuf.Serializer.Deserialize<network.cs_player_acc_checkin_getaward>(stream) ;/*	累积签到领取奖励*/
			case ProtoID.SC_PLAYER_ACC_CHECKIN_CONFIG:     return ProtoBuf.Serializer.Deserialize<network.sc_player_acc_checkin_config>(stream) ;/*	累积签到信息推送*/
			case ProtoID.SC_ACC_CHECKIN_REWARD_NOTICE:     return ProtoBuf.Serializer.Deserialize<network.sc_acc_checkin_reward_notice>(stream) ;/*	累积签到奖励通知*/
            case ProtoID.SC_ACC_CHECKIN_REWARD_UPDATE:    return ProtoBuf.Serializer.Deserialize<network.sc_acc_checkin_reward_update>(stream);/*	累积签到奖励数据**/
            // The guide cases carry no comment. Each returns its own class, and they are the last
            // cases before the campaign switch.
            case ProtoID.CS_PLAYER_GUIDE_SYN:    return ProtoBuf.Serializer.Deserialize<network.cs_player_guide_syn>(stream);
            case ProtoID.SC_GUIDE_UPDATE:    return ProtoBuf.Serializer.Deserialize<network.sc_guide_update>(stream);
            case ProtoID.SC_GET_GUIDE_AWARD:    return ProtoBuf.Serializer.Deserialize<network.sc_get_guide_award>(stream);
        }
		// Fifth switch: campaign battle flow. Start, kill monster, end and draw reward each have
		// their own classes.
		switch (protoType)
        {
			// Start, kill and end come as request and _BACK reply pairs, for example
			// CS_CAMPAIGN_END to cs_campaign_end and SC_CAMPAIGN_END_BACK to sc_campaign_end_back.
			case ProtoID.CS_CAMPAIGN_START:            return ProtoBuf.Serializer.Deserialize<network.cs_campaign_start>(stream);/*	请求进入战斗*/
			case ProtoID.SC_CAMPAIGN_START_BACK:      return ProtoBuf.Serializer.Deserialize<network.sc_campaign_start_back>(stream);/*	进入战斗的回应*/
			case ProtoID.CS_CAMPAIGN_KILL_MONSTER:             return ProtoBuf.Serializer.Deserialize<network.cs_campaign_kill_monster>(stream);/*	请求回报杀怪*/
			case ProtoID.CS_CAMPAIGN_END:             return ProtoBuf.Serializer.Deserialize<network.cs_campaign_end>(stream);/*	结束战役*/
			case ProtoID.SC_CAMPAIGN_END_BACK:             return ProtoBuf.Serializer.Deserialize<network.sc_campaign_end_back>(stream);/*	结束战役回应*/
			case ProtoID.CS_CAMPAIGN_STATUS_QUERY:      return ProtoBuf.Serializer.Deserialize<network.cs_campaign_status_query>(stream);/*	战役状态查询*/
			case ProtoID.SC_CAMPAIGN_STATUS_QUERY:     return ProtoBuf.Serializer.Deserialize<network.sc_campaign_status_query>(stream);/*	战役状态查询回应*/
			// The hero campaign list is a push with no request case. The status query's reply
			// reuses the query's name with an sc_ prefix.
			case ProtoID.SC_HERO_CAMPAIGN_LIST:     return ProtoBuf.Serializer.Deserialize<network.sc_hero_campaign_list>(stream);/*	玩家英雄闯关状态*/
			case ProtoID.SC_CAMPAIGN_KILL_MONSTER_BACK:             return ProtoBuf.Serializer.Deserialize<network.sc_campaign_kill_monster_back>(stream);/*	请求回报杀怪返回*/
			case ProtoID.CS_CAMPAIGN_DRAW_REWARD:             return ProtoBuf.Serializer.Deserialize<network.cs_campaign_draw_reward>(stream);/*	活动副本领取奖励请求*/
			case ProtoID.SC_CAMPAIGN_DRAW_REWARD:             return ProtoBuf.Serializer.Deserialize<network.sc_campaign_draw_reward>(stream);/*	活动副本领取奖励结果返回*/
            // Unmatched IDs go on to the elite sweep and hero-array switch.
            default:
                break;
        }
		// Sixth switch: elite sweep, tuitu hero-dead, and battle hero array cases.
		switch (protoType)
        {
			// The elite sweep request and its reward push are separate from the tuitu sweep cases
			// in the first switch, and the two sweep kinds do not share classes.
			case ProtoID.CS_ELITE_SWEEP:			   return ProtoBuf.Serializer.Deserialize<network.cs_elite_sweep>(stream);/*	精英副本扫荡请求*/
			case ProtoID.SC_ELITE_SWEEP_REWARD:             return ProtoBuf.Serializer.Deserialize<network.sc_elite_sweep_reward>(stream);/*	精英副本扫荡奖励*/
            // CS_TUITU_HERO_DEAD and SC_TUITU_HERO_DEAD differ only by prefix, so swapping the ID
            // decodes the body with the other direction's class.
            case ProtoID.CS_TUITU_HERO_DEAD:             return ProtoBuf.Serializer.Deserialize<network.cs_tuitu_hero_dead>(stream);
            case ProtoID.SC_TUITU_HERO_DEAD:             return ProtoBuf.Serializer.Deserialize<network.sc_tuitu_hero_dead>(stream);
            // The array update push and the change request and reply complete this switch. The
            // change reply is separate from the full update push.
            case ProtoID.SC_ALL_BATTLE_HERO_ARRAY_UPDATE:             return ProtoBuf.Serializer.Deserialize<network.sc_all_battle_hero_array_update>(stream);
            case ProtoID.CS_BATTLE_HERO_ARRAY_CHANGE_REQ:             return ProtoBuf.Serializer.Deserialize<network.cs_battle_hero_array_change_req>(stream);
            case ProtoID.SC_BATTLE_HERO_ARRAY_CHANGE_REPLY:             return ProtoBuf.Serializer.Deserialize<network.sc_battle_hero_array_change_reply>(stream);
            default:
                break;
        }


        // Seventh switch: free-reward mission pushes, monthly ticket, activity info and grow-fund
        // cases.
        switch (protoType)
        {

            // The free-reward cases are singular for _ADD and plural for the others
            // (SC_MISSION_FREE_REWARD_ADD and SC_MISSION_FREE_REWARDS_UPDATE), and the class names
            // follow the same spelling, so a cast must copy it exactly.
            case ProtoID.SC_MISSION_FREE_REWARD_ADD:  return ProtoBuf.Serializer.Deserialize<network.sc_mission_free_reward_add>(stream);/*	回到王者荣耀以后的下次登录，新奖励数据*/
            case ProtoID.SC_MISSION_FREE_REWARDS_UPDATE:  return ProtoBuf.Serializer.Deserialize<network.sc_mission_free_rewards_update>(stream);/*	回到王者荣耀更新奖励数据*/
            case ProtoID.SC_MISSION_FREE_REWARDS_DEL:  return ProtoBuf.Serializer.Deserialize<network.sc_mission_free_rewards_del>(stream);/*	回到王者荣耀删除奖励数据*/
            case ProtoID.SC_MISSION_FREE_REWARDS:  return ProtoBuf.Serializer.Deserialize<network.sc_mission_free_rewards>(stream);/*	回到王者荣耀推送全体数据*/
            // The monthly ticket push and draw request are a push and a request, not a request and
            // reply pair; no reply case for the draw is listed.
            case ProtoID.SC_MONTHLY_TICKET:  return ProtoBuf.Serializer.Deserialize<network.sc_monthly_ticket>(stream);/*	服务器向客户端推送入口月卡数据*/
            case ProtoID.CS_DRAW_MONTHLY_TICKET:  return ProtoBuf.Serializer.Deserialize<network.cs_draw_monthly_ticket>(stream);/*	点击入口月卡界面的领取奖励按键，请求领取入口月卡对应的奖励*/
            case ProtoID.CS_ACTIVITY_INFO_REQ:  return ProtoBuf.Serializer.Deserialize<network.cs_activity_info_req>(stream);/*	国庆活动数据请求*/
            case ProtoID.SC_ACTIVITY_INFO_BACK:  return ProtoBuf.Serializer.Deserialize<network.sc_activity_info_back>(stream);/*	返回国庆活动数据*/
            case ProtoID.SC_ACTIVITY_INFO_UPDATE:  return ProtoBuf.Serializer.Deserialize<network.sc_activity_info_update>(stream);/*	推送国庆活动数据更新*/
            case ProtoID.CS_DRAW_ACTIVITY_REWARDS_REQ:  return ProtoBuf.Serializer.Deserialize<network.cs_draw_activity_rewards_req>(stream);/*	领取国庆活动任务奖励*/
            case ProtoID.SC_DRAW_ACTIVITY_REWARDS_REPLY:  return ProtoBuf.Serializer.Deserialize<network.sc_draw_activity_rewards_reply>(stream);/*	领取国庆任务奖励返回*/
            // The grow-fund request, reply and state push are the last cases here; unmatched IDs
            // continue to the common switch.
            case ProtoID.CS_BUY_GROW_FUND_REQ:  return ProtoBuf.Serializer.Deserialize<network.cs_buy_grow_fund_req>(stream);/*	购买成长基金请求*/
            case ProtoID.SC_BUY_GROW_FUND_BACK:  return ProtoBuf.Serializer.Deserialize<network.sc_buy_grow_fund_back>(stream);/*	购买成长基金返回*/ 
            case ProtoID.SC_BUY_GROW_FUND_STATE_UPDATE:  return ProtoBuf.Serializer.Deserialize<network.sc_buy_grow_fund_state_update>(stream);/*	推送该角色成长基金状态*/
            default:
                break;
        }

        // Eighth switch and the largest: common protocol, ranks, worship, zhoumu, equipment,
        // tribute, bandit and tour cases.
        switch (protoType)
        {
			// The heartbeat request and reply are decoded like any other message. An empty body is
			// valid protobuf and yields an instance with default fields.
			case ProtoID.CS_COMMON_HEARTBEAT: return ProtoBuf.Serializer.Deserialize<network.cs_common_heartbeat>(stream);/*	公共协议-心跳*/
			case ProtoID.SC_COMMON_HEARTBEAT_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_common_heartbeat_reply>(stream);/*	公共协议-心跳返回*/
			// The CD key request and reply both use the COMMON_CDKEY suffix. The prefix decides
			// the class, as with the other same-suffix pairs.
			case ProtoID.CS_COMMON_CDKEY: return ProtoBuf.Serializer.Deserialize<network.cs_common_cdkey>(stream);/*	公共協議-CDKEY */
			case ProtoID.SC_COMMON_CDKEY: return ProtoBuf.Serializer.Deserialize<network.sc_common_cdkey>(stream);/*	公共協議-CDKEY 返回 */
			// The proto count and clean requests and replies decode to four classes. This method
			// does no counting of its own; it only decodes.
			case ProtoID.CS_COMMON_PROTO_COUNT: return ProtoBuf.Serializer.Deserialize<network.cs_common_proto_count>(stream);/*	协议数量统计请求 */
			case ProtoID.SC_COMMON_PROTO_COUNT: return ProtoBuf.Serializer.Deserialize<network.sc_common_proto_count>(stream);/*	协议数量统计返回 */
			case ProtoID.CS_COMMON_PROTO_CLEAN: return ProtoBuf.Serializer.Deserialize<network.cs_common_proto_clean>(stream);/*	协议数量清除请求 */
			case ProtoID.SC_COMMON_PROTO_CLEAN: return ProtoBuf.Serializer.Deserialize<network.sc_common_proto_clean>(stream);/*	协议数量清除返回 */
			// The recharge info and first-recharge cases decode independently. None of them
			// changes what a later ParseFrom call returns.
			case ProtoID.SC_COMMON_VIP_RECHARGE_INFO: return ProtoBuf.Serializer.Deserialize<network.sc_common_vip_recharge_info>(stream);/*	公共协议-充值相关信息推送*/
			case ProtoID.SC_FIRST_RECHARGE_FLAG: return ProtoBuf.Serializer.Deserialize<network.sc_first_recharge_flag>(stream);/*	推送首冲标志*/
			case ProtoID.CS_DRAW_FIRST_RECHARGE_REWARDS_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_draw_first_recharge_rewards_req>(stream);/*	领取首冲奖励请求*/
			case ProtoID.SC_DRAW_FIRST_RECHARGE_REWARDS_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_draw_first_recharge_rewards_reply>(stream);/*	领取首冲奖励返回*/
			case ProtoID.SC_FIRST_RECHARGE_REWARDS_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_first_recharge_rewards_update>(stream);/*	推送领取首冲奖励状态*/
			// The class name keeps the spelling cs_use_item_multi_responce. A cast in handler code
			// must use the same spelling, or it will not compile against the generated type.
			case ProtoID.CS_USE_ITEM_MULTI_RESPONCE: return ProtoBuf.Serializer.Deserialize<network.cs_use_item_multi_responce>(stream);/*	使用道具回应*/
			case ProtoID.SC_USE_ITEM_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_use_item_reply>(stream);/*	使用道具*/
			case ProtoID.SC_USE_ITEM_MULTI_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_use_item_multi_reply>(stream);/*	使用道具返回*/
			// Function control and function tip are two pushes with two classes. Handlers cannot
			// treat one as the other.
			case ProtoID.SC_COMMON_FUNCTION_CONTROL: return ProtoBuf.Serializer.Deserialize<network.sc_common_function_control>(stream);/*	公共功能开启*/
			case ProtoID.SC_COMMON_FUNCTION_TIP: return ProtoBuf.Serializer.Deserialize<network.sc_common_function_tip>(stream);/*	公共功能显示控制推送*/
			// SC_VIP_GET_GIFT_BACK is listed before its request here, and after it in Serialize.
			// That ordering has no effect on either method.
			case ProtoID.SC_VIP_GET_GIFT_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_vip_get_gift_back>(stream);
			case ProtoID.CS_VIP_GET_GIFT: return ProtoBuf.Serializer.Deserialize<network.cs_vip_get_gift>(stream);/*	领取vip（定制）奖励*/
			// The make-name request and _BACK reply start the player-level cases of this switch.
			case ProtoID.CS_PLAYER_BASE_MAKE_NAME: return ProtoBuf.Serializer.Deserialize<network.cs_player_base_make_name>(stream);/*	玩家随机起名*/
			case ProtoID.SC_PLAYER_BASE_MAKE_NAME_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_player_base_make_name_back>(stream);/*	玩家随机起名返回*/
			// The level and total-fighting ranks each have a query and an update. The two rank
			// families use different classes, so a rank screen must check which ID arrived.
			case ProtoID.CS_LEVEL_RANK_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_level_rank_query>(stream);/*	等级排行榜查询*/
			case ProtoID.SC_LEVEL_RANK_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_level_rank_update>(stream);/*	等级排行榜推送*/
			case ProtoID.CS_TOTALFIGHTING_RANK_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_totalfighting_rank_query>(stream);/*	战力排行榜查询*/
			case ProtoID.SC_TOTALFIGHTING_RANK_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_totalfighting_rank_update>(stream);/*	战力排行榜推送*/
			// The worship cases are three request and reply pairs: worship, times and info. Each
			// of the six IDs maps to its own class.
			case ProtoID.CS_WORSHIP_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_worship_req>(stream);/*	玩家自己膜拜*/
			case ProtoID.SC_WORSHIP_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_worship_reply>(stream);/*	玩家自己膜拜返回*/
			case ProtoID.CS_WORSHIP_TIMES_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_worship_times_req>(stream);/*	请求膜拜记录次数*/
			case ProtoID.SC_WORSHIP_TIMES_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_worship_times_reply>(stream);/*	返回膜拜记录次数*/
			case ProtoID.CS_WORSHIP_INFO_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_worship_info_req>(stream);/*	查看被膜拜者的信息*/
			case ProtoID.SC_WORSHIP_INFO_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_worship_info_reply>(stream);/*	查看被膜拜者的信息返回*/
			// The zhoumu cases begin here: area queries, job queries, occupy, battle end, resign,
			// battle array, CD reset and records. Each _BACK reply has its own class.
			case ProtoID.CS_ZHOUMU_ALL_AREA_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_zhoumu_all_area_query>(stream);/*	纣王挑战全区域查询*/
			case ProtoID.SC_ZHOUMU_ALL_AREA_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_zhoumu_all_area_update>(stream);/*	纣王挑战全区域查询反回*/
			case ProtoID.CS_ZHOUMU_ONE_AREA_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_zhoumu_one_area_query>(stream);/*	纣王挑战单个区域查询*/
			case ProtoID.SC_ZHOUMU_ONE_AREA_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_zhoumu_one_area_update>(stream);/*	纣王挑战单个区域查询返回*/
			case ProtoID.CS_ZHOUMU_ONE_JOB_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_zhoumu_one_job_query>(stream);/*	纣王挑战单个官职玩家列表*/
			case ProtoID.SC_ZHOUMU_ONE_JOB_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_zhoumu_one_job_update>(stream);/*	纣王挑战单个官职玩家列表*/
			case ProtoID.CS_ZHOUMU_OCCUPY: return ProtoBuf.Serializer.Deserialize<network.cs_zhoumu_occupy>(stream);/*	占领某个挑战位置*/
			case ProtoID.SC_ZHOUMU_OCCUPY_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_zhoumu_occupy_back>(stream);/*	占领某个挑战位置返回*/
			case ProtoID.CS_ZHOUMU_BATTLE_END: return ProtoBuf.Serializer.Deserialize<network.cs_zhoumu_battle_end>(stream);/*	挑战结束*/
			case ProtoID.SC_ZHOUMU_BATTLE_END_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_zhoumu_battle_end_back>(stream);/*	挑战结束*/
			case ProtoID.CS_ZHOUMU_RESIGN: return ProtoBuf.Serializer.Deserialize<network.cs_zhoumu_resign>(stream);/*	请求辞职 */
			case ProtoID.SC_ZHOUMU_RESIGN_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_zhoumu_resign_back>(stream);/*	请求辞职返回*/
			// Setting the defence battle array and setting the attack battle array use separate
			// request and reply classes. A defence array request decoded as an attack one would
			// fill the wrong type.
			case ProtoID.CS_ZHOUMU_SET_BATTLE_ARRAY: return ProtoBuf.Serializer.Deserialize<network.cs_zhoumu_set_battle_array>(stream);/*	请求设置战斗布阵 */
			case ProtoID.SC_ZHOUMU_SET_BATTLE_ARRAY_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_zhoumu_set_battle_array_back>(stream);/*	请求设置战斗布阵返回*/
			case ProtoID.CS_ZHOUMU_RESET_BATTLE_CD: return ProtoBuf.Serializer.Deserialize<network.cs_zhoumu_reset_battle_cd>(stream);/*	挑战重置战斗的cd */
			case ProtoID.SC_ZHOUMU_RESET_BATTLE_CD_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_zhoumu_reset_battle_cd_back>(stream);/*	挑战重置战斗的cd返回 */
			case ProtoID.SC_ZHOUMU_CHALLENGE_RECORD_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_zhoumu_challenge_record_update>(stream);/*	推送挑战记录 */
			case ProtoID.CS_ZHOUMU_SET_ATTACK_BATTLE_ARRAY: return ProtoBuf.Serializer.Deserialize<network.cs_zhoumu_set_attack_battle_array>(stream);/*	挑战布阵操作 */
			case ProtoID.SC_ZHOUMU_SET_ATTACK_BATTLE_ARRAY_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_zhoumu_set_attack_battle_array_back>(stream);/*	挑战布阵操作返回*/
			// The ID contains SET_ but the class it maps to,
			// network.sc_zhoumu_attack_battle_array_update, does not. A cast must use that class
			// name, and Serialize pairs the ID with the same class.
			case ProtoID.SC_ZHOUMU_SET_ATTACK_BATTLE_ARRAY_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_zhoumu_attack_battle_array_update>(stream);/*	挑战布阵操作最新信息推送*/
			case ProtoID.CS_ZHOUMU_MY_JOB_INFO_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_zhoumu_my_job_info_query>(stream);/*	玩家自己的职务信息*/
			case ProtoID.SC_ZHOUMU_MY_JOB_INFO_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_zhoumu_my_job_info_update>(stream);/*	玩家自己的职务信息更新*/
			// Viewing a battle report decodes the request and the reply with separate classes. The
			// returned reply is just data; nothing here replays the report.
			case ProtoID.CS_LOOK_BATTLE_RPT: return ProtoBuf.Serializer.Deserialize<network.cs_look_battle_rpt>(stream);/*	查看战报*/
			case ProtoID.SC_LOOK_BATTLE_RPT_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_look_battle_rpt_back>(stream);/*	查看战报返回*/
			case ProtoID.SC_PLAYER_TOTALFIGHTING: return ProtoBuf.Serializer.Deserialize<network.sc_player_totalfighting>(stream);/*	玩家自己战力*/
			// Equipment cases follow as request and reply pairs: reset, reset save, melt,
			// strengthen, embed, rune take-off and evolution. These use the _REQ and _REPLY
			// suffixes rather than _BACK.
			case ProtoID.CS_EQUIPMENT_RESET_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_equipment_reset_req>(stream);/*	装备洗炼请求*/
			case ProtoID.SC_EQUIPMENT_RESET_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_equipment_reset_reply>(stream);/*	装备洗炼回复*/
			case ProtoID.CS_EQUIPMENT_RESET_SAVE_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_equipment_reset_save_req>(stream);/*	装备洗炼保存请求*/
			case ProtoID.SC_EQUIPMENT_RESET_SAVE_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_equipment_reset_save_reply>(stream);/*	装备洗炼保存返回请求*/
			case ProtoID.CS_EQUIPMENT_MELT_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_equipment_melt_req>(stream);/*	装备融合请求*/
			case ProtoID.SC_EQUIPMENT_MELT_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_equipment_melt_reply>(stream);/*	装备融合返回*/
			case ProtoID.CS_EQUIPMENT_STRENGTHEN_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_equipment_strengthen_req>(stream);/*	装备强化请求*/
			case ProtoID.SC_EQUIPMENT_STRENGTHEN_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_equipment_strengthen_reply>(stream);/*	装备强化回复*/
			case ProtoID.CS_EQUIPMENT_EMBED_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_equipment_embed_req>(stream);/*	装备穿孔请求*/
			case ProtoID.SC_EQUIPMENT_EMBED_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_equipment_embed_reply>(stream);/*	装备穿孔回复*/
			case ProtoID.CS_EQUIPMENT_TAKE_OFF_RUNE_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_equipment_take_off_rune_req>(stream);/*	装备摘除符文请求*/
			case ProtoID.SC_EQUIPMENT_TAKE_OFF_RUNE_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_equipment_take_off_rune_reply>(stream);/*	装备摘除符文回复*/
			case ProtoID.CS_EQUIPMENT_EVOLUTION_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_equipment_evolution_req>(stream);/*	装备进化请求*/
			case ProtoID.SC_EQUIPMENT_EVOLUTION_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_equipment_evolution_reply>(stream);/*	装备进化回复*/
			// The hero rune, soul exchange and resign cases go back to the _BACK suffix. The class
			// name is spelled cs_hero_resgin and has to be cast with that spelling.
			case ProtoID.CS_HERO_ADD_RUNE: return ProtoBuf.Serializer.Deserialize<network.cs_hero_add_rune>(stream);/*	将符文镶嵌到身上*/
			case ProtoID.SC_HERO_ADD_RUNE_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_hero_add_rune_back>(stream);/*	将符文镶嵌到身上返回*/
			case ProtoID.CS_HERO_SOUL_EXCHANGE: return ProtoBuf.Serializer.Deserialize<network.cs_hero_soul_exchange>(stream);/*	英雄兑换*/
			case ProtoID.SC_HERO_SOUL_EXCHANGE_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_hero_soul_exchange_back>(stream);/*	英雄兑换返回*/
			case ProtoID.CS_HERO_RESGIN: return ProtoBuf.Serializer.Deserialize<network.cs_hero_resgin>(stream);/*	英雄遣散*/
			case ProtoID.SC_HERO_RESGIN_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_hero_resgin_back>(stream);/*	英雄遣散返回*/
			// Suit collection has an info push and a reward request and reply. The push is
			// separate from the reply that follows a reward claim.
			case ProtoID.SC_SUIT_COLLECT_INFO_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_suit_collect_info_update>(stream);/*	推送套装收集状态信息*/
			case ProtoID.CS_SUIT_COLLECT_GET_REWARD_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_suit_collect_get_reward_req>(stream);/*	获取套装收集奖励*/
			case ProtoID.SC_SUIT_COLLECT_GET_REWARD_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_suit_collect_get_reward_reply>(stream);/*	获取套装收集奖励返回*/
			// Tribute cases follow: query, refresh, best car, guard, drive, battle, records, extra
			// attempt, rob CD and speed-up, most as request and reply pairs.
			case ProtoID.CS_TRIBUTE_QUERY_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_tribute_query_req>(stream);/*	进贡信息查询*/
			case ProtoID.SC_TRIBUTE_QUERY_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_tribute_query_reply>(stream);/*	返回进贡信息*/
			case ProtoID.SC_PLAYER_TRIBUTE_INFO_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_player_tribute_info_update>(stream);/*	推送玩家个人进贡信息*/
			case ProtoID.CS_FRESH_TRIBUTE_CAR_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_fresh_tribute_car_req>(stream);/*	刷新进贡车*/
			case ProtoID.SC_FRESH_TRIBUTE_CAR_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_fresh_tribute_car_reply>(stream);/*	刷新进贡车返回*/
			case ProtoID.CS_CALL_BEST_CAR_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_call_best_car_req>(stream);/*	一键获得最高品质车*/
			case ProtoID.SC_CALL_BEST_CAR_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_call_best_car_reply>(stream);/*	一键获得最高品质车返回*/
			case ProtoID.CS_APPOINT_FRIEND_GUARD_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_appoint_friend_guard_req>(stream);/*	任命好友护送*/
			case ProtoID.SC_APPOINT_FRIEND_GUARD_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_appoint_friend_guard_reply>(stream);/*	推送进贡护送英雄*/
			case ProtoID.CS_START_DRIVE_CAR_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_start_drive_car_req>(stream);/*	开始进贡*/
			case ProtoID.SC_START_DRIVE_CAR_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_start_drive_car_reply>(stream);/*	开始进贡返回*/
			// CS_END_TRIBUTE_BATTLE_REQ has no matching reply case in this block. The record and
			// car-info pushes follow it.
			case ProtoID.CS_START_TRIBUTE_BATTLE_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_start_tribute_battle_req>(stream);/*	开始强盗占用战斗*/
			case ProtoID.SC_START_TRIBUTE_BATTLE_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_start_tribute_battle_reply>(stream);/*	开始强盗占用返回*/
			case ProtoID.CS_END_TRIBUTE_BATTLE_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_end_tribute_battle_req>(stream);/*	结束强盗占用反悔*/
			case ProtoID.SC_TRIBUTE_REC_INFO_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_tribute_rec_info_update>(stream);/*	推送进贡记录更新*/
			case ProtoID.SC_ALL_TRIBUTE_CAR_INFO_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_all_tribute_car_info_update>(stream);/*	推送所有玩家状态更新*/
			case ProtoID.CS_GIVE_MORE_TRIBUTE_CAR_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_give_more_tribute_car_req>(stream);/*	请求再抢一次*/
			// This reply has no existing comment. It still maps to its own class and must be cast
			// with that name.
			case ProtoID.SC_GIVE_MORE_TRIBUTE_CAR_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_give_more_tribute_car_reply>(stream);
			case ProtoID.CS_TRIBUTE_FRESH_ROB_CD_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_tribute_fresh_rob_cd_req>(stream);/*	刷新抢夺cd*/
			case ProtoID.SC_TRIBUTE_FRESH_ROB_CD_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_tribute_fresh_rob_cd_reply>(stream);/*	刷新cd返回*/
			case ProtoID.CS_TRIBUTE_SPEED_UP_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_tribute_speed_up_req>(stream);/*	进贡路上加速*/
			case ProtoID.SC_TRIBUTE_SPEED_UP_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_tribute_speed_up_reply>(stream);/*	进贡路上加速返回*/
			// CS_GUILD_RANK_QUERY and SC_GUILD_RANK_UPDATE sit in the tribute group, not in the
			// guild switch. The block they sit in makes no difference to the result.
			case ProtoID.CS_GUILD_RANK_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_guild_rank_query>(stream);/*	贡车排行榜查询*/
			case ProtoID.SC_GUILD_RANK_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_guild_rank_update>(stream);/*	贡车排行榜推送*/
			// Bandit cases follow: statues query, find again, attack, HP save, battle end, hammer
			// use and buy, and CD reset. Requests and their _BACK replies use separate classes.
			case ProtoID.CS_BANDIT_STATUES_QUERY: return ProtoBuf.Serializer.Deserialize<network.cs_bandit_statues_query>(stream);/*	贡车查询强盗统计信息*/
			case ProtoID.SC_BANDIT_STATUES_QUERY_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_bandit_statues_query_update>(stream);/*	推送强盗统计信息*/
			case ProtoID.CS_BANDIT_FIND_AGAIN: return ProtoBuf.Serializer.Deserialize<network.cs_bandit_find_again>(stream);/*	重新查询强盗*/
			case ProtoID.SC_BANDIT_FIND_AGAIN_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_bandit_find_again_back>(stream);/*	推送强盗*/
			case ProtoID.CS_BANDIT_ATTACK: return ProtoBuf.Serializer.Deserialize<network.cs_bandit_attack>(stream);/*	客户端强盗攻击请求*/
			case ProtoID.SC_BANDIT_ATTACK_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_bandit_attack_back>(stream);/*	推送战斗信息*/
			case ProtoID.CS_BANDIT_SAVE_BATTLE_HP: return ProtoBuf.Serializer.Deserialize<network.cs_bandit_save_battle_hp>(stream);/*	英雄退出保存血量*/
			case ProtoID.CS_BANDIT_BATTLE_END: return ProtoBuf.Serializer.Deserialize<network.cs_bandit_battle_end>(stream);/*	客户端强盗战斗终止请求*/
			case ProtoID.SC_BANDIT_BATTLE_END_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_bandit_battle_end_back>(stream);/*	推送战斗结果*/
			// The class names keep the spelling hammar, both cs_bandit_use_hammar and
			// sc_bandit_use_hammar_back, so a cast has to match it.
			case ProtoID.CS_BANDIT_USE_HAMMAR: return ProtoBuf.Serializer.Deserialize<network.cs_bandit_use_hammar>(stream);/*	使用锤子*/
			case ProtoID.SC_BANDIT_USE_HAMMAR_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_bandit_use_hammar_back>(stream);/*	使用锤子返回*/
			case ProtoID.CS_BANDIT_BUY_HAMMAR: return ProtoBuf.Serializer.Deserialize<network.cs_bandit_buy_hammar>(stream);/*	购买锤子*/
			case ProtoID.SC_BANDIT_BUY_HAMMAR_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_bandit_buy_hammar_back>(stream);/*	购买锤子返回*/
			case ProtoID.CS_BANDIT_RESET_BATTLE_CD: return ProtoBuf.Serializer.Deserialize<network.cs_bandit_reset_battle_cd>(stream);/*	请求重置强盗战斗CD*/
			case ProtoID.SC_BANDIT_RESET_BATTLE_CD_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_bandit_reset_battle_cd_back>(stream);/*	返回重置强盗战斗CD*/
			// Looking up one hero and looking up a player use different request and reply classes.
			// The player reply is separate from the single-hero reply.
			case ProtoID.CS_LOOK_HERO_INFO: return ProtoBuf.Serializer.Deserialize<network.cs_look_hero_info>(stream);/*	查看单个英雄信息*/
			case ProtoID.SC_LOOK_HERO_INFO_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_look_hero_info_back>(stream);/*	查看单个英雄信息返回*/
			case ProtoID.CS_LOOK_PLAYER_INFO: return ProtoBuf.Serializer.Deserialize<network.cs_look_player_info>(stream);/*查看多个英雄信息*/
			case ProtoID.SC_LOOK_PLAYER_INFO_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_look_player_info_back>(stream);/*查看多个英雄信息*/
			// This VIP gift request has a cs_ class despite the _UPDATE suffix in its ID. Only the
			// class name decides how the bytes are read.
			case ProtoID.CS_VIP_GIFT_CONFIG_UPDATE: return ProtoBuf.Serializer.Deserialize<network.cs_vip_gift_config_update>(stream);/*领取洗髓丹VIP独立礼包*/
			case ProtoID.CS_OFFLINE_PVP_REVENGE_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_offline_pvp_revenge_req>(stream);/* 点击复仇按钮（关闭所有弹窗）*/
			// Quick EXP item use, function gift claims and function gift info follow, each decoded
			// on its own.
			case ProtoID.CS_QUICK_USE_EXP_ITEM_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_quick_use_exp_item_req>(stream);/* 快捷使用经验药水请求*/
			case ProtoID.SC_QUICK_USE_EXP_ITEM_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_quick_use_exp_item_reply>(stream);/*  快捷使用经验药水返回*/
			case ProtoID.CS_GET_FUNCTION_GIFT_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_get_function_gift_req>(stream);/*  领取功能开启奖励*/
			case ProtoID.SC_GET_FUNCTION_GIFT_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_get_function_gift_reply>(stream);/*  领取功能开启奖励返回*/
			case ProtoID.SC_FUNCTION_GIFT_INFO_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_function_gift_info_update>(stream);/* 推送功能开启信息*/
            // The tour cases list replies and pushes before their requests. Matching is by value,
            // so that order has no effect on which class is returned.
            case ProtoID.SC_TOUR_INFO_QUERY_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_tour_info_query_reply>(stream);/*  查询传闻阁信息返回*/
            case ProtoID.SC_TOUR_EVENT_INFO_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_tour_event_info_update>(stream);/* 传闻阁推送传闻事件*/
            case ProtoID.SC_TOUR_EVENT_PROCESS_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_tour_event_process_reply>(stream);/*  传闻阁应对传闻事件返回*/
            case ProtoID.SC_TOUR_EVENT_QUIT_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_tour_event_quit_reply>(stream);/*  传闻阁放弃传闻事件返回*/
            case ProtoID.CS_TOUR_EVENT_PROCESS_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_tour_event_process_req>(stream);/*  传闻阁应对传闻事件请求*/
            case ProtoID.CS_TOUR_EVENT_QUIT_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_tour_event_quit_req>(stream);/*  传闻阁放弃传闻事件请求*/
            case ProtoID.CS_TOUR_INFO_QUERY_REQ: return ProtoBuf.Serializer.Deserialize<network.cs_tour_info_query_req>(stream);/*  查询传闻阁信息请求*/
            // Unmatched IDs continue to the last switch, which holds shop-common, hero skill
            // point, create-hero and login cases.
            default:
                break;
        }

        // Ninth and last switch. An ID reaching it has already been compared against eight
        // switches; CS_LOGIN, for example, matches only here.
        switch (protoType)
        {
            // The shop-common cases have no comments, but each returns its own class like every
            // other case.
            case ProtoID.SC_SHOP_COMMON_ACTIVATION_FLAG_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_shop_common_activation_flag_update>(stream);
            case ProtoID.SC_SHOP_COMMON_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_shop_common_update>(stream);
            case ProtoID.SC_SHOP_COMMON_ITEM_UPDATE: return ProtoBuf.Serializer.Deserialize<network.sc_shop_common_item_update>(stream);
            case ProtoID.CS_SHOP_COMMON_ITEM_BUY: return ProtoBuf.Serializer.Deserialize<network.cs_shop_common_item_buy>(stream);
            case ProtoID.SC_SHOP_COMMON_ITEM_BUY_BACK: return ProtoBuf.Serializer.Deserialize<network.sc_shop_common_item_buy_back>(stream);
            // SC_HERO_SKILL_POINT and SC_UPDATE_HERO_SKILL_POINT are a full push and an update
            // with separate classes. The update is not a subclass of the full push.
            case ProtoID.SC_HERO_SKILL_POINT: return ProtoBuf.Serializer.Deserialize<network.sc_hero_skill_point>(stream);
            case ProtoID.SC_UPDATE_HERO_SKILL_POINT: return ProtoBuf.Serializer.Deserialize<network.sc_update_hero_skill_point>(stream);
            // Creating a hero has a request and reply pair. The reply is decoded only into its
            // class; applying it to any hero list is left to the caller.
            case ProtoID.CS_CREATE_HERO_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_create_hero_request>(stream);
            case ProtoID.SC_CREATE_HERO_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_create_hero_reply>(stream);
            case ProtoID.SC_HERO_SKILL_POINT_CONTROL_INFO: return ProtoBuf.Serializer.Deserialize<network.sc_hero_skill_point_control_info>(stream);
            case ProtoID.CS_HERO_IN_WAR_LIST_REQUEST: return ProtoBuf.Serializer.Deserialize<network.cs_hero_in_war_list_request>(stream);
            case ProtoID.SC_HERO_IN_WAR_LIST_REPLY: return ProtoBuf.Serializer.Deserialize<network.sc_hero_in_war_list_reply>(stream);
            // The login request is decoded by the last case in the method. Being last costs only a
            // few extra comparisons and does not change the result.
            case ProtoID.CS_LOGIN: return ProtoBuf.Serializer.Deserialize<network.cs_login>(stream);
            default:
                break;
        }
        // Reached only when no switch matched. Nothing has been read from the stream at this
        // point, and callers have to check for null before casting.
        return null;
    }
    /// <summary>
    /// Encodes proto as the class paired with protoType and writes it at the stream's current
    /// position. The cast runs before the matching case writes anything, so an object of another
    /// class throws InvalidCastException and adds no bytes. An ID that no switch lists writes
    /// nothing and raises nothing, so the only sign is that the stream did not grow. After writing
    /// to a MemoryStream the position sits at the end, so seek back to the body's start before
    /// passing the same stream to ParseFrom.
    /// </summary>
    public static void Serialize(ProtoID protoType, Stream stream, object proto)
    {
        // Every case here ends in break, which leaves only this switch, not the method. After a
        // match the eight later switches still compare the ID. That costs nothing unless an ID
        // were listed in two blocks, in which case both blocks would write and put two bodies into
        // the stream.
        switch (protoType)
        {
            // For SC_LOGIN_REPLY this first switch writes the body; the guild, tongque and later
            // switches then run their comparisons and find no match.
            case ProtoID.SC_LOGIN_REPLY: ProtoBuf.Serializer.Serialize<network.sc_login_reply>(stream, (network.sc_login_reply)proto); break;/*登录返回*/
            case ProtoID.CS_LOGIN_OUT: ProtoBuf.Serializer.Serialize<network.cs_login_out>(stream, (network.cs_login_out)proto); break;/*登出请求*/
            case ProtoID.CS_LOGIN_RECONNECTION: ProtoBuf.Serializer.Serialize<network.cs_login_reconnection>(stream, (network.cs_login_reconnection)proto); break;/*重连请求*/
            case ProtoID.SC_LOGIN_RECONNECTION_REPLY: ProtoBuf.Serializer.Serialize<network.sc_login_reconnection_reply>(stream, (network.sc_login_reconnection_reply)proto); break;/*登录返回*/
            case ProtoID.SC_PLAYER_BASE_INFO: ProtoBuf.Serializer.Serialize<network.sc_player_base_info>(stream, (network.sc_player_base_info)proto); break;/*玩家基本信息*/
            case ProtoID.SC_DELETE_ITEM: ProtoBuf.Serializer.Serialize<network.sc_delete_item>(stream, (network.sc_delete_item)proto); break;/*删除背包中一格道具*/
            // Unlike ParseFrom, this case pairs cs_use_item with its own class in the write
            // direction too. A request object can be written, and decoding the same bytes under
            // CS_USE_ITEM gives it back.
            case ProtoID.CS_USE_ITEM: ProtoBuf.Serializer.Serialize<network.cs_use_item>(stream, (network.cs_use_item)proto); break;//使用道具
            case ProtoID.CS_SELL_ITEM: ProtoBuf.Serializer.Serialize<network.cs_sell_item>(stream, (network.cs_sell_item)proto); break;//出售道具
            case ProtoID.SC_BAG_EQUIPMENTS: ProtoBuf.Serializer.Serialize<network.sc_bag_equipments>(stream, (network.sc_bag_equipments)proto); break;/*背包内装备--全部推送*/
            case ProtoID.SC_BAG_EQUIPMENTS_ADD: ProtoBuf.Serializer.Serialize<network.sc_bag_equipments_add>(stream, (network.sc_bag_equipments_add)proto); break;//增量推送角色背包的装备
            case ProtoID.SC_BAG_EQUIPMENTS_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_bag_equipments_update>(stream, (network.sc_bag_equipments_update)proto); break;//容量推送角色背包装备更新
            case ProtoID.SC_BAG_OTHERS: ProtoBuf.Serializer.Serialize<network.sc_bag_others>(stream, (network.sc_bag_others)proto); break;/*背包内其他物品--全部推送*/
            case ProtoID.SC_BAG_OTHERS_ADD: ProtoBuf.Serializer.Serialize<network.sc_bag_others_add>(stream, (network.sc_bag_others_add)proto); break;//增量推送角色背包的道具
            case ProtoID.SC_BAG_OTHERS_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_bag_others_update>(stream, (network.sc_bag_others_update)proto); break;//推送角色背包道具
            case ProtoID.SC_LOGIN_REPEAT: ProtoBuf.Serializer.Serialize<network.sc_login_repeat>(stream, (network.sc_login_repeat)proto); break;/*重复登录推送*/
            case ProtoID.CS_PLAYER_BASE_INFO_MODIFY: ProtoBuf.Serializer.Serialize<network.cs_player_base_info_modify>(stream, (network.cs_player_base_info_modify)proto); break;/*玩家属性修改请求*/
            case ProtoID.SC_PLAYER_BASE_INFO_MODIFY_BACK: ProtoBuf.Serializer.Serialize<network.sc_player_base_info_modify_back>(stream, (network.sc_player_base_info_modify_back)proto); break;/*玩家属性修改返回*/
            // The hero full, add and update cases write three different classes. Passing an
            // sc_heroes_add object with the SC_HEROES ID fails on the cast before any bytes are
            // written.
            case ProtoID.SC_HEROES: ProtoBuf.Serializer.Serialize<network.sc_heroes>(stream, (network.sc_heroes)proto); break;/*推送：英雄列表*/
            case ProtoID.SC_HEROES_ADD: ProtoBuf.Serializer.Serialize<network.sc_heroes_add>(stream, (network.sc_heroes_add)proto); break;/*推送：添加的新英雄列表*/
            case ProtoID.SC_HEROES_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_heroes_update>(stream, (network.sc_heroes_update)proto); break;/*推送：英雄列表更新*/
            case ProtoID.CS_HERO_IN_WAR: ProtoBuf.Serializer.Serialize<network.cs_hero_in_war>(stream, (network.cs_hero_in_war)proto); break;/*英雄上阵/下阵操作*/
            case ProtoID.SC_HEROES_IN_WAR: ProtoBuf.Serializer.Serialize<network.sc_heroes_in_war>(stream, (network.sc_heroes_in_war)proto); break;/*推送出战英雄列表*/
            case ProtoID.CS_ITEM_COMPOUND_REQ: ProtoBuf.Serializer.Serialize<network.cs_item_compound_req>(stream, (network.cs_item_compound_req)proto); break;/*道具合成请求*/
            case ProtoID.SC_ITEM_COMPOUND_REPLY: ProtoBuf.Serializer.Serialize<network.sc_item_compound_reply>(stream, (network.sc_item_compound_reply)proto); break;/*道具合成回应*/
            case ProtoID.CS_HERO_IN_WAR_PVP: ProtoBuf.Serializer.Serialize<network.cs_hero_in_war_pvp>(stream, (network.cs_hero_in_war_pvp)proto); break;/*英雄上阵/下阵操作 (pvp玩家自己的阵法排列) */
            case ProtoID.SC_HERO_IN_WAR_PVP_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_hero_in_war_pvp_update>(stream, (network.sc_hero_in_war_pvp_update)proto); break;/*推送出战英雄列表(pvp玩家自己的阵法排列) */
            case ProtoID.CS_HERO_IN_WAR_PVP_ATTACK: ProtoBuf.Serializer.Serialize<network.cs_hero_in_war_pvp_attack>(stream, (network.cs_hero_in_war_pvp_attack)proto); break;/*英雄上阵/下阵操作 (pvp玩家攻击的阵法排列) */
            case ProtoID.SC_HERO_IN_WAR_PVP_ATTACK_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_hero_in_war_pvp_attack_update>(stream, (network.sc_hero_in_war_pvp_attack_update)proto); break;/*pvp玩家攻击的阵法排列的变化*/
            case ProtoID.CS_HERO_STRENGTHEN: ProtoBuf.Serializer.Serialize<network.cs_hero_strengthen>(stream, (network.cs_hero_strengthen)proto); break;/*英雄强化请求*/
            case ProtoID.SC_HERO_STRENGTHEN_RESULT: ProtoBuf.Serializer.Serialize<network.sc_hero_strengthen_result>(stream, (network.sc_hero_strengthen_result)proto); break;/*英雄强化结果*/
            case ProtoID.CS_HERO_UPGRADE_JOB_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_hero_upgrade_job_request>(stream, (network.cs_hero_upgrade_job_request)proto); break;/*英雄升品请求*/
            case ProtoID.CS_HERO_UPGRADE_STAR_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_hero_upgrade_star_request>(stream, (network.cs_hero_upgrade_star_request)proto); break;/*英雄升星请求*/
            case ProtoID.SC_HERO_UPGRADE_STAR_REPLY: ProtoBuf.Serializer.Serialize<network.sc_hero_upgrade_star_reply>(stream, (network.sc_hero_upgrade_star_reply)proto); break;/*英雄升星回应*/
            case ProtoID.SC_HERO_UPGRADE_JOB_REPLY: ProtoBuf.Serializer.Serialize<network.sc_hero_upgrade_job_reply>(stream, (network.sc_hero_upgrade_job_reply)proto); break;/*英雄升品回应*/
            case ProtoID.CS_HERO_SKILL_UPGRADE_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_hero_skill_upgrade_request>(stream, (network.cs_hero_skill_upgrade_request)proto); break;/*英雄技能升级请求*/
            case ProtoID.SC_HERO_SKILL_UPGRADE_REPLY: ProtoBuf.Serializer.Serialize<network.sc_hero_skill_upgrade_reply>(stream, (network.sc_hero_skill_upgrade_reply)proto); break;/*英雄技能升级返回 */
            case ProtoID.CS_SHOP_BUY: ProtoBuf.Serializer.Serialize<network.cs_shop_buy>(stream, (network.cs_shop_buy)proto); break;/*商店购买*/
            case ProtoID.SC_UPDATE_SHOPITEMS_CONTROL: ProtoBuf.Serializer.Serialize<network.sc_update_shopitems_control>(stream, (network.sc_update_shopitems_control)proto); break;/*商店更新*/
            case ProtoID.SC_SHOP_BUY_RESULT: ProtoBuf.Serializer.Serialize<network.sc_shop_buy_result>(stream, (network.sc_shop_buy_result)proto); break;/*商店购买回应*/
            // Writing a tips object adds only its non-default fields to the stream, so a tips
            // object with every field at its default may add no bytes at all, which ParseFrom
            // still decodes.
            case ProtoID.SC_TIPS: ProtoBuf.Serializer.Serialize<network.sc_tips>(stream, (network.sc_tips)proto); break;//tips通知
            case ProtoID.SC_BAG_SCROLL: ProtoBuf.Serializer.Serialize<network.sc_bag_scroll>(stream, (network.sc_bag_scroll)proto); break;/*包含所有滚动条公告数据列表*/
            case ProtoID.SC_BAG_SCROLL_ADD: ProtoBuf.Serializer.Serialize<network.sc_bag_scroll_add>(stream, (network.sc_bag_scroll_add)proto); break;/*播放一条滚动条数据*/
            case ProtoID.SC_BAG_SCROLL_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_bag_scroll_update>(stream, (network.sc_bag_scroll_update)proto); break;/*播放一条滚动条数据*/
            case ProtoID.CS_SHOP_DISCOUNT_BUY_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_shop_discount_buy_request>(stream, (network.cs_shop_discount_buy_request)proto); break;/*特价商店请求购买并转发充值服务器*/
            case ProtoID.SC_LOGIN_PROTO_COMPLETE: ProtoBuf.Serializer.Serialize<network.sc_login_proto_complete>(stream, (network.sc_login_proto_complete)proto); break;/*登录完成请求*/
            case ProtoID.CS_COMPOUND_ONE_KEY_REQ: ProtoBuf.Serializer.Serialize<network.cs_compound_one_key_req>(stream, (network.cs_compound_one_key_req)proto); break;/*碎片一键合成请求*/
            case ProtoID.SC_COMPOUND_ONE_KEY_REPLY: ProtoBuf.Serializer.Serialize<network.sc_compound_one_key_reply>(stream, (network.sc_compound_one_key_reply)proto); break;/*碎片一键合成*/
            case ProtoID.CS_HERO_EXCLUSIVE_OPEN_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_hero_exclusive_open_request>(stream, (network.cs_hero_exclusive_open_request)proto); break;/*英雄专属装备开启请求*/
            case ProtoID.SC_HERO_EXCLUSIVE_OPEN_REPLY: ProtoBuf.Serializer.Serialize<network.sc_hero_exclusive_open_reply>(stream, (network.sc_hero_exclusive_open_reply)proto); break;/*英雄专属装备开启返回*/
            case ProtoID.CS_HERO_EXCLUSIVE_UP_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_hero_exclusive_up_request>(stream, (network.cs_hero_exclusive_up_request)proto); break;/*英雄专属装备升级请求*/
            case ProtoID.SC_HERO_EXCLUSIVE_UP_REPLY: ProtoBuf.Serializer.Serialize<network.sc_hero_exclusive_up_reply>(stream, (network.sc_hero_exclusive_up_reply)proto); break;/*英雄专属装备升级返回*/
            case ProtoID.CS_HERO_EXCLUSIVE_APPEND_OPT_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_hero_exclusive_append_opt_request>(stream, (network.cs_hero_exclusive_append_opt_request)proto); break;/*英雄专属装备附加属性请求*/
            case ProtoID.SC_HERO_EXCLUSIVE_APPEND_OPT_REPLY: ProtoBuf.Serializer.Serialize<network.sc_hero_exclusive_append_opt_reply>(stream, (network.sc_hero_exclusive_append_opt_reply)proto); break;/*英雄专属装备附加属性返回*/
            case ProtoID.CS_HERO_ITEM_STRENGTHEN_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_hero_item_strengthen_request>(stream, (network.cs_hero_item_strengthen_request)proto); break;/*英雄专属装备强化请求*/
            case ProtoID.SC_HERO_ITEM_STRENGTHEN_REPLY: ProtoBuf.Serializer.Serialize<network.sc_hero_item_strengthen_reply>(stream, (network.sc_hero_item_strengthen_reply)proto); break;/*英雄专属装备强化返回*/
            // The wuhun info push and the open and up pairs write in the same way, and ParseFrom
            // pairs each of these IDs with the same class, so their bytes round-trip.
            case ProtoID.SC_WUHUN_INFO: ProtoBuf.Serializer.Serialize<network.sc_wuhun_info>(stream, (network.sc_wuhun_info)proto); break;/*武魂各部位开启信息*/
            case ProtoID.CS_WUHUN_OPEN_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_wuhun_open_request>(stream, (network.cs_wuhun_open_request)proto); break;/*解锁附魂装备请求*/
            case ProtoID.SC_WUHUN_OPEN_REPLY: ProtoBuf.Serializer.Serialize<network.sc_wuhun_open_reply>(stream, (network.sc_wuhun_open_reply)proto); break;/*解锁附魂装备返回*/
            case ProtoID.CS_WUHUN_UP_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_wuhun_up_request>(stream, (network.cs_wuhun_up_request)proto); break;/*强化附魂装备请求*/
            case ProtoID.SC_WUHUN_UP_REPLY: ProtoBuf.Serializer.Serialize<network.sc_wuhun_up_reply>(stream, (network.sc_wuhun_up_reply)proto); break;/*强化附魂装备返回*/
            case ProtoID.SC_TUITU_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_tuitu_update>(stream, (network.sc_tuitu_update)proto); break;/* 推送推图数据 */
            case ProtoID.CS_TUITU_ENTER: ProtoBuf.Serializer.Serialize<network.cs_tuitu_enter>(stream, (network.cs_tuitu_enter)proto); break;/* 请求进入战斗 */
            case ProtoID.SC_TUITU_ENTER_BACK: ProtoBuf.Serializer.Serialize<network.sc_tuitu_enter_back>(stream, (network.sc_tuitu_enter_back)proto); break;/* 进入战斗回应 */
            case ProtoID.CS_TUITU_KILL_MONSTER: ProtoBuf.Serializer.Serialize<network.cs_tuitu_kill_monster>(stream, (network.cs_tuitu_kill_monster)proto); break;/* 请求回报杀怪 */
            case ProtoID.SC_TUITU_KILL_MONSTER_BACK: ProtoBuf.Serializer.Serialize<network.sc_tuitu_kill_monster_back>(stream, (network.sc_tuitu_kill_monster_back)proto); break;/* 发送杀怪数据 */
            case ProtoID.CS_TUITU_KILL_MONSTER_CHECK: ProtoBuf.Serializer.Serialize<network.cs_tuitu_kill_monster_check>(stream, (network.cs_tuitu_kill_monster_check)proto); break;/* 发送杀怪检测任务 */
            case ProtoID.SC_TUITU_TIMES_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_tuitu_times_update>(stream, (network.sc_tuitu_times_update)proto); break;/* 更新次数 */
            case ProtoID.CS_TUITU_SWEEP: ProtoBuf.Serializer.Serialize<network.cs_tuitu_sweep>(stream, (network.cs_tuitu_sweep)proto); break;/* 推图扫荡 */
            case ProtoID.SC_TUITU_SWEEP_REWARD: ProtoBuf.Serializer.Serialize<network.sc_tuitu_sweep_reward>(stream, (network.sc_tuitu_sweep_reward)proto); break;/* 推图扫荡 */
            // SC_CHAPTER_S and SC_UPDATE_CHAPTER write their own classes with no comment, matching
            // the classes ParseFrom uses for those IDs.
            case ProtoID.SC_CHAPTER_S:ProtoBuf.Serializer.Serialize<network.sc_chapter_s>(stream, (network.sc_chapter_s)proto); break;
            case ProtoID.SC_UPDATE_CHAPTER: ProtoBuf.Serializer.Serialize<network.sc_update_chapter>(stream, (network.sc_update_chapter)proto); break;
            case ProtoID.CS_DRAW_CHAPTER_REWARDS_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_draw_chapter_rewards_request>(stream, (network.cs_draw_chapter_rewards_request)proto); break;/* 领取副本章节星数奖励请求 */
            case ProtoID.SC_DRAW_CHAPTER_REWARDS_REPLY: ProtoBuf.Serializer.Serialize<network.sc_draw_chapter_rewards_reply>(stream, (network.sc_draw_chapter_rewards_reply)proto); break;/* 领取副本章节星数奖励返回 */

            // Offline PVP writes follow. Each cs_ request and sc_ _BACK reply is cast to its own
            // class, so an end reply object passed with the start ID throws.
            case ProtoID.SC_OFFLINE_PVP_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_offline_pvp_update>(stream, (network.sc_offline_pvp_update)proto); break;/*离线对战玩家状态更新*/
            case ProtoID.SC_OFFLINE_PVP_OBJECT_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_offline_pvp_object_update>(stream, (network.sc_offline_pvp_object_update)proto); break;/*离线对战对象刷新*/
            case ProtoID.CS_OFFLINE_PVP_START: ProtoBuf.Serializer.Serialize<network.cs_offline_pvp_start>(stream, (network.cs_offline_pvp_start)proto); break;/*离线对战战斗开始*/
            case ProtoID.SC_OFFLINE_PVP_START_BACK: ProtoBuf.Serializer.Serialize<network.sc_offline_pvp_start_back>(stream, (network.sc_offline_pvp_start_back)proto); break;/*离线对战战斗开始返回*/
            case ProtoID.CS_OFFLINE_PVP_KILL: ProtoBuf.Serializer.Serialize<network.cs_offline_pvp_kill>(stream, (network.cs_offline_pvp_kill)proto); break;/*离线对战玩家被攻击*/
            case ProtoID.SC_OFFLINE_PVP_KILL_BACK: ProtoBuf.Serializer.Serialize<network.sc_offline_pvp_kill_back>(stream, (network.sc_offline_pvp_kill_back)proto); break;/*离线对战玩家被攻击返回*/
            case ProtoID.CS_OFFLINE_PVP_END: ProtoBuf.Serializer.Serialize<network.cs_offline_pvp_end>(stream, (network.cs_offline_pvp_end)proto); break;/*离线对战战斗结束*/
            case ProtoID.SC_OFFLINE_PVP_END_BACK: ProtoBuf.Serializer.Serialize<network.sc_offline_pvp_end_back>(stream, (network.sc_offline_pvp_end_back)proto); break;/*离线对战战斗结束返回*/
            case ProtoID.CS_OFFLINE_PVP_RANK_QUERY: ProtoBuf.Serializer.Serialize<network.cs_offline_pvp_rank_query>(stream, (network.cs_offline_pvp_rank_query)proto); break;/*离线对战排行榜查询*/
            case ProtoID.SC_OFFLINE_PVP_RANK_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_offline_pvp_rank_update>(stream, (network.sc_offline_pvp_rank_update)proto); break;/*离线对战排行榜更新*/
            case ProtoID.CS_OFFLINE_PVP_OBJECT_QUERY: ProtoBuf.Serializer.Serialize<network.cs_offline_pvp_object_query>(stream, (network.cs_offline_pvp_object_query)proto); break;/*离线对战对象刷新*/
            case ProtoID.SC_OFFLINE_PVP_RANK_PROMOTE_REWARD: ProtoBuf.Serializer.Serialize<network.sc_offline_pvp_rank_promote_reward>(stream, (network.sc_offline_pvp_rank_promote_reward)proto); break;/*离线对战排名提升*/
            case ProtoID.CS_OFFLINE_PVP_OBJECT_HERO_QUERY: ProtoBuf.Serializer.Serialize<network.cs_offline_pvp_object_hero_query>(stream, (network.cs_offline_pvp_object_hero_query)proto); break;/*离线对战对方英雄数据查看*/
            case ProtoID.SC_OFFLINE_PVP_OBJECT_HERO_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_offline_pvp_object_hero_update>(stream, (network.sc_offline_pvp_object_hero_update)proto); break;/*离线对战对方英雄数据更新*/
            case ProtoID.CS_OFFLINE_PVP_DRAW_POINTS_REWARD: ProtoBuf.Serializer.Serialize<network.cs_offline_pvp_draw_points_reward>(stream, (network.cs_offline_pvp_draw_points_reward)proto); break;/*请求值领取离线对战奖励*/
            case ProtoID.SC_OFFLINE_PVP_DRAW_POINTS_REWARD_BACK: ProtoBuf.Serializer.Serialize<network.sc_offline_pvp_draw_points_reward_back>(stream, (network.sc_offline_pvp_draw_points_reward_back)proto); break;/*请求值领取离线对战奖励返回*/
            case ProtoID.CS_OFFLINE_PVP_WAR_INFO_QUERY: ProtoBuf.Serializer.Serialize<network.cs_offline_pvp_war_info_query>(stream, (network.cs_offline_pvp_war_info_query)proto); break;/*离线对战成就信息请求*/
            case ProtoID.SC_OFFLINE_PVP_WAR_INFO_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_offline_pvp_war_info_update>(stream, (network.sc_offline_pvp_war_info_update)proto); break;/*离线对战成就信息推送(包括战报)*/
            // The mission full, update, add and delete objects each need their own ID; using
            // SC_MISSION for an add object fails the cast.
            case ProtoID.SC_MISSION: ProtoBuf.Serializer.Serialize<network.sc_mission>(stream, (network.sc_mission)proto); break;/*推送每日任务数据*/
            case ProtoID.SC_MISSION_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_mission_update>(stream, (network.sc_mission_update)proto); break;/*推送每日任务数据更新*/
            case ProtoID.SC_MISSION_ADD: ProtoBuf.Serializer.Serialize<network.sc_mission_add>(stream, (network.sc_mission_add)proto); break;/*推送每日新加入数据*/
            case ProtoID.SC_MISSION_DEL: ProtoBuf.Serializer.Serialize<network.sc_mission_del>(stream, (network.sc_mission_del)proto); break;/*推送每日删除数据*/
            case ProtoID.CS_DRAW_MISSION_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_draw_mission_request>(stream, (network.cs_draw_mission_request)proto); break;/*领取任务奖励*/
            case ProtoID.SC_DRAW_MISSION_RESULT_REPLY: ProtoBuf.Serializer.Serialize<network.sc_draw_mission_result_reply>(stream, (network.sc_draw_mission_result_reply)proto); break;/*领取任务奖励返回*/
            case ProtoID.CS_USE_EQUIP_ITEM_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_use_equip_item_request>(stream, (network.cs_use_equip_item_request)proto); break;/*佩带装备请求*/
            case ProtoID.SC_USE_EQUIP_ITEM_REPLY: ProtoBuf.Serializer.Serialize<network.sc_use_equip_item_reply>(stream, (network.sc_use_equip_item_reply)proto); break;/*佩带装备返回*/
            case ProtoID.CS_USE_NEW_EQUIP_ITEM_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_use_new_equip_item_request>(stream, (network.cs_use_new_equip_item_request)proto); break;/*使用装备请求由于英雄整合调用该接口*/
            case ProtoID.CS_TAKE_OFF_NEW_EQUIP_ITEM_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_take_off_new_equip_item_request>(stream, (network.cs_take_off_new_equip_item_request)proto); break;/*脱下装备请求由于英雄整合调用该*/
            case ProtoID.SC_TAKE_OFF_NEW_EQUIP_ITEM_REPLY: ProtoBuf.Serializer.Serialize<network.sc_take_off_new_equip_item_reply>(stream, (network.sc_take_off_new_equip_item_reply)proto); break;/*脱下装备请求由于英雄整合调用该*/
            case ProtoID.CS_USE_EQUIP_ITEM_ALL_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_use_equip_item_all_request>(stream, (network.cs_use_equip_item_all_request)proto); break;/*换佩带装备请求*/
            case ProtoID.SC_USE_EQUIP_ITEM_ALL_REPLY: ProtoBuf.Serializer.Serialize<network.sc_use_equip_item_all_reply>(stream, (network.sc_use_equip_item_all_reply)proto); break;/*换佩带装备返回*/
            case ProtoID.CS_TAKE_OFF_EQUIP_ITEM_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_take_off_equip_item_request>(stream, (network.cs_take_off_equip_item_request)proto); break;/*脱下装备请求*/
            case ProtoID.SC_TAKE_OFF_EQUIP_ITEM_REPLY: ProtoBuf.Serializer.Serialize<network.sc_take_off_equip_item_reply>(stream, (network.sc_take_off_equip_item_reply)proto); break;/*脱下装备返回*/
            // The mail pushes and the request and reply pairs write as separate classes. The read
            // request has no reply case here either.
            case ProtoID.SC_MAILS: ProtoBuf.Serializer.Serialize<network.sc_mails>(stream, (network.sc_mails)proto); break;/*推送邮件数组*/
            case ProtoID.SC_USER_MAIL_ADD: ProtoBuf.Serializer.Serialize<network.sc_user_mail_add>(stream, (network.sc_user_mail_add)proto); break;/*添加个人邮件*/
            case ProtoID.SC_SYSTEM_MAIL_ADD: ProtoBuf.Serializer.Serialize<network.sc_system_mail_add>(stream, (network.sc_system_mail_add)proto); break;/*添加系统公告*/
            case ProtoID.SC_MAIL_DEL: ProtoBuf.Serializer.Serialize<network.sc_mail_del>(stream, (network.sc_mail_del)proto); break;/*通知删除邮件奖励或公告*/
            case ProtoID.CS_MAIL_DRAW_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_mail_draw_request>(stream, (network.cs_mail_draw_request)proto); break;/*抽取奖励请求*/
            case ProtoID.SC_USER_MAIL_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_user_mail_update>(stream, (network.sc_user_mail_update)proto); break;/*更新个人邮件信息*/
            case ProtoID.SC_SYSTEM_MAIL_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_system_mail_update>(stream, (network.sc_system_mail_update)proto); break;/*更新系统公告信息*/
            case ProtoID.SC_MAIL_DRAW_REPLY: ProtoBuf.Serializer.Serialize<network.sc_mail_draw_reply>(stream, (network.sc_mail_draw_reply)proto); break;/*邮件中附件物品领取结果*/
            case ProtoID.CS_MAIL_DELETE_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_mail_delete_request>(stream, (network.cs_mail_delete_request)proto); break;/*删除邮件请求*/
            case ProtoID.SC_MAIL_DELETE_REPLY: ProtoBuf.Serializer.Serialize<network.sc_mail_delete_reply>(stream, (network.sc_mail_delete_reply)proto); break;/*删除邮件回复*/
            case ProtoID.CS_READ_MAIL: ProtoBuf.Serializer.Serialize<network.cs_read_mail>(stream, (network.cs_read_mail)proto); break;/*阅读邮件*/
            case ProtoID.CS_PLAYER_CHAT: ProtoBuf.Serializer.Serialize<network.cs_player_chat>(stream, (network.cs_player_chat)proto); break;/*聊天请求*/
            case ProtoID.SC_PLAYER_CHAT: ProtoBuf.Serializer.Serialize<network.sc_player_chat>(stream, (network.sc_player_chat)proto); break;/*聊天推送*/
            // The energy push is written like any other case. The break below leaves only this
            // switch, and the remaining switches still compare the ID without matching it.
            case ProtoID.SC_PLAYER_ENERGY: ProtoBuf.Serializer.Serialize<network.sc_player_energy>(stream, (network.sc_player_energy)proto); break;//体力通知
            case ProtoID.CS_PLAYER_DAILY_REWARD: ProtoBuf.Serializer.Serialize<network.cs_player_daily_reward>(stream, (network.cs_player_daily_reward)proto); break;/*领取内置奖励请求*/
            case ProtoID.SC_PLAYER_DAILY_REWARD_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_player_daily_reward_update>(stream, (network.sc_player_daily_reward_update)proto); break;/*玩家每日内置奖励推送*/
            case ProtoID.CS_PLAYER_CHECKIN_REWARD: ProtoBuf.Serializer.Serialize<network.cs_player_checkin_reward>(stream, (network.cs_player_checkin_reward)proto); break;/*玩家签到奖励*/
            case ProtoID.SC_PLAYER_CHECKIN_REWARD_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_player_checkin_reward_update>(stream, (network.sc_player_checkin_reward_update)proto); break;/*签到奖励推送*/
            case ProtoID.SC_PLAYER_REWARD_NOTICE: ProtoBuf.Serializer.Serialize<network.sc_player_reward_notice>(stream, (network.sc_player_reward_notice)proto); break;//玩家1日内奖励通知
            case ProtoID.CS_PLAYER_QUICK_BUY: ProtoBuf.Serializer.Serialize<network.cs_player_quick_buy>(stream, (network.cs_player_quick_buy)proto); break;/*快捷购*/
            case ProtoID.SC_PLAYER_QUICK_BUY_BACK: ProtoBuf.Serializer.Serialize<network.sc_player_quick_buy_back>(stream, (network.sc_player_quick_buy_back)proto); break;/*快捷购返回*/
            case ProtoID.SC_PLAYER_SYS_NOTICE: ProtoBuf.Serializer.Serialize<network.sc_player_sys_notice>(stream, (network.sc_player_sys_notice)proto); break;/*系统公告通知*/
            case ProtoID.SC_PLAYER_VIP_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_player_vip_update>(stream, (network.sc_player_vip_update)proto); break;/*玩家vip信息推送*/
            case ProtoID.SC_PLAYER_VIP_BUY_TIMES_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_player_vip_buy_times_update>(stream, (network.sc_player_vip_buy_times_update)proto); break;/*玩家vip各种已释放功能购买次数更新*/
            case ProtoID.SC_PLAYER_CHECKIN_REWARD_NOTICE: ProtoBuf.Serializer.Serialize<network.sc_player_checkin_reward_notice>(stream, (network.sc_player_checkin_reward_notice)proto); break;/*还有签到奖励未领取通知*/
            case ProtoID.CS_OPERATION_VERIFY_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_operation_verify_request>(stream, (network.cs_operation_verify_request)proto); break;/*运营商验证玩家请求*/
            case ProtoID.SC_OPERATION_VERIFY_REPLY: ProtoBuf.Serializer.Serialize<network.sc_operation_verify_reply>(stream, (network.sc_operation_verify_reply)proto); break;/*运营商验证玩家回复*/
            case ProtoID.CS_PLAYER_CHECKIN_CONFIG_QUERY: ProtoBuf.Serializer.Serialize<network.cs_player_checkin_config_query>(stream, (network.cs_player_checkin_config_query)proto); break;/*玩家签到配置查询*/
            case ProtoID.SC_PLAYER_CHECKIN_CONFIG_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_player_checkin_config_update>(stream, (network.sc_player_checkin_config_update)proto); break;/*玩家签到配置更新*/
            // The friend cases mirror ParseFrom, each cs_ and sc_ ID casting to its own class. The
            // prefix decides which class the object must be.
            case ProtoID.CS_FRIEND_LIST_QUERY: ProtoBuf.Serializer.Serialize<network.cs_friend_list_query>(stream, (network.cs_friend_list_query)proto); break;/*好友查询*/
            case ProtoID.SC_FRIEND_LIST_QUERY_BACK: ProtoBuf.Serializer.Serialize<network.sc_friend_list_query_back>(stream, (network.sc_friend_list_query_back)proto); break;/*好友查询返回*/
            case ProtoID.CS_FRIEND_INFO_QUERY: ProtoBuf.Serializer.Serialize<network.cs_friend_info_query>(stream, (network.cs_friend_info_query)proto); break;/*好友信息查询*/
            case ProtoID.SC_FRIEND_INFO_QUERY_BACK: ProtoBuf.Serializer.Serialize<network.sc_friend_info_query_back>(stream, (network.sc_friend_info_query_back)proto); break;/*好友信息查询结果*/
            case ProtoID.CS_FRIEND_ADD: ProtoBuf.Serializer.Serialize<network.cs_friend_add>(stream, (network.cs_friend_add)proto); break;/*添加好友申请*/
            case ProtoID.SC_FRIEND_ADD_BACK: ProtoBuf.Serializer.Serialize<network.sc_friend_add_back>(stream, (network.sc_friend_add_back)proto); break;/*请求添加好友返回*/
            case ProtoID.SC_FRIEND_ADD_NOTICE: ProtoBuf.Serializer.Serialize<network.sc_friend_add_notice>(stream, (network.sc_friend_add_notice)proto); break;/*有人请求添加我为好友通知*/
            case ProtoID.CS_FRIEND_ADD_CHOISE: ProtoBuf.Serializer.Serialize<network.cs_friend_add_choise>(stream, (network.cs_friend_add_choise)proto); break;/*选择同意或拒绝添加我的好友*/
            case ProtoID.SC_FRIEND_ADD_ACCEPT_NOTICE: ProtoBuf.Serializer.Serialize<network.sc_friend_add_accept_notice>(stream, (network.sc_friend_add_accept_notice)proto); break;/*对方接受或拒绝添加好友通知*/
            case ProtoID.CS_FRIEND_DELETE: ProtoBuf.Serializer.Serialize<network.cs_friend_delete>(stream, (network.cs_friend_delete)proto); break;/*删除好友*/
            case ProtoID.CS_FRIEND_FIND_RANDOM: ProtoBuf.Serializer.Serialize<network.cs_friend_find_random>(stream, (network.cs_friend_find_random)proto); break;/*随机查找好友*/
            case ProtoID.SC_FRIEND_FIND_RANDOM_BACK: ProtoBuf.Serializer.Serialize<network.sc_friend_find_random_back>(stream, (network.sc_friend_find_random_back)proto); break;/*随机查找好友返回*/
            case ProtoID.CS_FRIEND_GIVE_GIFT: ProtoBuf.Serializer.Serialize<network.cs_friend_give_gift>(stream, (network.cs_friend_give_gift)proto); break;/*赠送好友礼物*/
            case ProtoID.SC_FRIEND_DELETE: ProtoBuf.Serializer.Serialize<network.sc_friend_delete>(stream, (network.sc_friend_delete)proto); break;/*告知客户端好友删除了你*/
            case ProtoID.CS_FRIEND_GIFT_ONEKEY: ProtoBuf.Serializer.Serialize<network.cs_friend_gift_onekey>(stream, (network.cs_friend_gift_onekey)proto); break;/*一键赠送好友礼物*/
            case ProtoID.SC_FRIEND_GIFT_ONEKEY: ProtoBuf.Serializer.Serialize<network.sc_friend_gift_onekey>(stream, (network.sc_friend_gift_onekey)proto); break;/*一键赠送好友礼物返回*/
            case ProtoID.SC_FRIEND_GIVE_GIFT: ProtoBuf.Serializer.Serialize<network.sc_friend_give_gift>(stream, (network.sc_friend_give_gift)proto); break;/*有好友赠送你礼物*/
            case ProtoID.CS_FRIEND_GIVE_HONOR: ProtoBuf.Serializer.Serialize<network.cs_friend_give_honor>(stream, (network.cs_friend_give_honor)proto); break;/*给好友赠送友情点*/
            case ProtoID.SC_FRIEND_GIVE_HONOR: ProtoBuf.Serializer.Serialize<network.sc_friend_give_honor>(stream, (network.sc_friend_give_honor)proto); break;/*有好友赠送你友情点*/
            case ProtoID.CS_FRIEND_GET_HONOR: ProtoBuf.Serializer.Serialize<network.cs_friend_get_honor>(stream, (network.cs_friend_get_honor)proto); break;/*领取好友友情点*/
            case ProtoID.SC_FRIEND_GET_HONOR: ProtoBuf.Serializer.Serialize<network.sc_friend_get_honor>(stream, (network.sc_friend_get_honor)proto); break;/*领取好友友情点返回*/
            case ProtoID.SC_LAST_GIVE_TIMES_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_last_give_times_update>(stream, (network.sc_last_give_times_update)proto); break;/*更新剩余赠送次数*/
            // Unmatched IDs break out here and are tried against the guild switch next.
            default:
                break;
        }
        // Second write switch: guild IDs plus the quick-buy gold, currency info and battle-end
        // replies, paired with the same classes ParseFrom uses.
        switch (protoType)
        {
            // Guild objects are cast per ID as in the decode path. A cs_guild_disband object
            // written under SC_GUILD_DISBAND throws on the cast.
            case ProtoID.CS_GUILD_CREATE: ProtoBuf.Serializer.Serialize<network.cs_guild_create>(stream, (network.cs_guild_create)proto); break;/*公会-创建公会*/
            case ProtoID.SC_GUILD_CREATE_BACK: ProtoBuf.Serializer.Serialize<network.sc_guild_create_back>(stream, (network.sc_guild_create_back)proto); break;/*公会-创建公会回应*/
            case ProtoID.CS_GUILD_DISBAND: ProtoBuf.Serializer.Serialize<network.cs_guild_disband>(stream, (network.cs_guild_disband)proto); break;/*公会-解散公会*/
            case ProtoID.CS_GUILD_JOIN_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_guild_join_request>(stream, (network.cs_guild_join_request)proto); break;/*公会-申请加入公会*/
            case ProtoID.SC_GUILD_JOIN_REQUEST_BACK: ProtoBuf.Serializer.Serialize<network.sc_guild_join_request_back>(stream, (network.sc_guild_join_request_back)proto); break;/*公会-申请加入公会的反馈*/
            case ProtoID.CS_GUILD_JOIN_RESPONSE: ProtoBuf.Serializer.Serialize<network.cs_guild_join_response>(stream, (network.cs_guild_join_response)proto); break;/*公会-审批加入公会*/
            case ProtoID.SC_GUILD_JOIN_RESPONSE_BACK: ProtoBuf.Serializer.Serialize<network.sc_guild_join_response_back>(stream, (network.sc_guild_join_response_back)proto); break;/*公会-审批加入公会的返回*/
            case ProtoID.CS_GUILD_KICK: ProtoBuf.Serializer.Serialize<network.cs_guild_kick>(stream, (network.cs_guild_kick)proto); break;/*公会-踢出公会*/
            case ProtoID.CS_GUILD_LEAVE: ProtoBuf.Serializer.Serialize<network.cs_guild_leave>(stream, (network.cs_guild_leave)proto); break;/*公会-自己退出公会*/
            case ProtoID.CS_GUILD_INFO_QUERY: ProtoBuf.Serializer.Serialize<network.cs_guild_info_query>(stream, (network.cs_guild_info_query)proto); break;/*公会-查询公会信息*/
            case ProtoID.SC_GUILD_INFO_QUERY: ProtoBuf.Serializer.Serialize<network.sc_guild_info_query>(stream, (network.sc_guild_info_query)proto); break;/*公会-推送公会信息*/
            case ProtoID.SC_GUILD_DISBAND: ProtoBuf.Serializer.Serialize<network.sc_guild_disband>(stream, (network.sc_guild_disband)proto); break;/*公会-公会解散推送*/
            case ProtoID.SC_GUILD_JOIN_NOTICE: ProtoBuf.Serializer.Serialize<network.sc_guild_join_notice>(stream, (network.sc_guild_join_notice)proto); break;/*公会-有玩家请求加入推送*/
            case ProtoID.CS_GUILD_BASE_INFO_MODIFY: ProtoBuf.Serializer.Serialize<network.cs_guild_base_info_modify>(stream, (network.cs_guild_base_info_modify)proto); break;/*公会-公会的基础信息队对方*/
            case ProtoID.SC_GUILD_BASE_INFO_MODIFY: ProtoBuf.Serializer.Serialize<network.sc_guild_base_info_modify>(stream, (network.sc_guild_base_info_modify)proto); break;/*公会-公会基础信息发生变化*/
            case ProtoID.SC_GUILD_KICK_BACK: ProtoBuf.Serializer.Serialize<network.sc_guild_kick_back>(stream, (network.sc_guild_kick_back)proto); break;/*公会-踢出公会通知被踢对象*/
            case ProtoID.SC_GUILD_LEAVE: ProtoBuf.Serializer.Serialize<network.sc_guild_leave>(stream, (network.sc_guild_leave)proto); break;/*公会-有玩家离开公会推送*/
            case ProtoID.SC_GUILD_NOTICE: ProtoBuf.Serializer.Serialize<network.sc_guild_notice>(stream, (network.sc_guild_notice)proto); break;/*公会-公会简短公告更改推送*/
            case ProtoID.CS_GUILD_LIST_QUERY: ProtoBuf.Serializer.Serialize<network.cs_guild_list_query>(stream, (network.cs_guild_list_query)proto); break;/*公会-公会列表查询请求*/
            // SC_GUILD_LIST_QUERY writes sc_guild_list_query, while CS_GUILD_LIST_QUERY writes
            // cs_guild_list_query. The two differ only by prefix.
            case ProtoID.SC_GUILD_LIST_QUERY: ProtoBuf.Serializer.Serialize<network.sc_guild_list_query>(stream, (network.sc_guild_list_query)proto); break;/*公会-公会列表查询反回*/
            case ProtoID.CS_GUILD_APPOINT_JOB: ProtoBuf.Serializer.Serialize<network.cs_guild_appoint_job>(stream, (network.cs_guild_appoint_job)proto); break;/*公会-公会任命职位*/
            case ProtoID.SC_GUILD_APPOINT_JOB: ProtoBuf.Serializer.Serialize<network.sc_guild_appoint_job>(stream, (network.sc_guild_appoint_job)proto); break;/*公会-公会任命返回*/
            case ProtoID.CS_SEARCH_GUILD: ProtoBuf.Serializer.Serialize<network.cs_search_guild>(stream, (network.cs_search_guild)proto); break;/*公会-搜索公会请求*/
            case ProtoID.SC_SEARCH_GUILD_BACK: ProtoBuf.Serializer.Serialize<network.sc_search_guild_back>(stream, (network.sc_search_guild_back)proto); break;/*公会-搜索公会返回*/
            case ProtoID.CS_GUILD_PROMOTE_LEVEL: ProtoBuf.Serializer.Serialize<network.cs_guild_promote_level>(stream, (network.cs_guild_promote_level)proto); break;/*公会升级*/
            case ProtoID.CS_GUILD_CHECKIN_AWARD: ProtoBuf.Serializer.Serialize<network.cs_guild_checkin_award>(stream, (network.cs_guild_checkin_award)proto); break;/*领取公会签到奖励*/
            case ProtoID.SC_GUILD_CHECKIN_AWARD: ProtoBuf.Serializer.Serialize<network.sc_guild_checkin_award>(stream, (network.sc_guild_checkin_award)proto); break;/*领取公会签到奖励奖励*/
            case ProtoID.SC_GUILD_PLAYER_CHECKIN_DATA: ProtoBuf.Serializer.Serialize<network.sc_guild_player_checkin_data>(stream, (network.sc_guild_player_checkin_data)proto); break;/*玩家个人的公会签到数据返回*/
            case ProtoID.CS_TECH_INFO_QUERY: ProtoBuf.Serializer.Serialize<network.cs_tech_info_query>(stream, (network.cs_tech_info_query)proto); break;/*公会-查询公会信息*/
            case ProtoID.SC_TECH_INFO_QUERY_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_tech_info_query_update>(stream, (network.sc_tech_info_query_update)proto); break;/*公会-推送公会科技技能信息*/
            case ProtoID.CS_TECH_SKILL_UPGRADE: ProtoBuf.Serializer.Serialize<network.cs_tech_skill_upgrade>(stream, (network.cs_tech_skill_upgrade)proto); break;/*公会-技能升级*/
            case ProtoID.SC_TECH_SKILL_UPGRADE_BACK: ProtoBuf.Serializer.Serialize<network.sc_tech_skill_upgrade_back>(stream, (network.sc_tech_skill_upgrade_back)proto); break;/*公会-技能升级返回*/
            case ProtoID.CS_TECH_SKILL_CHANGE: ProtoBuf.Serializer.Serialize<network.cs_tech_skill_change>(stream, (network.cs_tech_skill_change)proto); break;/*公会-技能切换*/
            case ProtoID.SC_TECH_SKILL_CHANGE_BACK: ProtoBuf.Serializer.Serialize<network.sc_tech_skill_change_back>(stream, (network.sc_tech_skill_change_back)proto); break;/*公会-技能切换返回*/
            case ProtoID.CS_GUILD_SEND_MAIL: ProtoBuf.Serializer.Serialize<network.cs_guild_send_mail>(stream, (network.cs_guild_send_mail)proto); break;/*公会-发送公会邮件*/
            case ProtoID.SC_GUILD_SEND_MAIL_BACK: ProtoBuf.Serializer.Serialize<network.sc_guild_send_mail_back>(stream, (network.sc_guild_send_mail_back)proto); break;/*公会-发送公会邮件返回*/
            case ProtoID.SC_GUILD_ADD_INFO: ProtoBuf.Serializer.Serialize<network.sc_guild_add_info>(stream, (network.sc_guild_add_info)proto); break;/*公会-公会新增数据广播*/
            case ProtoID.SC_GUILD_DELETE_INFO: ProtoBuf.Serializer.Serialize<network.sc_guild_delete_info>(stream, (network.sc_guild_delete_info)proto); break;/*公会-公会删除数据广播*/
            case ProtoID.SC_GUILD_ALTER_INFO: ProtoBuf.Serializer.Serialize<network.sc_guild_alter_info>(stream, (network.sc_guild_alter_info)proto); break;/*公会-公会修改数据广播*/
            case ProtoID.CS_GUILD_MIJING_QUERY: ProtoBuf.Serializer.Serialize<network.cs_guild_mijing_query>(stream, (network.cs_guild_mijing_query)proto); break;/*公会-秘境查询请求*/
            case ProtoID.SC_GUILD_MIJING_QUERY_BACK: ProtoBuf.Serializer.Serialize<network.sc_guild_mijing_query_back>(stream, (network.sc_guild_mijing_query_back)proto); break;/*公会-秘境查询返回*/
            case ProtoID.CS_GUILD_MIJING_ENTER_BATTLE: ProtoBuf.Serializer.Serialize<network.cs_guild_mijing_enter_battle>(stream, (network.cs_guild_mijing_enter_battle)proto); break;/*公会-秘境进入战斗*/
            case ProtoID.SC_GUILD_MIJING_ENTER_BATTLE_BACK: ProtoBuf.Serializer.Serialize<network.sc_guild_mijing_enter_battle_back>(stream, (network.sc_guild_mijing_enter_battle_back)proto); break;/*公会-秘境进入战斗返回*/
            // The mijing battle-end request is written with no reply case beside it, the same as
            // in ParseFrom.
            case ProtoID.CS_GUILD_MIJING_BATTLE_END: ProtoBuf.Serializer.Serialize<network.cs_guild_mijing_battle_end>(stream, (network.cs_guild_mijing_battle_end)proto); break;/*公会-秘境战斗结束（成功）*/
            case ProtoID.CS_MIJING_ACTIVATE: ProtoBuf.Serializer.Serialize<network.cs_mijing_activate>(stream, (network.cs_mijing_activate)proto); break;/*秘境激活*/
            case ProtoID.SC_MIJING_ACTIVATE_BACK: ProtoBuf.Serializer.Serialize<network.sc_mijing_activate_back>(stream, (network.sc_mijing_activate_back)proto); break;/*秘境激活返回*/
            case ProtoID.CS_GUILD_IMPEACH_REQ: ProtoBuf.Serializer.Serialize<network.cs_guild_impeach_req>(stream, (network.cs_guild_impeach_req)proto); break;/*弹劾会长请求*/
            case ProtoID.SC_GUILD_IMPEACH_REPLY: ProtoBuf.Serializer.Serialize<network.sc_guild_impeach_reply>(stream, (network.sc_guild_impeach_reply)proto); break;/*弹劾会长请求返回*/
            case ProtoID.CS_GUILD_RECRUIT_SPEAKER_REQ: ProtoBuf.Serializer.Serialize<network.cs_guild_recruit_speaker_req>(stream, (network.cs_guild_recruit_speaker_req)proto); break;/*请求帮会招聘宣言*/
            case ProtoID.SC_GUILD_RECRUIT_SPEAKER_REPLY: ProtoBuf.Serializer.Serialize<network.sc_guild_recruit_speaker_reply>(stream, (network.sc_guild_recruit_speaker_reply)proto); break;/*请求帮会招聘宣言返回*/
            case ProtoID.CS_FRESH_MIJING_BATTLE_CD_REQ: ProtoBuf.Serializer.Serialize<network.cs_fresh_mijing_battle_cd_req>(stream, (network.cs_fresh_mijing_battle_cd_req)proto); break;/*刷新秘境CD*/
            case ProtoID.SC_FRESH_MIJING_BATTLE_CD_REPLY: ProtoBuf.Serializer.Serialize<network.sc_fresh_mijing_battle_cd_reply>(stream, (network.sc_fresh_mijing_battle_cd_reply)proto); break;/*刷新秘境CD返回*/
            case ProtoID.SC_PLAYER_QUICK_BUY_GOLD_BACK: ProtoBuf.Serializer.Serialize<network.sc_player_quick_buy_gold_back>(stream, (network.sc_player_quick_buy_gold_back)proto); break;/*快捷购元宝返回*/
            case ProtoID.SC_PLAYER_CURRENCY_INFO: ProtoBuf.Serializer.Serialize<network.sc_player_currency_info>(stream, (network.sc_player_currency_info)proto); break;/*货币信息推送*/
            // After the battle-end reply, unmatched IDs fall out of this switch and continue to
            // the tongque switch.
            case ProtoID.SC_BATTLE_END_BACK: ProtoBuf.Serializer.Serialize<network.sc_battle_end_back>(stream, (network.sc_battle_end_back)proto); break;/*对战结束返回*/
            default:
                break;
        }
		// Third write switch: tongque cases followed by guild activity and checkin cases.
		switch (protoType)
        {
			case ProtoID.CS_TONGQUE_ENTER: ProtoBuf.Serializer.Serialize<network.cs_tongque_enter>(stream, (network.cs_tongque_enter)proto); break;/*	请求进入通雀台*/
			case ProtoID.SC_TONGQUE_ENTER: ProtoBuf.Serializer.Serialize<network.sc_tongque_enter>(stream, (network.sc_tongque_enter)proto); break;/*	返回进入通雀台（所有的数据）*/
			case ProtoID.CS_TONGQUE_ENTER_THE_FLOOR: ProtoBuf.Serializer.Serialize<network.cs_tongque_enter_the_floor>(stream, (network.cs_tongque_enter_the_floor)proto); break;/*	请求进入第几层*/
			case ProtoID.SC_TONGQUE_FLOOR_INFO: ProtoBuf.Serializer.Serialize<network.sc_tongque_floor_info>(stream, (network.sc_tongque_floor_info)proto); break;/*	返回层信息 包括怪物 宝箱等信息*/
			case ProtoID.CS_TONGQUE_ENTER_BATTLE: ProtoBuf.Serializer.Serialize<network.cs_tongque_enter_battle>(stream, (network.cs_tongque_enter_battle)proto); break;/*	请求进入战斗*/
			case ProtoID.CS_TONGQUE_END_BATTLE: ProtoBuf.Serializer.Serialize<network.cs_tongque_end_battle>(stream, (network.cs_tongque_end_battle)proto); break;/*	战斗结束*/
			case ProtoID.CS_TONGQUE_HERO_DEAD: ProtoBuf.Serializer.Serialize<network.cs_tongque_hero_dead>(stream, (network.cs_tongque_hero_dead)proto); break;/*	通知英雄死亡*/
			case ProtoID.SC_TONGQUE_DEAD_HERO_LIST: ProtoBuf.Serializer.Serialize<network.sc_tongque_dead_hero_list>(stream, (network.sc_tongque_dead_hero_list)proto); break;/*	发送清空死亡英雄*/
			case ProtoID.CS_TONGQUE_BOX_OPT: ProtoBuf.Serializer.Serialize<network.cs_tongque_box_opt>(stream, (network.cs_tongque_box_opt)proto); break;/*	开宝箱*/
			case ProtoID.SC_TONGQUE_BOX_OPT_BACK: ProtoBuf.Serializer.Serialize<network.sc_tongque_box_opt_back>(stream, (network.sc_tongque_box_opt_back)proto); break;/*	开宝箱返回*/
			case ProtoID.SC_TONGQUE_ENTER_BATTLE_BACK: ProtoBuf.Serializer.Serialize<network.sc_tongque_enter_battle_back>(stream, (network.sc_tongque_enter_battle_back)proto); break;/*	进入战斗返回*/
			// CS_BATTLE_START writes cs_battle_start from inside the tower block, matching its
			// place in ParseFrom.
			case ProtoID.CS_BATTLE_START: ProtoBuf.Serializer.Serialize<network.cs_battle_start>(stream, (network.cs_battle_start)proto); break;/*	战斗开始*/
			case ProtoID.CS_TONGQUE_SWEEP_REQ: ProtoBuf.Serializer.Serialize<network.cs_tongque_sweep_req>(stream, (network.cs_tongque_sweep_req)proto); break;/*	请求扫荡通雀台*/
			case ProtoID.SC_TONGQUE_SWEEP_REPLY: ProtoBuf.Serializer.Serialize<network.sc_tongque_sweep_reply>(stream, (network.sc_tongque_sweep_reply)proto); break;/*	扫荡通雀台返回*/
			case ProtoID.CS_TONGQUE_RANK_QUERY: ProtoBuf.Serializer.Serialize<network.cs_tongque_rank_query>(stream, (network.cs_tongque_rank_query)proto); break;/*	通雀排行榜查询*/
			case ProtoID.SC_TONGQUE_RANK_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_tongque_rank_update>(stream, (network.sc_tongque_rank_update)proto); break;/*	通雀排行榜更新*/
            case ProtoID.SC_GUILD_ACTIVITY_INFO_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_guild_activity_info_update>(stream, (network.sc_guild_activity_info_update)proto); break;/*	推送签到信息*/
            case ProtoID.SC_GUILD_CHECKIN_RECORD_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_guild_checkin_record_update>(stream, (network.sc_guild_checkin_record_update)proto); break;/*	推送签到记录信息*/
            case ProtoID.CS_GUILD_NEW_CHECKIN_REQ: ProtoBuf.Serializer.Serialize<network.cs_guild_new_checkin_req>(stream, (network.cs_guild_new_checkin_req)proto); break;/*	签到请求*/
            case ProtoID.SC_GUILD_NEW_CHECKIN_REPLY: ProtoBuf.Serializer.Serialize<network.sc_guild_new_checkin_reply>(stream, (network.sc_guild_new_checkin_reply)proto); break;/*	签到请求返回*/
            case ProtoID.CS_DRAW_ACTIVITY_BOX_REQ: ProtoBuf.Serializer.Serialize<network.cs_draw_activity_box_req>(stream, (network.cs_draw_activity_box_req)proto); break;/*	领取宝箱请求*/
            // The activity box reply is the last case here; unmatched IDs continue to the
            // accumulated-checkin switch.
            case ProtoID.SC_DRAW_ACTIVITY_BOX_REPLY: ProtoBuf.Serializer.Serialize<network.sc_draw_activity_box_reply>(stream, (network.sc_draw_activity_box_reply)proto); break;/*	领取宝箱*/
            default:
                break;
        }
        // Like its counterpart in ParseFrom, this switch has no default label. An ID that matches
        // none of its cases passes through with no effect.
        switch(protoType)
        {
			case ProtoID.CS_PLAYER_ACC_CHECKIN_GETAWARD:   ProtoBuf.Serializer.Serialize<network.cs_player_acc_checkin_getaward>(stream, (network.cs_player_acc_checkin_getaward)proto); break;/*	累积签到领取奖励*/
			case ProtoID.SC_PLAYER_ACC_CHECKIN_CONFIG:     ProtoBuf.Serializer.Serialize<network.sc_player_acc_checkin_config>(stream, (network.sc_player_acc_checkin_config)proto); break;/*	累积签到信息推送*/
			case ProtoID.SC_ACC_CHECKIN_REWARD_NOTICE:     ProtoBuf.Serializer.Serialize<network.sc_acc_checkin_reward_notice>(stream, (network.sc_acc_checkin_reward_notice)proto); break;/*	累积签到奖励通知*/
            case ProtoID.SC_ACC_CHECKIN_REWARD_UPDATE:    ProtoBuf.Serializer.Serialize<network.sc_acc_checkin_reward_update>(stream, (network.sc_acc_checkin_reward_update)proto); break;/*	累积签到奖励数据**/
            case ProtoID.CS_PLAYER_GUIDE_SYN:    ProtoBuf.Serializer.Serialize<network.cs_player_guide_syn>(stream, (network.cs_player_guide_syn)proto); break;
            case ProtoID.SC_GUIDE_UPDATE:    ProtoBuf.Serializer.Serialize<network.sc_guide_update>(stream, (network.sc_guide_update)proto); break;
            // The guide award is the last case before the campaign switch. Guide objects are cast
            // to their own classes with no comment.
            case ProtoID.SC_GET_GUIDE_AWARD:    ProtoBuf.Serializer.Serialize<network.sc_get_guide_award>(stream, (network.sc_get_guide_award)proto); break;
        }
		// Fifth write switch: the campaign request and reply pairs, status, hero list and reward
		// cases.
		switch (protoType)
        {
			case ProtoID.CS_CAMPAIGN_START:                ProtoBuf.Serializer.Serialize<network.cs_campaign_start>(stream, (network.cs_campaign_start)proto); break;/*	请求进入战斗*/
			case ProtoID.SC_CAMPAIGN_START_BACK:          ProtoBuf.Serializer.Serialize<network.sc_campaign_start_back>(stream, (network.sc_campaign_start_back)proto); break;/*	进入战斗的回应*/
			case ProtoID.CS_CAMPAIGN_KILL_MONSTER:                 ProtoBuf.Serializer.Serialize<network.cs_campaign_kill_monster>(stream, (network.cs_campaign_kill_monster)proto); break;/*	请求回报杀怪*/
			case ProtoID.CS_CAMPAIGN_END:                 ProtoBuf.Serializer.Serialize<network.cs_campaign_end>(stream, (network.cs_campaign_end)proto); break;/*	结束战役*/
			case ProtoID.SC_CAMPAIGN_END_BACK:                 ProtoBuf.Serializer.Serialize<network.sc_campaign_end_back>(stream, (network.sc_campaign_end_back)proto); break;/*	结束战役回应*/
			case ProtoID.CS_CAMPAIGN_STATUS_QUERY:         ProtoBuf.Serializer.Serialize<network.cs_campaign_status_query>(stream, (network.cs_campaign_status_query)proto); break;/*	战役状态查询*/
			case ProtoID.SC_CAMPAIGN_STATUS_QUERY:        ProtoBuf.Serializer.Serialize<network.sc_campaign_status_query>(stream, (network.sc_campaign_status_query)proto); break;/*	战役状态查询回应*/
			case ProtoID.SC_HERO_CAMPAIGN_LIST:        ProtoBuf.Serializer.Serialize<network.sc_hero_campaign_list>(stream, (network.sc_hero_campaign_list)proto); break;/*	玩家英雄闯关状态*/
			case ProtoID.SC_CAMPAIGN_KILL_MONSTER_BACK:                 ProtoBuf.Serializer.Serialize<network.sc_campaign_kill_monster_back>(stream, (network.sc_campaign_kill_monster_back)proto); break;/*	请求回报杀怪返回*/
			case ProtoID.CS_CAMPAIGN_DRAW_REWARD:                 ProtoBuf.Serializer.Serialize<network.cs_campaign_draw_reward>(stream, (network.cs_campaign_draw_reward)proto); break;/*	活动副本领取奖励请求*/
			case ProtoID.SC_CAMPAIGN_DRAW_REWARD:                 ProtoBuf.Serializer.Serialize<network.sc_campaign_draw_reward>(stream, (network.sc_campaign_draw_reward)proto); break;/*	活动副本领取奖励结果返回*/

            // The blank line above the default is only formatting. Unmatched IDs continue to the
            // elite sweep switch.
            default:
                break;
        }
		// Sixth write switch: elite sweep, tuitu hero-dead, and battle hero array cases, paired as
		// in ParseFrom.
		switch (protoType)
        {
			case ProtoID.CS_ELITE_SWEEP:				   ProtoBuf.Serializer.Serialize<network.cs_elite_sweep>(stream, (network.cs_elite_sweep)proto); break;/*	精英副本扫荡请求*/
			case ProtoID.SC_ELITE_SWEEP_REWARD:                ProtoBuf.Serializer.Serialize<network.sc_elite_sweep_reward>(stream, (network.sc_elite_sweep_reward)proto); break;/*	精英副本扫荡奖励*/
            case ProtoID.CS_TUITU_HERO_DEAD:                ProtoBuf.Serializer.Serialize<network.cs_tuitu_hero_dead>(stream, (network.cs_tuitu_hero_dead)proto); break;
            case ProtoID.SC_TUITU_HERO_DEAD:                ProtoBuf.Serializer.Serialize<network.sc_tuitu_hero_dead>(stream, (network.sc_tuitu_hero_dead)proto); break;
            // The array update push and the change request and reply are written under separate
            // IDs, and each object is cast to its own class.
            case ProtoID.SC_ALL_BATTLE_HERO_ARRAY_UPDATE:                ProtoBuf.Serializer.Serialize<network.sc_all_battle_hero_array_update>(stream, (network.sc_all_battle_hero_array_update)proto); break;
            case ProtoID.CS_BATTLE_HERO_ARRAY_CHANGE_REQ:                ProtoBuf.Serializer.Serialize<network.cs_battle_hero_array_change_req>(stream, (network.cs_battle_hero_array_change_req)proto); break;
            case ProtoID.SC_BATTLE_HERO_ARRAY_CHANGE_REPLY:                ProtoBuf.Serializer.Serialize<network.sc_battle_hero_array_change_reply>(stream, (network.sc_battle_hero_array_change_reply)proto); break;
            default:
                break;
        }
        // Seventh write switch: free-reward mission, monthly ticket, activity and grow-fund cases.
        switch (protoType)
        {
		
			case ProtoID.SC_MISSION_FREE_REWARD_ADD:    ProtoBuf.Serializer.Serialize<network.sc_mission_free_reward_add>(stream, (network.sc_mission_free_reward_add)proto); break;/*	回到王者荣耀以后的下次登录，新奖励数据*/
			case ProtoID.SC_MISSION_FREE_REWARDS_UPDATE:    ProtoBuf.Serializer.Serialize<network.sc_mission_free_rewards_update>(stream, (network.sc_mission_free_rewards_update)proto); break;/*	回到王者荣耀更新奖励数据*/
			case ProtoID.SC_MISSION_FREE_REWARDS_DEL:    ProtoBuf.Serializer.Serialize<network.sc_mission_free_rewards_del>(stream, (network.sc_mission_free_rewards_del)proto); break;/*	回到王者荣耀删除奖励数据*/
			case ProtoID.SC_MISSION_FREE_REWARDS:    ProtoBuf.Serializer.Serialize<network.sc_mission_free_rewards>(stream, (network.sc_mission_free_rewards)proto); break;/*	回到王者荣耀推送全体数据*/
			// The monthly ticket push and draw request are written by their own IDs, with no reply
			// case, the same as in the decode path.
			case ProtoID.SC_MONTHLY_TICKET:    ProtoBuf.Serializer.Serialize<network.sc_monthly_ticket>(stream, (network.sc_monthly_ticket)proto); break;/*	服务器向客户端推送入口月卡数据*/
			case ProtoID.CS_DRAW_MONTHLY_TICKET:    ProtoBuf.Serializer.Serialize<network.cs_draw_monthly_ticket>(stream, (network.cs_draw_monthly_ticket)proto); break;/*	点击入口月卡界面的领取奖励按键，请求领取入口月卡对应的奖励*/
			case ProtoID.CS_ACTIVITY_INFO_REQ:    ProtoBuf.Serializer.Serialize<network.cs_activity_info_req>(stream, (network.cs_activity_info_req)proto); break;/*	国庆活动数据请求*/
			case ProtoID.SC_ACTIVITY_INFO_BACK:    ProtoBuf.Serializer.Serialize<network.sc_activity_info_back>(stream, (network.sc_activity_info_back)proto); break;/*	返回国庆活动数据*/
			case ProtoID.SC_ACTIVITY_INFO_UPDATE:    ProtoBuf.Serializer.Serialize<network.sc_activity_info_update>(stream, (network.sc_activity_info_update)proto); break;/*	推送国庆活动数据更新*/
			case ProtoID.CS_DRAW_ACTIVITY_REWARDS_REQ:    ProtoBuf.Serializer.Serialize<network.cs_draw_activity_rewards_req>(stream, (network.cs_draw_activity_rewards_req)proto); break;/*	领取国庆活动任务奖励*/
			case ProtoID.SC_DRAW_ACTIVITY_REWARDS_REPLY:    ProtoBuf.Serializer.Serialize<network.sc_draw_activity_rewards_reply>(stream, (network.sc_draw_activity_rewards_reply)proto); break;/*	领取国庆任务奖励返回*/
            case ProtoID.CS_BUY_GROW_FUND_REQ:    ProtoBuf.Serializer.Serialize<network.cs_buy_grow_fund_req>(stream, (network.cs_buy_grow_fund_req)proto); break;/*	购买成长基金请求*/
            case ProtoID.SC_BUY_GROW_FUND_BACK:    ProtoBuf.Serializer.Serialize<network.sc_buy_grow_fund_back>(stream, (network.sc_buy_grow_fund_back)proto); break;/*	购买成长基金返回*/ 
            case ProtoID.SC_BUY_GROW_FUND_STATE_UPDATE:    ProtoBuf.Serializer.Serialize<network.sc_buy_grow_fund_state_update>(stream, (network.sc_buy_grow_fund_state_update)proto); break;/*	推送该角色成长基金状态*/
            default:
                break;
        }
        // Eighth write switch, the largest. It mirrors the common, rank, worship, zhoumu,
        // equipment, tribute, bandit and tour cases of ParseFrom.
        switch (protoType)
        {
			// An empty heartbeat object is written like any other; its non-default fields are the
			// only bytes it adds.
			case ProtoID.CS_COMMON_HEARTBEAT: ProtoBuf.Serializer.Serialize<network.cs_common_heartbeat>(stream, (network.cs_common_heartbeat)proto); break;/*	公共协议-心跳*/
			case ProtoID.SC_COMMON_HEARTBEAT_REPLY: ProtoBuf.Serializer.Serialize<network.sc_common_heartbeat_reply>(stream, (network.sc_common_heartbeat_reply)proto); break;/*	公共协议-心跳返回*/
			case ProtoID.CS_COMMON_CDKEY: ProtoBuf.Serializer.Serialize<network.cs_common_cdkey>(stream, (network.cs_common_cdkey)proto); break;/*	公共協議-CDKEY */
			case ProtoID.SC_COMMON_CDKEY: ProtoBuf.Serializer.Serialize<network.sc_common_cdkey>(stream, (network.sc_common_cdkey)proto); break;/*	公共協議-CDKEY 返回 */
			case ProtoID.CS_COMMON_PROTO_COUNT: ProtoBuf.Serializer.Serialize<network.cs_common_proto_count>(stream, (network.cs_common_proto_count)proto); break;/*	协议数量统计请求 */
			case ProtoID.SC_COMMON_PROTO_COUNT: ProtoBuf.Serializer.Serialize<network.sc_common_proto_count>(stream, (network.sc_common_proto_count)proto); break;/*	协议数量统计返回 */
			case ProtoID.CS_COMMON_PROTO_CLEAN: ProtoBuf.Serializer.Serialize<network.cs_common_proto_clean>(stream, (network.cs_common_proto_clean)proto); break;/*	协议数量清除请求 */
			case ProtoID.SC_COMMON_PROTO_CLEAN: ProtoBuf.Serializer.Serialize<network.sc_common_proto_clean>(stream, (network.sc_common_proto_clean)proto); break;/*	协议数量清除返回 */
			case ProtoID.SC_COMMON_VIP_RECHARGE_INFO: ProtoBuf.Serializer.Serialize<network.sc_common_vip_recharge_info>(stream, (network.sc_common_vip_recharge_info)proto); break;/*	公共协议-充值相关信息推送*/
			case ProtoID.SC_FIRST_RECHARGE_FLAG: ProtoBuf.Serializer.Serialize<network.sc_first_recharge_flag>(stream, (network.sc_first_recharge_flag)proto); break;/*	推送首冲标志*/
			case ProtoID.CS_DRAW_FIRST_RECHARGE_REWARDS_REQ: ProtoBuf.Serializer.Serialize<network.cs_draw_first_recharge_rewards_req>(stream, (network.cs_draw_first_recharge_rewards_req)proto); break;/*	领取首冲奖励请求*/
			case ProtoID.SC_DRAW_FIRST_RECHARGE_REWARDS_REPLY: ProtoBuf.Serializer.Serialize<network.sc_draw_first_recharge_rewards_reply>(stream, (network.sc_draw_first_recharge_rewards_reply)proto); break;/*	领取首冲奖励返回*/
			case ProtoID.SC_FIRST_RECHARGE_REWARDS_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_first_recharge_rewards_update>(stream, (network.sc_first_recharge_rewards_update)proto); break;/*	推送领取首冲奖励状态*/
			case ProtoID.CS_USE_ITEM_MULTI_RESPONCE: ProtoBuf.Serializer.Serialize<network.cs_use_item_multi_responce>(stream, (network.cs_use_item_multi_responce)proto); break;/*	使用道具回应*/
			case ProtoID.SC_USE_ITEM_REPLY: ProtoBuf.Serializer.Serialize<network.sc_use_item_reply>(stream, (network.sc_use_item_reply)proto); break;/*	使用道具*/
			case ProtoID.SC_USE_ITEM_MULTI_REPLY: ProtoBuf.Serializer.Serialize<network.sc_use_item_multi_reply>(stream, (network.sc_use_item_multi_reply)proto); break;/*	使用道具返回*/
			case ProtoID.SC_COMMON_FUNCTION_CONTROL: ProtoBuf.Serializer.Serialize<network.sc_common_function_control>(stream, (network.sc_common_function_control)proto); break;/*	公共功能开启*/
			case ProtoID.SC_COMMON_FUNCTION_TIP: ProtoBuf.Serializer.Serialize<network.sc_common_function_tip>(stream, (network.sc_common_function_tip)proto); break;/*	公共功能显示控制推送*/
			// CS_VIP_GET_GIFT is listed before its reply here and after it in ParseFrom. Case
			// order inside a switch does not affect which class is chosen.
			case ProtoID.CS_VIP_GET_GIFT: ProtoBuf.Serializer.Serialize<network.cs_vip_get_gift>(stream, (network.cs_vip_get_gift)proto); break;/*	领取vip（定制）奖励*/
			case ProtoID.SC_VIP_GET_GIFT_BACK: ProtoBuf.Serializer.Serialize<network.sc_vip_get_gift_back>(stream, (network.sc_vip_get_gift_back)proto); break;
			case ProtoID.CS_PLAYER_BASE_MAKE_NAME: ProtoBuf.Serializer.Serialize<network.cs_player_base_make_name>(stream, (network.cs_player_base_make_name)proto); break;/*	玩家随机起名*/
			case ProtoID.SC_PLAYER_BASE_MAKE_NAME_BACK: ProtoBuf.Serializer.Serialize<network.sc_player_base_make_name_back>(stream, (network.sc_player_base_make_name_back)proto); break;/*	玩家随机起名返回*/
			case ProtoID.CS_LEVEL_RANK_QUERY: ProtoBuf.Serializer.Serialize<network.cs_level_rank_query>(stream, (network.cs_level_rank_query)proto); break;/*	等级排行榜查询*/
			case ProtoID.SC_LEVEL_RANK_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_level_rank_update>(stream, (network.sc_level_rank_update)proto); break;/*	等级排行榜推送*/
			case ProtoID.CS_TOTALFIGHTING_RANK_QUERY: ProtoBuf.Serializer.Serialize<network.cs_totalfighting_rank_query>(stream, (network.cs_totalfighting_rank_query)proto); break;/*	战力排行榜查询*/
			case ProtoID.SC_TOTALFIGHTING_RANK_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_totalfighting_rank_update>(stream, (network.sc_totalfighting_rank_update)proto); break;/*	战力排行榜推送*/
			case ProtoID.CS_WORSHIP_REQ: ProtoBuf.Serializer.Serialize<network.cs_worship_req>(stream, (network.cs_worship_req)proto); break;/*	玩家自己膜拜*/
			case ProtoID.SC_WORSHIP_REPLY: ProtoBuf.Serializer.Serialize<network.sc_worship_reply>(stream, (network.sc_worship_reply)proto); break;/*	玩家自己膜拜返回*/
			case ProtoID.CS_WORSHIP_TIMES_REQ: ProtoBuf.Serializer.Serialize<network.cs_worship_times_req>(stream, (network.cs_worship_times_req)proto); break;/*	请求膜拜记录次数*/
			case ProtoID.SC_WORSHIP_TIMES_REPLY: ProtoBuf.Serializer.Serialize<network.sc_worship_times_reply>(stream, (network.sc_worship_times_reply)proto); break;/*	返回膜拜记录次数*/
			case ProtoID.CS_WORSHIP_INFO_REQ: ProtoBuf.Serializer.Serialize<network.cs_worship_info_req>(stream, (network.cs_worship_info_req)proto); break;/*	查看被膜拜者的信息*/
			case ProtoID.SC_WORSHIP_INFO_REPLY: ProtoBuf.Serializer.Serialize<network.sc_worship_info_reply>(stream, (network.sc_worship_info_reply)proto); break;/*	查看被膜拜者的信息返回*/
			case ProtoID.CS_ZHOUMU_ALL_AREA_QUERY: ProtoBuf.Serializer.Serialize<network.cs_zhoumu_all_area_query>(stream, (network.cs_zhoumu_all_area_query)proto); break;/*	纣王挑战全区域查询*/
			case ProtoID.SC_ZHOUMU_ALL_AREA_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_zhoumu_all_area_update>(stream, (network.sc_zhoumu_all_area_update)proto); break;/*	纣王挑战全区域查询反回*/
			case ProtoID.CS_ZHOUMU_ONE_AREA_QUERY: ProtoBuf.Serializer.Serialize<network.cs_zhoumu_one_area_query>(stream, (network.cs_zhoumu_one_area_query)proto); break;/*	纣王挑战单个区域查询*/
			case ProtoID.SC_ZHOUMU_ONE_AREA_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_zhoumu_one_area_update>(stream, (network.sc_zhoumu_one_area_update)proto); break;/*	纣王挑战单个区域查询返回*/
			case ProtoID.CS_ZHOUMU_ONE_JOB_QUERY: ProtoBuf.Serializer.Serialize<network.cs_zhoumu_one_job_query>(stream, (network.cs_zhoumu_one_job_query)proto); break;/*	纣王挑战单个官职玩家列表*/
			case ProtoID.SC_ZHOUMU_ONE_JOB_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_zhoumu_one_job_update>(stream, (network.sc_zhoumu_one_job_update)proto); break;/*	纣王挑战单个官职玩家列表*/
			case ProtoID.CS_ZHOUMU_OCCUPY: ProtoBuf.Serializer.Serialize<network.cs_zhoumu_occupy>(stream, (network.cs_zhoumu_occupy)proto); break;/*	占领某个挑战位置*/
			case ProtoID.SC_ZHOUMU_OCCUPY_BACK: ProtoBuf.Serializer.Serialize<network.sc_zhoumu_occupy_back>(stream, (network.sc_zhoumu_occupy_back)proto); break;/*	占领某个挑战位置返回*/
			case ProtoID.CS_ZHOUMU_BATTLE_END: ProtoBuf.Serializer.Serialize<network.cs_zhoumu_battle_end>(stream, (network.cs_zhoumu_battle_end)proto); break;/*	挑战结束*/
			case ProtoID.SC_ZHOUMU_BATTLE_END_BACK: ProtoBuf.Serializer.Serialize<network.sc_zhoumu_battle_end_back>(stream, (network.sc_zhoumu_battle_end_back)proto); break;/*	挑战结束*/
			case ProtoID.CS_ZHOUMU_RESIGN: ProtoBuf.Serializer.Serialize<network.cs_zhoumu_resign>(stream, (network.cs_zhoumu_resign)proto); break;/*	请求辞职 */
			case ProtoID.SC_ZHOUMU_RESIGN_BACK: ProtoBuf.Serializer.Serialize<network.sc_zhoumu_resign_back>(stream, (network.sc_zhoumu_resign_back)proto); break;/*	请求辞职返回*/
			case ProtoID.CS_ZHOUMU_SET_BATTLE_ARRAY: ProtoBuf.Serializer.Serialize<network.cs_zhoumu_set_battle_array>(stream, (network.cs_zhoumu_set_battle_array)proto); break;/*	请求设置战斗布阵 */
			case ProtoID.SC_ZHOUMU_SET_BATTLE_ARRAY_BACK: ProtoBuf.Serializer.Serialize<network.sc_zhoumu_set_battle_array_back>(stream, (network.sc_zhoumu_set_battle_array_back)proto); break;/*	请求设置战斗布阵返回*/
			case ProtoID.CS_ZHOUMU_RESET_BATTLE_CD: ProtoBuf.Serializer.Serialize<network.cs_zhoumu_reset_battle_cd>(stream, (network.cs_zhoumu_reset_battle_cd)proto); break;/*	挑战重置战斗的cd */
			case ProtoID.SC_ZHOUMU_RESET_BATTLE_CD_BACK: ProtoBuf.Serializer.Serialize<network.sc_zhoumu_reset_battle_cd_back>(stream, (network.sc_zhoumu_reset_battle_cd_back)proto); break;/*	挑战重置战斗的cd返回 */
			case ProtoID.SC_ZHOUMU_CHALLENGE_RECORD_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_zhoumu_challenge_record_update>(stream, (network.sc_zhoumu_challenge_record_update)proto); break;/*	推送挑战记录 */
			case ProtoID.CS_ZHOUMU_SET_ATTACK_BATTLE_ARRAY: ProtoBuf.Serializer.Serialize<network.cs_zhoumu_set_attack_battle_array>(stream, (network.cs_zhoumu_set_attack_battle_array)proto); break;/*	挑战布阵操作 */
			case ProtoID.SC_ZHOUMU_SET_ATTACK_BATTLE_ARRAY_BACK: ProtoBuf.Serializer.Serialize<network.sc_zhoumu_set_attack_battle_array_back>(stream, (network.sc_zhoumu_set_attack_battle_array_back)proto); break;/*	挑战布阵操作返回*/
			// As in ParseFrom, this ID is written with
			// network.sc_zhoumu_attack_battle_array_update, so the object passed in must be of
			// that class for the cast to succeed.
			case ProtoID.SC_ZHOUMU_SET_ATTACK_BATTLE_ARRAY_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_zhoumu_attack_battle_array_update>(stream, (network.sc_zhoumu_attack_battle_array_update)proto); break;/*	挑战布阵操作最新信息推送*/
			case ProtoID.CS_ZHOUMU_MY_JOB_INFO_QUERY: ProtoBuf.Serializer.Serialize<network.cs_zhoumu_my_job_info_query>(stream, (network.cs_zhoumu_my_job_info_query)proto); break;/*	玩家自己的职务信息*/
			case ProtoID.SC_ZHOUMU_MY_JOB_INFO_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_zhoumu_my_job_info_update>(stream, (network.sc_zhoumu_my_job_info_update)proto); break;/*	玩家自己的职务信息更新*/
			case ProtoID.CS_LOOK_BATTLE_RPT: ProtoBuf.Serializer.Serialize<network.cs_look_battle_rpt>(stream, (network.cs_look_battle_rpt)proto); break;/*	查看战报*/
			case ProtoID.SC_LOOK_BATTLE_RPT_BACK: ProtoBuf.Serializer.Serialize<network.sc_look_battle_rpt_back>(stream, (network.sc_look_battle_rpt_back)proto); break;/*	查看战报返回*/
			case ProtoID.SC_PLAYER_TOTALFIGHTING: ProtoBuf.Serializer.Serialize<network.sc_player_totalfighting>(stream, (network.sc_player_totalfighting)proto); break;/*	玩家自己战力*/
			case ProtoID.CS_EQUIPMENT_RESET_REQ: ProtoBuf.Serializer.Serialize<network.cs_equipment_reset_req>(stream, (network.cs_equipment_reset_req)proto); break;/*	装备洗炼请求*/
			case ProtoID.SC_EQUIPMENT_RESET_REPLY: ProtoBuf.Serializer.Serialize<network.sc_equipment_reset_reply>(stream, (network.sc_equipment_reset_reply)proto); break;/*	装备洗炼回复*/
			case ProtoID.CS_EQUIPMENT_RESET_SAVE_REQ: ProtoBuf.Serializer.Serialize<network.cs_equipment_reset_save_req>(stream, (network.cs_equipment_reset_save_req)proto); break;/*	装备洗炼保存请求*/
			case ProtoID.SC_EQUIPMENT_RESET_SAVE_REPLY: ProtoBuf.Serializer.Serialize<network.sc_equipment_reset_save_reply>(stream, (network.sc_equipment_reset_save_reply)proto); break;/*	装备洗炼保存返回请求*/
			case ProtoID.CS_EQUIPMENT_MELT_REQ: ProtoBuf.Serializer.Serialize<network.cs_equipment_melt_req>(stream, (network.cs_equipment_melt_req)proto); break;/*	装备融合请求*/
			case ProtoID.SC_EQUIPMENT_MELT_REPLY: ProtoBuf.Serializer.Serialize<network.sc_equipment_melt_reply>(stream, (network.sc_equipment_melt_reply)proto); break;/*	装备融合返回*/
			case ProtoID.CS_EQUIPMENT_STRENGTHEN_REQ: ProtoBuf.Serializer.Serialize<network.cs_equipment_strengthen_req>(stream, (network.cs_equipment_strengthen_req)proto); break;/*	装备强化请求*/
			case ProtoID.SC_EQUIPMENT_STRENGTHEN_REPLY: ProtoBuf.Serializer.Serialize<network.sc_equipment_strengthen_reply>(stream, (network.sc_equipment_strengthen_reply)proto); break;/*	装备强化回复*/
			case ProtoID.CS_EQUIPMENT_EMBED_REQ: ProtoBuf.Serializer.Serialize<network.cs_equipment_embed_req>(stream, (network.cs_equipment_embed_req)proto); break;/*	装备穿孔请求*/
			case ProtoID.SC_EQUIPMENT_EMBED_REPLY: ProtoBuf.Serializer.Serialize<network.sc_equipment_embed_reply>(stream, (network.sc_equipment_embed_reply)proto); break;/*	装备穿孔回复*/
			case ProtoID.CS_EQUIPMENT_TAKE_OFF_RUNE_REQ: ProtoBuf.Serializer.Serialize<network.cs_equipment_take_off_rune_req>(stream, (network.cs_equipment_take_off_rune_req)proto); break;/*	装备摘除符文请求*/
			case ProtoID.SC_EQUIPMENT_TAKE_OFF_RUNE_REPLY: ProtoBuf.Serializer.Serialize<network.sc_equipment_take_off_rune_reply>(stream, (network.sc_equipment_take_off_rune_reply)proto); break;/*	装备摘除符文回复*/
			case ProtoID.CS_EQUIPMENT_EVOLUTION_REQ: ProtoBuf.Serializer.Serialize<network.cs_equipment_evolution_req>(stream, (network.cs_equipment_evolution_req)proto); break;/*	装备进化请求*/
			case ProtoID.SC_EQUIPMENT_EVOLUTION_REPLY: ProtoBuf.Serializer.Serialize<network.sc_equipment_evolution_reply>(stream, (network.sc_equipment_evolution_reply)proto); break;/*	装备进化回复*/
			case ProtoID.CS_HERO_ADD_RUNE: ProtoBuf.Serializer.Serialize<network.cs_hero_add_rune>(stream, (network.cs_hero_add_rune)proto); break;/*	将符文镶嵌到身上*/
			case ProtoID.SC_HERO_ADD_RUNE_BACK: ProtoBuf.Serializer.Serialize<network.sc_hero_add_rune_back>(stream, (network.sc_hero_add_rune_back)proto); break;/*	将符文镶嵌到身上返回*/
			case ProtoID.CS_HERO_SOUL_EXCHANGE: ProtoBuf.Serializer.Serialize<network.cs_hero_soul_exchange>(stream, (network.cs_hero_soul_exchange)proto); break;/*	英雄兑换*/
			case ProtoID.SC_HERO_SOUL_EXCHANGE_BACK: ProtoBuf.Serializer.Serialize<network.sc_hero_soul_exchange_back>(stream, (network.sc_hero_soul_exchange_back)proto); break;/*	英雄兑换返回*/
			// The class names keep the spelling resgin. An object of any other class passed with
			// this ID throws on the cast.
			case ProtoID.CS_HERO_RESGIN: ProtoBuf.Serializer.Serialize<network.cs_hero_resgin>(stream, (network.cs_hero_resgin)proto); break;/*	英雄遣散*/
			case ProtoID.SC_HERO_RESGIN_BACK: ProtoBuf.Serializer.Serialize<network.sc_hero_resgin_back>(stream, (network.sc_hero_resgin_back)proto); break;/*	英雄遣散返回*/
			case ProtoID.SC_SUIT_COLLECT_INFO_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_suit_collect_info_update>(stream, (network.sc_suit_collect_info_update)proto); break;/*	推送套装收集状态信息*/
			case ProtoID.CS_SUIT_COLLECT_GET_REWARD_REQ: ProtoBuf.Serializer.Serialize<network.cs_suit_collect_get_reward_req>(stream, (network.cs_suit_collect_get_reward_req)proto); break;/*	获取套装收集奖励*/
			case ProtoID.SC_SUIT_COLLECT_GET_REWARD_REPLY: ProtoBuf.Serializer.Serialize<network.sc_suit_collect_get_reward_reply>(stream, (network.sc_suit_collect_get_reward_reply)proto); break;/*	获取套装收集奖励返回*/
			case ProtoID.CS_TRIBUTE_QUERY_REQ: ProtoBuf.Serializer.Serialize<network.cs_tribute_query_req>(stream, (network.cs_tribute_query_req)proto); break;/*	进贡信息查询*/
			case ProtoID.SC_TRIBUTE_QUERY_REPLY: ProtoBuf.Serializer.Serialize<network.sc_tribute_query_reply>(stream, (network.sc_tribute_query_reply)proto); break;/*	返回进贡信息*/
			case ProtoID.SC_PLAYER_TRIBUTE_INFO_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_player_tribute_info_update>(stream, (network.sc_player_tribute_info_update)proto); break;/*	推送玩家个人进贡信息*/
			case ProtoID.CS_FRESH_TRIBUTE_CAR_REQ: ProtoBuf.Serializer.Serialize<network.cs_fresh_tribute_car_req>(stream, (network.cs_fresh_tribute_car_req)proto); break;/*	刷新进贡车*/
			case ProtoID.SC_FRESH_TRIBUTE_CAR_REPLY: ProtoBuf.Serializer.Serialize<network.sc_fresh_tribute_car_reply>(stream, (network.sc_fresh_tribute_car_reply)proto); break;/*	刷新进贡车返回*/
			case ProtoID.CS_CALL_BEST_CAR_REQ: ProtoBuf.Serializer.Serialize<network.cs_call_best_car_req>(stream, (network.cs_call_best_car_req)proto); break;/*	一键获得最高品质车*/
			case ProtoID.SC_CALL_BEST_CAR_REPLY: ProtoBuf.Serializer.Serialize<network.sc_call_best_car_reply>(stream, (network.sc_call_best_car_reply)proto); break;/*	一键获得最高品质车返回*/
			case ProtoID.CS_APPOINT_FRIEND_GUARD_REQ: ProtoBuf.Serializer.Serialize<network.cs_appoint_friend_guard_req>(stream, (network.cs_appoint_friend_guard_req)proto); break;/*	任命好友护送*/
			case ProtoID.SC_APPOINT_FRIEND_GUARD_REPLY: ProtoBuf.Serializer.Serialize<network.sc_appoint_friend_guard_reply>(stream, (network.sc_appoint_friend_guard_reply)proto); break;/*	推送进贡护送英雄*/
			case ProtoID.CS_START_DRIVE_CAR_REQ: ProtoBuf.Serializer.Serialize<network.cs_start_drive_car_req>(stream, (network.cs_start_drive_car_req)proto); break;/*	开始进贡*/
			case ProtoID.SC_START_DRIVE_CAR_REPLY: ProtoBuf.Serializer.Serialize<network.sc_start_drive_car_reply>(stream, (network.sc_start_drive_car_reply)proto); break;/*	开始进贡返回*/
			case ProtoID.CS_START_TRIBUTE_BATTLE_REQ: ProtoBuf.Serializer.Serialize<network.cs_start_tribute_battle_req>(stream, (network.cs_start_tribute_battle_req)proto); break;/*	开始强盗占用战斗*/
			case ProtoID.SC_START_TRIBUTE_BATTLE_REPLY: ProtoBuf.Serializer.Serialize<network.sc_start_tribute_battle_reply>(stream, (network.sc_start_tribute_battle_reply)proto); break;/*	开始强盗占用返回*/
			case ProtoID.CS_END_TRIBUTE_BATTLE_REQ: ProtoBuf.Serializer.Serialize<network.cs_end_tribute_battle_req>(stream, (network.cs_end_tribute_battle_req)proto); break;/*	结束强盗占用反悔*/
			case ProtoID.SC_TRIBUTE_REC_INFO_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_tribute_rec_info_update>(stream, (network.sc_tribute_rec_info_update)proto); break;/*	推送进贡记录更新*/
			case ProtoID.SC_ALL_TRIBUTE_CAR_INFO_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_all_tribute_car_info_update>(stream, (network.sc_all_tribute_car_info_update)proto); break;/*	推送所有玩家状态更新*/
			case ProtoID.CS_GIVE_MORE_TRIBUTE_CAR_REQ: ProtoBuf.Serializer.Serialize<network.cs_give_more_tribute_car_req>(stream, (network.cs_give_more_tribute_car_req)proto); break;/*	请求再抢一次*/
			case ProtoID.SC_GIVE_MORE_TRIBUTE_CAR_REPLY: ProtoBuf.Serializer.Serialize<network.sc_give_more_tribute_car_reply>(stream, (network.sc_give_more_tribute_car_reply)proto); break;
			case ProtoID.CS_TRIBUTE_FRESH_ROB_CD_REQ: ProtoBuf.Serializer.Serialize<network.cs_tribute_fresh_rob_cd_req>(stream, (network.cs_tribute_fresh_rob_cd_req)proto); break;/*	刷新抢夺cd*/
			case ProtoID.SC_TRIBUTE_FRESH_ROB_CD_REPLY: ProtoBuf.Serializer.Serialize<network.sc_tribute_fresh_rob_cd_reply>(stream, (network.sc_tribute_fresh_rob_cd_reply)proto); break;/*	刷新cd返回*/
			case ProtoID.CS_TRIBUTE_SPEED_UP_REQ: ProtoBuf.Serializer.Serialize<network.cs_tribute_speed_up_req>(stream, (network.cs_tribute_speed_up_req)proto); break;/*	进贡路上加速*/
			case ProtoID.SC_TRIBUTE_SPEED_UP_REPLY: ProtoBuf.Serializer.Serialize<network.sc_tribute_speed_up_reply>(stream, (network.sc_tribute_speed_up_reply)proto); break;/*	进贡路上加速返回*/
			case ProtoID.CS_GUILD_RANK_QUERY: ProtoBuf.Serializer.Serialize<network.cs_guild_rank_query>(stream, (network.cs_guild_rank_query)proto); break;/*	贡车排行榜查询*/
			case ProtoID.SC_GUILD_RANK_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_guild_rank_update>(stream, (network.sc_guild_rank_update)proto); break;/*	贡车排行榜推送*/
			case ProtoID.CS_BANDIT_STATUES_QUERY: ProtoBuf.Serializer.Serialize<network.cs_bandit_statues_query>(stream, (network.cs_bandit_statues_query)proto); break;/*	贡车查询强盗统计信息*/
			case ProtoID.SC_BANDIT_STATUES_QUERY_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_bandit_statues_query_update>(stream, (network.sc_bandit_statues_query_update)proto); break;/*	推送强盗统计信息*/
			case ProtoID.CS_BANDIT_FIND_AGAIN: ProtoBuf.Serializer.Serialize<network.cs_bandit_find_again>(stream, (network.cs_bandit_find_again)proto); break;/*	重新查询强盗*/
			case ProtoID.SC_BANDIT_FIND_AGAIN_BACK: ProtoBuf.Serializer.Serialize<network.sc_bandit_find_again_back>(stream, (network.sc_bandit_find_again_back)proto); break;/*	推送强盗*/
			case ProtoID.CS_BANDIT_ATTACK: ProtoBuf.Serializer.Serialize<network.cs_bandit_attack>(stream, (network.cs_bandit_attack)proto); break;/*	客户端强盗攻击请求*/
			case ProtoID.SC_BANDIT_ATTACK_BACK: ProtoBuf.Serializer.Serialize<network.sc_bandit_attack_back>(stream, (network.sc_bandit_attack_back)proto); break;/*	推送战斗信息*/
			// The HP-save request has no reply case. It is written whenever its ID and object are
			// passed, independent of any bandit battle state.
			case ProtoID.CS_BANDIT_SAVE_BATTLE_HP: ProtoBuf.Serializer.Serialize<network.cs_bandit_save_battle_hp>(stream, (network.cs_bandit_save_battle_hp)proto); break;/*	英雄退出保存血量*/
			case ProtoID.CS_BANDIT_BATTLE_END: ProtoBuf.Serializer.Serialize<network.cs_bandit_battle_end>(stream, (network.cs_bandit_battle_end)proto); break;/*	客户端强盗战斗终止请求*/
			case ProtoID.SC_BANDIT_BATTLE_END_BACK: ProtoBuf.Serializer.Serialize<network.sc_bandit_battle_end_back>(stream, (network.sc_bandit_battle_end_back)proto); break;/*	推送战斗结果*/
			case ProtoID.CS_BANDIT_USE_HAMMAR: ProtoBuf.Serializer.Serialize<network.cs_bandit_use_hammar>(stream, (network.cs_bandit_use_hammar)proto); break;/*	使用锤子*/
			case ProtoID.SC_BANDIT_USE_HAMMAR_BACK: ProtoBuf.Serializer.Serialize<network.sc_bandit_use_hammar_back>(stream, (network.sc_bandit_use_hammar_back)proto); break;/*	使用锤子返回*/
			case ProtoID.CS_BANDIT_BUY_HAMMAR: ProtoBuf.Serializer.Serialize<network.cs_bandit_buy_hammar>(stream, (network.cs_bandit_buy_hammar)proto); break;/*	购买锤子*/
			case ProtoID.SC_BANDIT_BUY_HAMMAR_BACK: ProtoBuf.Serializer.Serialize<network.sc_bandit_buy_hammar_back>(stream, (network.sc_bandit_buy_hammar_back)proto); break;/*	购买锤子返回*/
			case ProtoID.CS_BANDIT_RESET_BATTLE_CD: ProtoBuf.Serializer.Serialize<network.cs_bandit_reset_battle_cd>(stream, (network.cs_bandit_reset_battle_cd)proto); break;/*	请求重置强盗战斗CD*/
			case ProtoID.SC_BANDIT_RESET_BATTLE_CD_BACK: ProtoBuf.Serializer.Serialize<network.sc_bandit_reset_battle_cd_back>(stream, (network.sc_bandit_reset_battle_cd_back)proto); break;/*	返回重置强盗战斗CD*/
			case ProtoID.CS_LOOK_HERO_INFO: ProtoBuf.Serializer.Serialize<network.cs_look_hero_info>(stream, (network.cs_look_hero_info)proto); break;/*	查看单个英雄信息*/
			case ProtoID.SC_LOOK_HERO_INFO_BACK: ProtoBuf.Serializer.Serialize<network.sc_look_hero_info_back>(stream, (network.sc_look_hero_info_back)proto); break;/*	查看单个英雄信息返回*/
			case ProtoID.CS_LOOK_PLAYER_INFO: ProtoBuf.Serializer.Serialize<network.cs_look_player_info>(stream, (network.cs_look_player_info)proto); break;/*查看多个英雄信息*/
			case ProtoID.SC_LOOK_PLAYER_INFO_BACK: ProtoBuf.Serializer.Serialize<network.sc_look_player_info_back>(stream, (network.sc_look_player_info_back)proto); break;/*查看多个英雄信息*/
			case ProtoID.CS_VIP_GIFT_CONFIG_UPDATE: ProtoBuf.Serializer.Serialize<network.cs_vip_gift_config_update>(stream, (network.cs_vip_gift_config_update)proto); break;/*领取洗髓丹VIP独立礼包*/
			// The revenge request is written with no reply case in this block, the same as in the
			// decode path.
			case ProtoID.CS_OFFLINE_PVP_REVENGE_REQ: ProtoBuf.Serializer.Serialize<network.cs_offline_pvp_revenge_req>(stream, (network.cs_offline_pvp_revenge_req)proto); break;/* 点击复仇按钮（关闭所有弹窗）*/
            case ProtoID.CS_QUICK_USE_EXP_ITEM_REQ: ProtoBuf.Serializer.Serialize<network.cs_quick_use_exp_item_req>(stream, (network.cs_quick_use_exp_item_req)proto); break;/* 快捷使用经验药水请求*/
			case ProtoID.SC_QUICK_USE_EXP_ITEM_REPLY: ProtoBuf.Serializer.Serialize<network.sc_quick_use_exp_item_reply>(stream, (network.sc_quick_use_exp_item_reply)proto); break;/*  快捷使用经验药水返回*/
			case ProtoID.CS_GET_FUNCTION_GIFT_REQ: ProtoBuf.Serializer.Serialize<network.cs_get_function_gift_req>(stream, (network.cs_get_function_gift_req)proto); break;/*  领取功能开启奖励*/
			case ProtoID.SC_GET_FUNCTION_GIFT_REPLY: ProtoBuf.Serializer.Serialize<network.sc_get_function_gift_reply>(stream, (network.sc_get_function_gift_reply)proto); break;/*  领取功能开启奖励返回*/
			case ProtoID.SC_FUNCTION_GIFT_INFO_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_function_gift_info_update>(stream, (network.sc_function_gift_info_update)proto); break;/* 推送功能开启信息*/
            case ProtoID.SC_TOUR_INFO_QUERY_REPLY: ProtoBuf.Serializer.Serialize<network.sc_tour_info_query_reply>(stream, (network.sc_tour_info_query_reply)proto); break;/*  查询传闻阁信息返回*/
            case ProtoID.SC_TOUR_EVENT_INFO_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_tour_event_info_update>(stream, (network.sc_tour_event_info_update)proto); break;/* 传闻阁推送传闻事件*/
            case ProtoID.SC_TOUR_EVENT_PROCESS_REPLY: ProtoBuf.Serializer.Serialize<network.sc_tour_event_process_reply>(stream, (network.sc_tour_event_process_reply)proto); break;/*  传闻阁应对传闻事件返回*/
            case ProtoID.SC_TOUR_EVENT_QUIT_REPLY: ProtoBuf.Serializer.Serialize<network.sc_tour_event_quit_reply>(stream, (network.sc_tour_event_quit_reply)proto); break;/*  传闻阁放弃传闻事件返回*/
            case ProtoID.CS_TOUR_EVENT_PROCESS_REQ: ProtoBuf.Serializer.Serialize<network.cs_tour_event_process_req>(stream, (network.cs_tour_event_process_req)proto); break;/*  传闻阁应对传闻事件请求*/
            case ProtoID.CS_TOUR_EVENT_QUIT_REQ: ProtoBuf.Serializer.Serialize<network.cs_tour_event_quit_req>(stream, (network.cs_tour_event_quit_req)proto); break;/*  传闻阁放弃传闻事件请求*/
            case ProtoID.CS_TOUR_INFO_QUERY_REQ: ProtoBuf.Serializer.Serialize<network.cs_tour_info_query_req>(stream, (network.cs_tour_info_query_req)proto); break;/*  查询传闻阁信息请求*/
            // Unmatched IDs leave through here to the final shop-common, skill-point, create-hero
            // and login switch.
            default:
                break;
        }
        // Last write switch. An ID that matches nothing here ends the method without writing
        // anything and without any error.
        switch (protoType)
        {
            case ProtoID.SC_SHOP_COMMON_ACTIVATION_FLAG_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_shop_common_activation_flag_update>(stream, (network.sc_shop_common_activation_flag_update)proto); break;
            case ProtoID.SC_SHOP_COMMON_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_shop_common_update>(stream, (network.sc_shop_common_update)proto); break;
            case ProtoID.SC_SHOP_COMMON_ITEM_UPDATE: ProtoBuf.Serializer.Serialize<network.sc_shop_common_item_update>(stream, (network.sc_shop_common_item_update)proto); break;
            case ProtoID.CS_SHOP_COMMON_ITEM_BUY: ProtoBuf.Serializer.Serialize<network.cs_shop_common_item_buy>(stream, (network.cs_shop_common_item_buy)proto); break;
            case ProtoID.SC_SHOP_COMMON_ITEM_BUY_BACK: ProtoBuf.Serializer.Serialize<network.sc_shop_common_item_buy_back>(stream, (network.sc_shop_common_item_buy_back)proto); break;
            case ProtoID.SC_HERO_SKILL_POINT: ProtoBuf.Serializer.Serialize<network.sc_hero_skill_point>(stream, (network.sc_hero_skill_point)proto); break;
            case ProtoID.SC_UPDATE_HERO_SKILL_POINT: ProtoBuf.Serializer.Serialize<network.sc_update_hero_skill_point>(stream, (network.sc_update_hero_skill_point)proto); break;
            case ProtoID.CS_CREATE_HERO_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_create_hero_request>(stream, (network.cs_create_hero_request)proto); break;
            case ProtoID.SC_CREATE_HERO_REPLY: ProtoBuf.Serializer.Serialize<network.sc_create_hero_reply>(stream, (network.sc_create_hero_reply)proto); break;
            case ProtoID.SC_HERO_SKILL_POINT_CONTROL_INFO: ProtoBuf.Serializer.Serialize<network.sc_hero_skill_point_control_info>(stream, (network.sc_hero_skill_point_control_info)proto); break;
            case ProtoID.CS_HERO_IN_WAR_LIST_REQUEST: ProtoBuf.Serializer.Serialize<network.cs_hero_in_war_list_request>(stream, (network.cs_hero_in_war_list_request)proto); break;
            case ProtoID.SC_HERO_IN_WAR_LIST_REPLY: ProtoBuf.Serializer.Serialize<network.sc_hero_in_war_list_reply>(stream, (network.sc_hero_in_war_list_reply)proto); break;
            // The login request is written by the last case in the method. Its bytes go to the
            // stream's current position, and seeking is left to the caller.
            case ProtoID.CS_LOGIN: ProtoBuf.Serializer.Serialize<network.cs_login>(stream, (network.cs_login)proto); break;
            default:
                // An ID no switch lists reaches this default. The method then ends without
                // writing, throwing or returning a status.
                break;
        }
	}
    
}
