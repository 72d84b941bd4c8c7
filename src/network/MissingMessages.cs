// Messages that ProtoSerializer and the defined messages name and src lacks. Their fields are not
// in src; only the one a caller reads (sc_common_function_tip.id_list) is declared. Extensible keeps
// the fields a message carries and its class does not declare, as IExtensible does in the generated files.
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
  /// <summary>
  /// Every message below has no members and a ProtoContract Name equal to its class name. Each
  /// field in its bytes goes to the Extensible store and is written back when the message is
  /// serialized again.
  /// </summary>
  [Serializable, ProtoContract(Name = @"cs_bandit_attack")]
  public class cs_bandit_attack : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_bandit_battle_end")]
  public class cs_bandit_battle_end : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_bandit_buy_hammar")]
  public class cs_bandit_buy_hammar : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_bandit_find_again")]
  public class cs_bandit_find_again : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_bandit_reset_battle_cd")]
  public class cs_bandit_reset_battle_cd : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_bandit_save_battle_hp")]
  public class cs_bandit_save_battle_hp : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_bandit_statues_query")]
  public class cs_bandit_statues_query : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_bandit_use_hammar")]
  public class cs_bandit_use_hammar : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_battle_hero_array_change_req")]
  public class cs_battle_hero_array_change_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_battle_start")]
  public class cs_battle_start : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_buy_grow_fund_req")]
  public class cs_buy_grow_fund_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_call_best_car_req")]
  public class cs_call_best_car_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_campaign_draw_reward")]
  public class cs_campaign_draw_reward : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_campaign_end")]
  public class cs_campaign_end : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_campaign_kill_monster")]
  public class cs_campaign_kill_monster : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_campaign_start")]
  public class cs_campaign_start : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_campaign_status_query")]
  public class cs_campaign_status_query : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_common_cdkey")]
  public class cs_common_cdkey : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_common_heartbeat")]
  public class cs_common_heartbeat : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_common_proto_clean")]
  public class cs_common_proto_clean : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_common_proto_count")]
  public class cs_common_proto_count : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_compound_one_key_req")]
  public class cs_compound_one_key_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_create_hero_request")]
  public class cs_create_hero_request : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_draw_activity_rewards_req")]
  public class cs_draw_activity_rewards_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_draw_first_recharge_rewards_req")]
  public class cs_draw_first_recharge_rewards_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_equipment_embed_req")]
  public class cs_equipment_embed_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_equipment_evolution_req")]
  public class cs_equipment_evolution_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_equipment_melt_req")]
  public class cs_equipment_melt_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_equipment_reset_req")]
  public class cs_equipment_reset_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_equipment_reset_save_req")]
  public class cs_equipment_reset_save_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_equipment_strengthen_req")]
  public class cs_equipment_strengthen_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_equipment_take_off_rune_req")]
  public class cs_equipment_take_off_rune_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_fresh_tribute_car_req")]
  public class cs_fresh_tribute_car_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_friend_add")]
  public class cs_friend_add : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_friend_add_choise")]
  public class cs_friend_add_choise : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_friend_delete")]
  public class cs_friend_delete : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_friend_find_random")]
  public class cs_friend_find_random : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_friend_get_honor")]
  public class cs_friend_get_honor : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_friend_gift_onekey")]
  public class cs_friend_gift_onekey : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_friend_give_gift")]
  public class cs_friend_give_gift : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_friend_give_honor")]
  public class cs_friend_give_honor : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_friend_info_query")]
  public class cs_friend_info_query : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_friend_list_query")]
  public class cs_friend_list_query : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_get_function_gift_req")]
  public class cs_get_function_gift_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_guild_appoint_job")]
  public class cs_guild_appoint_job : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_guild_base_info_modify")]
  public class cs_guild_base_info_modify : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_guild_checkin_award")]
  public class cs_guild_checkin_award : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_guild_create")]
  public class cs_guild_create : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_guild_disband")]
  public class cs_guild_disband : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_guild_info_query")]
  public class cs_guild_info_query : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_guild_join_request")]
  public class cs_guild_join_request : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_guild_join_response")]
  public class cs_guild_join_response : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_guild_kick")]
  public class cs_guild_kick : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_guild_leave")]
  public class cs_guild_leave : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_guild_list_query")]
  public class cs_guild_list_query : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_guild_promote_level")]
  public class cs_guild_promote_level : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_guild_rank_query")]
  public class cs_guild_rank_query : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_hero_exclusive_append_opt_request")]
  public class cs_hero_exclusive_append_opt_request : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_hero_exclusive_open_request")]
  public class cs_hero_exclusive_open_request : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_hero_exclusive_up_request")]
  public class cs_hero_exclusive_up_request : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_hero_in_war")]
  public class cs_hero_in_war : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_hero_in_war_list_request")]
  public class cs_hero_in_war_list_request : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_hero_in_war_pvp")]
  public class cs_hero_in_war_pvp : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_hero_in_war_pvp_attack")]
  public class cs_hero_in_war_pvp_attack : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_hero_item_strengthen_request")]
  public class cs_hero_item_strengthen_request : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_hero_resgin")]
  public class cs_hero_resgin : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_hero_soul_exchange")]
  public class cs_hero_soul_exchange : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_item_compound_req")]
  public class cs_item_compound_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_level_rank_query")]
  public class cs_level_rank_query : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_login")]
  public class cs_login : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_look_battle_rpt")]
  public class cs_look_battle_rpt : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_look_hero_info")]
  public class cs_look_hero_info : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_look_player_info")]
  public class cs_look_player_info : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_offline_pvp_draw_points_reward")]
  public class cs_offline_pvp_draw_points_reward : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_offline_pvp_end")]
  public class cs_offline_pvp_end : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_offline_pvp_kill")]
  public class cs_offline_pvp_kill : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_offline_pvp_object_hero_query")]
  public class cs_offline_pvp_object_hero_query : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_offline_pvp_rank_query")]
  public class cs_offline_pvp_rank_query : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_offline_pvp_revenge_req")]
  public class cs_offline_pvp_revenge_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_offline_pvp_start")]
  public class cs_offline_pvp_start : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_offline_pvp_war_info_query")]
  public class cs_offline_pvp_war_info_query : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_player_acc_checkin_getaward")]
  public class cs_player_acc_checkin_getaward : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_player_base_info_modify")]
  public class cs_player_base_info_modify : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_player_base_make_name")]
  public class cs_player_base_make_name : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_player_chat")]
  public class cs_player_chat : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_player_checkin_config_query")]
  public class cs_player_checkin_config_query : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_player_checkin_reward")]
  public class cs_player_checkin_reward : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_player_daily_reward")]
  public class cs_player_daily_reward : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_player_guide_syn")]
  public class cs_player_guide_syn : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_player_quick_buy")]
  public class cs_player_quick_buy : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_quick_use_exp_item_req")]
  public class cs_quick_use_exp_item_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_search_guild")]
  public class cs_search_guild : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_sell_item")]
  public class cs_sell_item : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_shop_common_item_buy")]
  public class cs_shop_common_item_buy : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_suit_collect_get_reward_req")]
  public class cs_suit_collect_get_reward_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_take_off_equip_item_request")]
  public class cs_take_off_equip_item_request : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_take_off_new_equip_item_request")]
  public class cs_take_off_new_equip_item_request : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_tongque_box_opt")]
  public class cs_tongque_box_opt : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_tongque_end_battle")]
  public class cs_tongque_end_battle : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_tongque_enter")]
  public class cs_tongque_enter : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_tongque_enter_battle")]
  public class cs_tongque_enter_battle : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_tongque_enter_the_floor")]
  public class cs_tongque_enter_the_floor : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_tongque_hero_dead")]
  public class cs_tongque_hero_dead : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_tongque_rank_query")]
  public class cs_tongque_rank_query : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_tongque_sweep_req")]
  public class cs_tongque_sweep_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_totalfighting_rank_query")]
  public class cs_totalfighting_rank_query : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_tour_event_process_req")]
  public class cs_tour_event_process_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_tour_event_quit_req")]
  public class cs_tour_event_quit_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_tour_info_query_req")]
  public class cs_tour_info_query_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_tribute_query_req")]
  public class cs_tribute_query_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_use_equip_item_all_request")]
  public class cs_use_equip_item_all_request : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_use_equip_item_request")]
  public class cs_use_equip_item_request : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_use_item")]
  public class cs_use_item : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_use_item_multi_responce")]
  public class cs_use_item_multi_responce : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_use_new_equip_item_request")]
  public class cs_use_new_equip_item_request : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_vip_get_gift")]
  public class cs_vip_get_gift : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_vip_gift_config_update")]
  public class cs_vip_gift_config_update : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_worship_info_req")]
  public class cs_worship_info_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_worship_req")]
  public class cs_worship_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_worship_times_req")]
  public class cs_worship_times_req : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_wuhun_open_request")]
  public class cs_wuhun_open_request : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_wuhun_up_request")]
  public class cs_wuhun_up_request : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_zhoumu_reset_battle_cd")]
  public class cs_zhoumu_reset_battle_cd : Extensible { }
  [Serializable, ProtoContract(Name = @"cs_zhoumu_set_attack_battle_array")]
  public class cs_zhoumu_set_attack_battle_array : Extensible { }
  /// <summary>
  /// The same pattern holds for the names without a cs_ or sc_ prefix. No class here refers to
  /// another, so a message nested in one of these is reached only as raw extension data.
  /// </summary>
  [Serializable, ProtoContract(Name = @"hero")]
  public class hero : Extensible { }
  [Serializable, ProtoContract(Name = @"hero_attribute_change")]
  public class hero_attribute_change : Extensible { }
  [Serializable, ProtoContract(Name = @"hero_in_war")]
  public class hero_in_war : Extensible { }
  [Serializable, ProtoContract(Name = @"pb_base_activity")]
  public class pb_base_activity : Extensible { }
  [Serializable, ProtoContract(Name = @"pb_battle_hero_info")]
  public class pb_battle_hero_info : Extensible { }
  [Serializable, ProtoContract(Name = @"pb_battle_obj_info")]
  public class pb_battle_obj_info : Extensible { }
  [Serializable, ProtoContract(Name = @"pb_buff_vo")]
  public class pb_buff_vo : Extensible { }
  [Serializable, ProtoContract(Name = @"pb_challenge_archive")]
  public class pb_challenge_archive : Extensible { }
  [Serializable, ProtoContract(Name = @"pb_progress_info")]
  public class pb_progress_info : Extensible { }
  [Serializable, ProtoContract(Name = @"pb_reward_info")]
  public class pb_reward_info : Extensible { }
  [Serializable, ProtoContract(Name = @"pb_reward_info_1_d")]
  public class pb_reward_info_1_d : Extensible { }
  [Serializable, ProtoContract(Name = @"pb_tribute_car_info")]
  public class pb_tribute_car_info : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_acc_checkin_reward_notice")]
  public class sc_acc_checkin_reward_notice : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_acc_checkin_reward_update")]
  public class sc_acc_checkin_reward_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_all_battle_hero_array_update")]
  public class sc_all_battle_hero_array_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bag_equipments")]
  public class sc_bag_equipments : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bag_equipments_add")]
  public class sc_bag_equipments_add : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bag_equipments_update")]
  public class sc_bag_equipments_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bag_others")]
  public class sc_bag_others : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bag_others_add")]
  public class sc_bag_others_add : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bag_others_update")]
  public class sc_bag_others_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bag_scroll")]
  public class sc_bag_scroll : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bag_scroll_add")]
  public class sc_bag_scroll_add : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bag_scroll_update")]
  public class sc_bag_scroll_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bandit_attack_back")]
  public class sc_bandit_attack_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bandit_battle_end_back")]
  public class sc_bandit_battle_end_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bandit_buy_hammar_back")]
  public class sc_bandit_buy_hammar_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bandit_find_again_back")]
  public class sc_bandit_find_again_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bandit_reset_battle_cd_back")]
  public class sc_bandit_reset_battle_cd_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bandit_statues_query_update")]
  public class sc_bandit_statues_query_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_bandit_use_hammar_back")]
  public class sc_bandit_use_hammar_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_battle_hero_array_change_reply")]
  public class sc_battle_hero_array_change_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_buy_grow_fund_back")]
  public class sc_buy_grow_fund_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_buy_grow_fund_state_update")]
  public class sc_buy_grow_fund_state_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_campaign_draw_reward")]
  public class sc_campaign_draw_reward : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_campaign_end_back")]
  public class sc_campaign_end_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_campaign_kill_monster_back")]
  public class sc_campaign_kill_monster_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_campaign_start_back")]
  public class sc_campaign_start_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_campaign_status_query")]
  public class sc_campaign_status_query : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_common_cdkey")]
  public class sc_common_cdkey : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_common_function_control")]
  public class sc_common_function_control : Extensible { }
  /// <summary>
  /// The only message with a declared member. Any other field it carries still goes to the
  /// Extensible store.
  /// </summary>
  [Serializable, ProtoContract(Name = @"sc_common_function_tip")]
  public class sc_common_function_tip : Extensible
  {
    /// <summary>
    /// Field 1 is read as plain varint unsigned values, not zigzag. protobuf-net adds each value it
    /// receives to this list, and a message without field 1 leaves the list empty, never null.
    /// </summary>
    [ProtoMember(1, Name = @"id_list", DataFormat = DataFormat.TwosComplement)]
    public List<uint> id_list { get; } = new List<uint>();
  }
  [Serializable, ProtoContract(Name = @"sc_common_heartbeat_reply")]
  public class sc_common_heartbeat_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_common_proto_clean")]
  public class sc_common_proto_clean : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_common_proto_count")]
  public class sc_common_proto_count : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_common_vip_recharge_info")]
  public class sc_common_vip_recharge_info : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_compound_one_key_reply")]
  public class sc_compound_one_key_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_create_hero_reply")]
  public class sc_create_hero_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_delete_item")]
  public class sc_delete_item : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_draw_activity_rewards_reply")]
  public class sc_draw_activity_rewards_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_draw_first_recharge_rewards_reply")]
  public class sc_draw_first_recharge_rewards_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_equipment_embed_reply")]
  public class sc_equipment_embed_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_equipment_evolution_reply")]
  public class sc_equipment_evolution_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_equipment_melt_reply")]
  public class sc_equipment_melt_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_equipment_reset_reply")]
  public class sc_equipment_reset_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_equipment_reset_save_reply")]
  public class sc_equipment_reset_save_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_equipment_strengthen_reply")]
  public class sc_equipment_strengthen_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_equipment_take_off_rune_reply")]
  public class sc_equipment_take_off_rune_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_first_recharge_flag")]
  public class sc_first_recharge_flag : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_first_recharge_rewards_update")]
  public class sc_first_recharge_rewards_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_fresh_tribute_car_reply")]
  public class sc_fresh_tribute_car_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_friend_add_accept_notice")]
  public class sc_friend_add_accept_notice : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_friend_add_back")]
  public class sc_friend_add_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_friend_add_notice")]
  public class sc_friend_add_notice : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_friend_delete")]
  public class sc_friend_delete : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_friend_find_random_back")]
  public class sc_friend_find_random_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_friend_get_honor")]
  public class sc_friend_get_honor : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_friend_gift_onekey")]
  public class sc_friend_gift_onekey : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_friend_give_gift")]
  public class sc_friend_give_gift : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_friend_give_honor")]
  public class sc_friend_give_honor : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_friend_info_query_back")]
  public class sc_friend_info_query_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_friend_list_query_back")]
  public class sc_friend_list_query_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_function_gift_info_update")]
  public class sc_function_gift_info_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_get_function_gift_reply")]
  public class sc_get_function_gift_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_get_guide_award")]
  public class sc_get_guide_award : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guide_update")]
  public class sc_guide_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_add_info")]
  public class sc_guild_add_info : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_alter_info")]
  public class sc_guild_alter_info : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_appoint_job")]
  public class sc_guild_appoint_job : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_base_info_modify")]
  public class sc_guild_base_info_modify : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_checkin_award")]
  public class sc_guild_checkin_award : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_create_back")]
  public class sc_guild_create_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_delete_info")]
  public class sc_guild_delete_info : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_disband")]
  public class sc_guild_disband : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_info_query")]
  public class sc_guild_info_query : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_join_notice")]
  public class sc_guild_join_notice : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_join_request_back")]
  public class sc_guild_join_request_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_join_response_back")]
  public class sc_guild_join_response_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_kick_back")]
  public class sc_guild_kick_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_leave")]
  public class sc_guild_leave : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_list_query")]
  public class sc_guild_list_query : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_notice")]
  public class sc_guild_notice : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_guild_rank_update")]
  public class sc_guild_rank_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_hero_campaign_list")]
  public class sc_hero_campaign_list : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_hero_exclusive_append_opt_reply")]
  public class sc_hero_exclusive_append_opt_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_hero_exclusive_open_reply")]
  public class sc_hero_exclusive_open_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_hero_exclusive_up_reply")]
  public class sc_hero_exclusive_up_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_hero_in_war_list_reply")]
  public class sc_hero_in_war_list_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_hero_in_war_pvp_attack_update")]
  public class sc_hero_in_war_pvp_attack_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_hero_in_war_pvp_update")]
  public class sc_hero_in_war_pvp_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_hero_item_strengthen_reply")]
  public class sc_hero_item_strengthen_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_hero_resgin_back")]
  public class sc_hero_resgin_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_hero_skill_upgrade_reply")]
  public class sc_hero_skill_upgrade_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_hero_soul_exchange_back")]
  public class sc_hero_soul_exchange_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_heroes")]
  public class sc_heroes : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_heroes_add")]
  public class sc_heroes_add : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_heroes_in_war")]
  public class sc_heroes_in_war : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_heroes_update")]
  public class sc_heroes_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_item_compound_reply")]
  public class sc_item_compound_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_last_give_times_update")]
  public class sc_last_give_times_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_level_rank_update")]
  public class sc_level_rank_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_look_battle_rpt_back")]
  public class sc_look_battle_rpt_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_look_hero_info_back")]
  public class sc_look_hero_info_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_look_player_info_back")]
  public class sc_look_player_info_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_offline_pvp_draw_points_reward_back")]
  public class sc_offline_pvp_draw_points_reward_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_offline_pvp_end_back")]
  public class sc_offline_pvp_end_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_offline_pvp_kill_back")]
  public class sc_offline_pvp_kill_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_offline_pvp_object_hero_update")]
  public class sc_offline_pvp_object_hero_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_offline_pvp_rank_promote_reward")]
  public class sc_offline_pvp_rank_promote_reward : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_offline_pvp_rank_update")]
  public class sc_offline_pvp_rank_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_offline_pvp_start_back")]
  public class sc_offline_pvp_start_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_offline_pvp_war_info_update")]
  public class sc_offline_pvp_war_info_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_acc_checkin_config")]
  public class sc_player_acc_checkin_config : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_base_info")]
  public class sc_player_base_info : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_base_info_modify_back")]
  public class sc_player_base_info_modify_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_base_make_name_back")]
  public class sc_player_base_make_name_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_chat")]
  public class sc_player_chat : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_checkin_config_update")]
  public class sc_player_checkin_config_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_checkin_reward_notice")]
  public class sc_player_checkin_reward_notice : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_checkin_reward_update")]
  public class sc_player_checkin_reward_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_currency_info")]
  public class sc_player_currency_info : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_daily_reward_update")]
  public class sc_player_daily_reward_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_energy")]
  public class sc_player_energy : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_quick_buy_back")]
  public class sc_player_quick_buy_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_quick_buy_gold_back")]
  public class sc_player_quick_buy_gold_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_reward_notice")]
  public class sc_player_reward_notice : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_sys_notice")]
  public class sc_player_sys_notice : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_totalfighting")]
  public class sc_player_totalfighting : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_tribute_info_update")]
  public class sc_player_tribute_info_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_vip_buy_times_update")]
  public class sc_player_vip_buy_times_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_player_vip_update")]
  public class sc_player_vip_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_quick_use_exp_item_reply")]
  public class sc_quick_use_exp_item_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_search_guild_back")]
  public class sc_search_guild_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_shop_common_activation_flag_update")]
  public class sc_shop_common_activation_flag_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_shop_common_item_buy_back")]
  public class sc_shop_common_item_buy_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_shop_common_item_update")]
  public class sc_shop_common_item_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_shop_common_update")]
  public class sc_shop_common_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_suit_collect_get_reward_reply")]
  public class sc_suit_collect_get_reward_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_suit_collect_info_update")]
  public class sc_suit_collect_info_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_take_off_equip_item_reply")]
  public class sc_take_off_equip_item_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_take_off_new_equip_item_reply")]
  public class sc_take_off_new_equip_item_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_tips")]
  public class sc_tips : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_tongque_box_opt_back")]
  public class sc_tongque_box_opt_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_tongque_dead_hero_list")]
  public class sc_tongque_dead_hero_list : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_tongque_enter")]
  public class sc_tongque_enter : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_tongque_enter_battle_back")]
  public class sc_tongque_enter_battle_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_tongque_floor_info")]
  public class sc_tongque_floor_info : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_tongque_rank_update")]
  public class sc_tongque_rank_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_tongque_sweep_reply")]
  public class sc_tongque_sweep_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_totalfighting_rank_update")]
  public class sc_totalfighting_rank_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_tour_event_info_update")]
  public class sc_tour_event_info_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_tour_event_process_reply")]
  public class sc_tour_event_process_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_tour_event_quit_reply")]
  public class sc_tour_event_quit_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_tour_info_query_reply")]
  public class sc_tour_info_query_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_tribute_query_reply")]
  public class sc_tribute_query_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_use_equip_item_all_reply")]
  public class sc_use_equip_item_all_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_use_equip_item_reply")]
  public class sc_use_equip_item_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_use_item_multi_reply")]
  public class sc_use_item_multi_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_use_item_reply")]
  public class sc_use_item_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_vip_get_gift_back")]
  public class sc_vip_get_gift_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_worship_info_reply")]
  public class sc_worship_info_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_worship_reply")]
  public class sc_worship_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_worship_times_reply")]
  public class sc_worship_times_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_wuhun_info")]
  public class sc_wuhun_info : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_wuhun_open_reply")]
  public class sc_wuhun_open_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_wuhun_up_reply")]
  public class sc_wuhun_up_reply : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_zhoumu_attack_battle_array_update")]
  public class sc_zhoumu_attack_battle_array_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_zhoumu_challenge_record_update")]
  public class sc_zhoumu_challenge_record_update : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_zhoumu_reset_battle_cd_back")]
  public class sc_zhoumu_reset_battle_cd_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_zhoumu_set_attack_battle_array_back")]
  public class sc_zhoumu_set_attack_battle_array_back : Extensible { }
  [Serializable, ProtoContract(Name = @"sc_zhoumu_set_battle_array_back")]
  public class sc_zhoumu_set_battle_array_back : Extensible { }
}
