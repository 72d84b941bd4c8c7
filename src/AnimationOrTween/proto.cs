/// <summary>
/// Every value here is a message code exchanged with the game server, so the number is what
/// matters, not the member's name or position. Renumbering or reusing a value breaks compatibility
/// with the server. New codes must take unused numbers. The gaps are deliberate free space, so
/// don't close them up. C# accepts two members with the same value without complaint, but a switch
/// over both as case labels will not compile. By the naming used throughout, CS_ codes go from
/// client to server and SC_ codes go from server to client.
/// </summary>
public  enum ProtoID
{
    /// <summary>
    /// The reply body is one int: 0 means the login succeeded and any other value means it failed.
    /// On failure the SID and PASSPORT fields are sent as null, so read them only after checking
    /// for 0.
    /// </summary>
    SC_LOGIN_REPLY = 2,                               // * int - 返回0登录成功, 返回非0则登录失败，SID,PASSPORT传null
    CS_LOGIN_OUT = 3,                                 // * null - 退出登录
    CS_LOGIN_RECONNECTION = 4,                        // * null - 重连
    /// <summary>
    /// This follows the same 0-means-success rule as SC_LOGIN_REPLY, and on failure it also sends
    /// null SID and PASSPORT.
    /// </summary>
    SC_LOGIN_RECONNECTION_REPLY = 5,                  // * int - 返回0登录成功, 返回非0则登录失败，SID,PASSPORT传null
    SC_PLAYER_BASE_INFO = 6,                          // * PlayerBaseInfoData - 玩家的基础信息
    SC_DELETE_ITEM = 7,                               // * int int - 删除物品
    CS_USE_ITEM = 8,                                  // * GoodsData - 使用物品
    CS_SELL_ITEM = 9,                                 // * GoodsData - 出售物品
    SC_BAG_EQUIPMENTS = 10,                           // * list<EquipmentsData> - 装备全集
    SC_BAG_EQUIPMENTS_ADD = 11,                       // * EquipmentsData - 新增装备
    SC_BAG_EQUIPMENTS_UPDATE = 12,                    // * EquipmentsData - 更新装备
    SC_BAG_OTHERS = 13,                               // * list<GoodsData> - 背包所有碎片 丹药物品
    SC_BAG_OTHERS_ADD = 14,                           // * GoodsData - 碎片类和丹药类物品，新增
    SC_BAG_OTHERS_UPDATE = 15,                        // * GoodsData - 碎片类和丹药类物品，更新
    SC_LOGIN_REPEAT = 16,                             // * null - 同一账号重复登录
    CS_PLAYER_BASE_INFO_MODIFY = 17,                  // * PlayerBaseInfoData - 玩家修改自己的玩家名称 头像
    SC_PLAYER_BASE_INFO_MODIFY_BACK = 18,             // * PlayerBaseInfoModifyBackData - 玩家修改反馈
    SC_HEROES = 20,                                   // * list<HeroesData> 英雄列表
    SC_HEROES_ADD = 21,                               // * HeroesData 新增英雄
    SC_HEROES_UPDATE = 22,                            // * HeroesData 更新英雄
    CS_HERO_IN_WAR = 24,                              // * ui8 摆阵
    SC_HEROES_IN_WAR = 25,                            // * ui8 摆阵
    CS_ITEM_COMPOUND_REQ = 30,                        // * int request
    SC_ITEM_COMPOUND_REPLY = 31,                      // * int response
    CS_HERO_IN_WAR_PVP = 32,                          // * ui8 摆阵
    SC_HERO_IN_WAR_PVP_UPDATE = 33,                   // * ui8 摆阵
    CS_HERO_IN_WAR_PVP_ATTACK = 37,                   // * ui8 摆阵
    SC_HERO_IN_WAR_PVP_ATTACK_UPDATE = 38,            // * ui8 摆阵
    CS_HERO_STRENGTHEN = 40,                          // * long long int 强化请求
    SC_HERO_STRENGTHEN_RESULT = 41,                   // * int 强化结果
    CS_HERO_ENCHANT_REQUEST = 42,                     // * long int 升级
    CS_HERO_UPGRADE_STAR_REQUEST = 44,                // * long int 升星
    /// <summary>
    /// This reply uses the opposite convention from the login replies: 1 is success and 0 is
    /// failure. Don't share one result check between the two groups.
    /// </summary>
    SC_HERO_UPGRADE_STAR_REPLY = 45,                  // * int code 升星反馈, 0 失败，1 成功
    /// <summary>
    /// Like the star upgrade reply, 1 is success and 0 is failure here.
    /// </summary>
    SC_HERO_ENCHANT_REPLY = 47,                       // * int code 升级反馈， 0 失败, 1 成功
    CS_HERO_SKILL_UPGRADE_REQUEST = 48,               // * long long int 技能升级
    SC_HERO_SKILL_UPGRADE_REPLY = 49,                 // * int 技能升级结果返回
    CS_SHOP_BUY = 50,                                 // * int 商店购买
    SC_UPDATE_SHOPITEMS_CONTROL = 51,                 // * ShopItemParam 商店开关配置项|更新
    SC_SHOP_BUY_RESULT = 52,                          // * int 商店购买结果
    SC_TIPS = 53,                                     // * int 文本提示
    SC_BAG_SCROLL = 54,                               // * list<ScrollData> - 卷轴全集
    SC_BAG_SCROLL_ADD = 55,                           // * ScrollData - 新增卷轴
    SC_BAG_SCROLL_UPDATE = 56,                        // * ScrollData - 更新卷轴
    CS_SHOP_DISCOUNT_BUY_REQUEST = 59,                // * null <> 购买折扣商店
    SC_LOGIN_PROTO_COMPLETE = 60,                     // * null <> 同步数据完成
    CS_COMPOUND_ONE_KEY_REQ = 61,                     // * int request 一键碎片合成
    SC_COMPOUND_ONE_KEY_REPLY = 62,                   // * int response 一键碎片合成反馈
    CS_HERO_EXCLUSIVE_OPEN_REQUEST = 70,              // * long int 英雄武学开启，武学槽开启请求
    SC_HERO_EXCLUSIVE_OPEN_REPLY = 71,                // * int code 英雄武学开启反馈
    CS_HERO_EXCLUSIVE_UP_REQUEST = 72,                // * long int 英雄武学升级请求
    SC_HERO_EXCLUSIVE_UP_REPLY = 73,                  // * int code 英雄武学升级反馈
    CS_HERO_EXCLUSIVE_APPEND_OPT_REQUEST = 74,        // * long int 英雄武学追加属性请求
    SC_HERO_EXCLUSIVE_APPEND_OPT_REPLY = 75,          // * int code 英雄武学追加属性反馈
    CS_HERO_ITEM_STRENGTHEN_REQUEST = 80,             // ui64 syn
    SC_HERO_ITEM_STRENGTHEN_REPLY = 81,              // ui64 syn
    SC_WUHUN_INFO = 83,                               // * WuhunInfoData list
    CS_WUHUN_OPEN_REQUEST = 84,                       // * ui64 syn 战魂开启请求
    SC_WUHUN_OPEN_REPLY = 85,                         // * int32 result 战魂开启反馈
    CS_WUHUN_UP_REQUEST = 86,                         // * ui64 syn 战魂升级请求
    SC_WUHUN_UP_REPLY = 87,                           // * int32 result 战魂升级反馈
    CS_HERO_SOUL_EXCHANGE = 88,                       // * long long int - 英雄魂魄 转换
    SC_HERO_SOUL_EXCHANGE_BACK = 89,                  // * int - 反馈英雄魂魄转换结果
    CS_HERO_RESGIN = 90,
    SC_HERO_RESGIN_BACK = 91,
    SC_TUITU_UPDATE = 100,                            // * list<TuituData> - 所有图阅数据
    CS_TUITU_ENTER = 101,                             // * int - 进入章节，指令与应答
    SC_TUITU_ENTER_BACK = 102,                        // * ui32 - 进入章节的应答
    CS_TUITU_KILL_MONSTER = 103,                      // * ui64 - 杀死怪物
    SC_TUITU_KILL_MONSTER_BACK = 104,                 // * TuituItemData - 杀死怪物的应答
    CS_TUITU_KILL_MONSTER_CHECK = 105,                // * ui64 杀死怪物检查
    SC_TUITU_TIMES_UPDATE = 109,                      // * ui32 - 图阅征战更新
    SC_TUITU_SWEEP_TIMES = 110,                       // * ui32 - 图阅扫荡次数
    CS_TUITU_SWEEP = 111,                             // * ui32 - 图阅扫荡
    SC_TUITU_SWEEP_REWARD = 112,                      // * list< ItemPrice > - 图阅扫荡奖励
    SC_CHAPTER_S = 114,                               // * list<ChapterData> - 章节信息
    SC_UPDATE_CHAPTER = 116,                          // * ChapterData - 章节信息更新
    CS_DRAW_CHAPTER_REWARDS_REQUEST = 117,            // * ui32 - 领取章节奖励
    SC_DRAW_CHAPTER_REWARDS_REPLY = 118,              // * ChapterTaskData - 领取章节奖励反馈 数据 服务器内验证
    SC_OFFLINE_PVP_UPDATE = 140,                      // * OfflinePVPData - *玩家- 本人竞技状态
    SC_OFFLINE_PVP_OBJECT_UPDATE = 141,               // * OfflinePVPObjData - 挑战的目标 玩家--不实体
    CS_OFFLINE_PVP_START = 144,                       // * null
    SC_OFFLINE_PVP_START_BACK = 145,                  // * i32
    CS_OFFLINE_PVP_KILL = 146,                        // * i32 玩家传怪物波次
    SC_OFFLINE_PVP_KILL_BACK = 147,                   // * dropStruct
    CS_OFFLINE_PVP_END = 148,                         // * 1 i32 bResult 
    SC_OFFLINE_PVP_END_BACK = 149,                    // * null
    CS_OFFLINE_PVP_RANK_QUERY = 150,                  // * null
    SC_OFFLINE_PVP_RANK_UPDATE = 151,                 // * OfflinePVPRankData 排名及3个以内玩家信息
    CS_OFFLINE_PVP_OBJECT_QUERY = 154,                // * i32 返回3人的信息
    SC_OFFLINE_PVP_RANK_PROMOTE_REWARD = 156,         // * 拿到的物品
    CS_OFFLINE_PVP_OBJECT_HERO_QUERY = 157,           // * i32(index) 点击3个头像之一 查看目标的英雄阵
    /// <summary>
    /// The payload type is the same OfflinePVPObjData used by SC_OFFLINE_PVP_OBJECT_UPDATE (141),
    /// so one parser serves both codes.
    /// </summary>
    SC_OFFLINE_PVP_OBJECT_HERO_UPDATE = 158,          // * OfflinePVPObjData 和3之前的消息公用
    /// <summary>
    /// The request carries the tier's points value; the listed thresholds are 0, 1000 and 2000.
    /// </summary>
    CS_OFFLINE_PVP_DRAW_POINTS_REWARD = 161,          // * i32 请求领取积分奖励(积分值0, 1000 2000)
    /// <summary>
    /// 0 means the claim failed. On success the value is 1, 2 or 4, naming the first, second or
    /// third points tier. The three values are separate bits, so test them with a bitwise AND
    /// rather than treating them as a count.
    /// </summary>
    SC_OFFLINE_PVP_DRAW_POINTS_REWARD_BACK = 162,     // * i32 领取积分奖励反馈，返回领取成功后的flag 0 失败，1，2，4成功返回第一，第二，第三个可领取的积分flag
    CS_OFFLINE_PVP_WAR_INFO_QUERY = 163,              // * 查询竞技场战斗记录
    SC_OFFLINE_PVP_WAR_INFO_UPDATE = 164,             // * OfflinePVPWarInfoData 竞技场战斗记录更新
    CS_OFFLINE_PVP_REVENGE_REQ = 165,                 // * i32 挑战某个战报--原战斗双方
    SC_MISSION = 170,                                 // * list<MissionData>
    SC_MISSION_UPDATE = 171,                          // * MissionData
    SC_MISSION_ADD = 172,                             // int
    SC_MISSION_DEL = 173,                             // int
    CS_DRAW_MISSION_REQUEST = 174,                    // * int
    SC_DRAW_MISSION_RESULT_REPLY = 175,               // * MissionReward
    CS_USE_EQUIP_ITEM_REQUEST = 190,                  // * 装备指令
    SC_USE_EQUIP_ITEM_REPLY = 191,                    // * 装备反馈
    CS_USE_NEW_EQUIP_ITEM_REQUEST = 192,              // * 装备指令
    CS_TAKE_OFF_NEW_EQUIP_ITEM_REQUEST = 194,         // * 卸下装备指令
    SC_TAKE_OFF_NEW_EQUIP_ITEM_REPLY = 195,           // * 卸下装备反馈
    CS_USE_EQUIP_ITEM_ALL_REQUEST = 196,              // * 一键装备
    SC_USE_EQUIP_ITEM_ALL_REPLY = 197,                // * 一键装备反馈
    CS_TAKE_OFF_EQUIP_ITEM_REQUEST = 198,             // * 一键卸下
    SC_TAKE_OFF_EQUIP_ITEM_REPLY = 199,               // * 一键卸下
    SC_MAILS = 200,                                   // * 邮件全集
    SC_USER_MAIL_ADD = 201,                           // * 新增私人邮件
    SC_SYSTEM_MAIL_ADD = 202,                         // * 新增公告邮件
    SC_MAIL_DEL = 203,                                // * 删除邮件
    CS_MAIL_DRAW_REQUEST = 204,                       // * 邮件请求领取附件
    SC_USER_MAIL_UPDATE = 205,                        // * 更新私人邮件
    SC_SYSTEM_MAIL_UPDATE = 206,                      // * 更新公告邮件
    SC_MAIL_DRAW_REPLY = 207,                         // * 邮件请求领取附件反馈
    CS_MAIL_DELETE_REQUEST = 208,                     // * 邮件请求删除邮件
    SC_MAIL_DELETE_REPLY = 209,                       // * 邮件请求删除邮件反馈
    CS_READ_MAIL = 210,                               // * 阅读邮件
    CS_PLAYER_CHAT = 220,                             // * 聊天发布
    SC_PLAYER_CHAT = 221,                             // * 聊天转播
    SC_PLAYER_ENERGY = 226,                           // * 体力更新
    CS_PLAYER_DAILY_REWARD = 228,                     // * 请求领取每日免费奖励
    SC_PLAYER_DAILY_REWARD_UPDATE = 229,              // * 领取每日免费奖励反馈
    CS_PLAYER_CHECKIN_REWARD = 230,                   // * 请求领取每日签到奖励
    SC_PLAYER_CHECKIN_REWARD_UPDATE = 231,            // * 领取每日签到奖励反馈
    SC_PLAYER_REWARD_NOTICE = 232,                    // * 角色奖励更新
    CS_PLAYER_QUICK_BUY = 233,                        // * 快速购买
    SC_PLAYER_QUICK_BUY_BACK = 234,                   // * 快速购买反馈
    SC_PLAYER_SYS_NOTICE = 235,                       // * 系统公告
    SC_PLAYER_VIP_UPDATE = 236,                       // * 玩家vip信息更新
    SC_PLAYER_VIP_BUY_TIMES_UPDATE = 237,             // * 玩家vip购买次数更新
    SC_PLAYER_CHECKIN_REWARD_NOTICE				= 239,// * 签到奖励更新
    CS_OPERATION_VERIFY_REQUEST = 240,                // * 运营-验证码请求
    SC_OPERATION_VERIFY_REPLY = 241,                  // * 运营-验证码反馈
    CS_PLAYER_CHECKIN_CONFIG_QUERY              = 242,// * 签到配置查询
    SC_PLAYER_CHECKIN_CONFIG_UPDATE             = 243,// * 签到配置更新
    CS_FRIEND_LIST_QUERY                        = 260,// * 好友--列表信息
    SC_FRIEND_LIST_QUERY_BACK                   = 261,// * 好友--列表信息 应答
    CS_FRIEND_INFO_QUERY                        = 262,// * 好友--指定角色的信息 
    SC_FRIEND_INFO_QUERY_BACK                   = 263,// * 好友--指定角色的信息 应答
    CS_FRIEND_ADD                               = 264,// * 好友--添加指定好友
    SC_FRIEND_ADD_BACK                          = 265,// * 好友--添加好友 応答
    SC_FRIEND_ADD_NOTICE                        = 266,// * 好友--添加好友 应答
 	CS_FRIEND_ADD_CHOISE                        = 267,// * 好友--添加好友 选择-- 接受或拒绝
	SC_FRIEND_ADD_ACCEPT_NOTICE                 = 268,// * 好友--添加好友 结果通知
    CS_FRIEND_DELETE                            = 269,// * 好友--删除好友 指定
    CS_FRIEND_FIND_RANDOM                       = 270,// * 好友--寻找好友 
    SC_FRIEND_FIND_RANDOM_BACK                  = 271,// * 好友--寻找好友 应答
	CS_FRIEND_GIVE_GIFT							= 272,// * 好友--赠送礼物
	SC_FRIEND_DELETE							= 273,// * 好友--
	CS_FRIEND_GIFT_ONEKEY						= 274,// * 好友--
	SC_FRIEND_GIFT_ONEKEY						= 275,// * 好友--
	SC_FRIEND_GIVE_GIFT							= 276,// * 好友--
	CS_FRIEND_GIVE_HONOR						= 277,// * 好友--友情点赠送
	SC_FRIEND_GIVE_HONOR						= 278,// * 好友--
	CS_FRIEND_GET_HONOR							= 279,// * 好友--友情点领取
	SC_FRIEND_GET_HONOR							= 280,// * 好友--
	SC_LAST_GIVE_TIMES_UPDATE					= 281,// * 好友--剩余赠送次数的更新
    SC_USE_ITEM_REPLY                           = 290,// * 物品使用反馈
    CS_COMMON_HEARTBEAT                         = 295,// * 心跳包
    SC_COMMON_HEARTBEAT_REPLY                   = 296,// * 心跳包反馈
    CS_COMMON_CDKEY                             = 297,// * 领取CDKEY
    SC_COMMON_CDKEY                             = 298,// * 领取CDKEY反馈
	CS_COMMON_PROTO_COUNT						= 300,// * 协议统计
	SC_COMMON_PROTO_COUNT						= 301,// * 协议统计反馈
	CS_COMMON_PROTO_CLEAN						= 302,
	SC_COMMON_PROTO_CLEAN						= 303,
	SC_COMMON_VIP_RECHARGE_INFO					= 304,
    SC_FIRST_RECHARGE_FLAG                      = 305,
    CS_DRAW_FIRST_RECHARGE_REWARDS_REQ          = 306,
    SC_DRAW_FIRST_RECHARGE_REWARDS_REPLY        = 307,
    SC_FIRST_RECHARGE_REWARDS_UPDATE            = 308,
    CS_USE_ITEM_MULTI_RESPONCE                  = 313,
    SC_USE_ITEM_MULTI_REPLY                     = 314,
	SC_COMMON_FUNCTION_CONTROL					= 315,
	SC_COMMON_FUNCTION_TIP						= 316,
    SC_SUIT_COLLECT_INFO_UPDATE                 = 320,
    CS_SUIT_COLLECT_GET_REWARD_REQ              = 321,
    SC_SUIT_COLLECT_GET_REWARD_REPLY            = 322,

    CS_VIP_GET_GIFT                             = 330,
    SC_VIP_GET_GIFT_BACK                        = 331,
    CS_LOOK_HERO_INFO                           = 332,
    SC_LOOK_HERO_INFO_BACK                      = 333,
    CS_LOOK_PLAYER_INFO							= 334,
    SC_LOOK_PLAYER_INFO_BACK					= 335,
    CS_VIP_GIFT_CONFIG_UPDATE                   = 336,
    CS_GET_FUNCTION_GIFT_REQ					= 337,
	SC_GET_FUNCTION_GIFT_REPLY					= 338,
	SC_FUNCTION_GIFT_INFO_UPDATE				= 339,
    CS_QUICK_USE_EXP_ITEM_REQ                   = 340,
    SC_QUICK_USE_EXP_ITEM_REPLY                 = 341,
    CS_PLAYER_BASE_MAKE_NAME                    = 350,//玩家名称修改
    SC_PLAYER_BASE_MAKE_NAME_BACK               = 351,
	
	CS_OFFLINE_ROB_QUERY                       = 400,

//   protocol 4xx :battle
//   ---------------------------------

    CS_HERO_IN_WAR_LIST_REQUEST                 = 420,  // * null <> 英雄列表请求
    SC_HERO_IN_WAR_LIST_REPLY                   = 421,   // * list<PackedHeroObject> 英雄队列的反馈
    SC_MISSION_FREE_REWARD_ADD                  = 450,  // * 新增一轮悬赏
    SC_MISSION_FREE_REWARDS_UPDATE              = 451,  // * 发往客户端的悬赏列表
    SC_MISSION_FREE_REWARDS_DEL                 = 452,  // * 删除悬赏列表中的物品id
    CS_DRAW_MISSION_FREE_REWARD_REQUEST         = 453,  // * 领取悬赏列表中的某个物品
    SC_DRAW_MISSION_FREE_REWARD_REPLY           = 454,  // * 刷新该悬赏列表
    SC_MISSION_FREE_REWARDS                     = 455,  // * ui64 ui32 悬赏状态更新
    SC_MONTHLY_TICKET                           = 456,  // * ui64 ui32 月卡状态更新
    CS_DRAW_MONTHLY_TICKET                      = 457,  // * ui64  领取月卡奖励
    SC_SHOP_COMMON_ACTIVATION_FLAG_UPDATE       = 480,  // * ShopBtnNewFlag
    SC_SHOP_COMMON_UPDATE                       = 481,  // * ShopCommonInfo                
    SC_SHOP_COMMON_ITEM_UPDATE                  = 482,  // * ShopCommonItemInfo
    CS_SHOP_COMMON_ITEM_BUY                     = 483,  // * ShopCommonItemPreBuy
    SC_SHOP_COMMON_ITEM_BUY_BACK                = 484,  // * ShopCommonItemBuyBack

    // Protocol 7XX ====游戏登录 
	CS_LOGIN = 700,  		// 登录请求 安全验证
    /// <summary>
    /// Both this code and 734 send skill potential configuration, so check which one a handler is
    /// actually registered for.
    /// </summary>
    SC_HERO_SKILL_POINT = 730,    // 发送技能潜力配置信息 
    SC_UPDATE_HERO_SKILL_POINT = 731,   // 更新英雄技能潜力大小
    CS_CREATE_HERO_REQUEST = 732,   // 创建角色请求
    /// <summary>
    /// The server sends this to the client in reply to CS_CREATE_HERO_REQUEST (732).
    /// </summary>
    SC_CREATE_HERO_REPLY = 733, // * 创建角色反馈 服务器->客户端
    SC_HERO_SKILL_POINT_CONTROL_INFO = 734, //  发送技能潜力配置信息 






//Tour
    CS_TOUR_INFO_QUERY_REQ = 801,
    SC_TOUR_INFO_QUERY_REPLY = 802,
    SC_TOUR_EVENT_INFO_UPDATE = 803,
    CS_TOUR_EVENT_QUIT_REQ = 804,
    SC_TOUR_EVENT_QUIT_REPLY = 805,
    CS_TOUR_EVENT_PROCESS_REQ = 806,
    SC_TOUR_EVENT_PROCESS_REPLY = 807,




    // 玩法教学  campaign
    CS_CAMPAIGN_START = 901,            // * ui8 - 发起关卡
    /// <summary>
    /// 0 means the stage started and any value above 0 is a start error.
    /// </summary>
    SC_CAMPAIGN_START_BACK = 902,       // * ui8 - == 0 关卡开始，>0关卡开始异常
    CS_CAMPAIGN_KILL_MONSTER = 903,     // * ui8 - 杀死怪物
    CS_CAMPAIGN_END = 904,              // * ui8
    /// <summary>
    /// 0 is a win and any other value is a loss.
    /// </summary>
    SC_CAMPAIGN_END_BACK = 905,         // * ==0胜利，!=0失败
    CS_CAMPAIGN_STATUS_QUERY = 906,     // * 状态查询
    SC_CAMPAIGN_STATUS_QUERY = 907,     // * ui8 - 关卡状态
    SC_HERO_CAMPAIGN_LIST = 908,        // * list<ui32> - 英雄关卡列表
    SC_CAMPAIGN_KILL_MONSTER_BACK = 909,// * 杀死怪物应答
    CS_CAMPAIGN_DRAW_REWARD = 911,      // * 领取关卡奖励
    SC_CAMPAIGN_DRAW_REWARD = 912,      // * 领取关卡奖励的应答

    // 工会 guild
    CS_GUILD_CREATE             = 1001, // * GuildContext - 创建工会
    /// <summary>
    /// The result byte carries the server's own return code, so the client should map it rather
    /// than test it for 0 or 1.
    /// </summary>
    SC_GUILD_CREATE_BACK        = 1002, // * Ui8 - 创建工会的返回消息，对应java返回码
    CS_GUILD_DISBAND            = 1003, // * null - 解散工会
    CS_GUILD_JOIN_REQUEST       = 1004, // * Ui64(guild.id) - 请求加入工会
    SC_GUILD_JOIN_REQUEST_BACK  = 1005, // * Ui8 - 对请求加入工会的数据进行返回，对应java返回码
    CS_GUILD_JOIN_RESPONSE      = 1006, // * RespJoinGuild - 响应(accept/reject)玩家的加入工会的请求
    SC_GUILD_JOIN_RESPONSE_BACK = 1007, // * Ui8 - 响应玩家的加入工会的请求返回，对应java返回码 
    CS_GUILD_KICK               = 1008, // * Ui64(member.id) - 工会管理员踢一个工会成员
    CS_GUILD_LEAVE              = 1009, // * null - 玩家请求离开工会
    CS_GUILD_INFO_QUERY         = 1010, // * null - 玩家查询关于自己工会的详细资料
    SC_GUILD_INFO_QUERY         = 1011, // * GuildContext - 返回上述查询信息
    SC_GUILD_DISBAND            = 1012, // * null - 通知已加入工会的玩家，该工会已经解散
    SC_GUILD_JOIN_NOTICE        = 1013, // * null - 通知管理员有玩家申请加入工会
    CS_GUILD_BASE_INFO_MODIFY   = 1014, // * GuildContext - 玩家请求修改工会信息
    SC_GUILD_BASE_INFO_MODIFY   = 1015, // * GuildContext - 返回工会信息
    SC_GUILD_KICK_BACK          = 1016, // * null - 通知该成员被踢出工会
    SC_GUILD_LEAVE              = 1017, // * Ui64 - 通知管理员某玩家主动离开了工会
    SC_GUILD_NOTICE             = 1018, // * GuildNotice - 通知自己的状态
    CS_GUILD_LIST_QUERY         = 1019, // * null - 玩家请求查看工会信息
    SC_GUILD_LIST_QUERY         = 1020, // * GuildList - 返回工会列表信息
    CS_GUILD_APPOINT_JOB        = 1021, // * Appointment - 请求完成任命请求
    /// <summary>
    /// 0 is failure and any non-zero value is success.
    /// </summary>
    SC_GUILD_APPOINT_JOB        = 1022, // * Ui8 - 返回该任命请求处理结果,0:失败 !0:成功
    CS_SEARCH_GUILD             = 1023, // * Ui64 - 根据该工会名称，查询工会是否存在
    /// <summary>
    /// 1 means the guild exists and 0 means it does not.
    /// </summary>
    SC_SEARCH_GUILD_BACK        = 1024, // * Ui8 - 根据该工会名称，查询工会是否存在的返回结果，1是存在，0是不存在
    CS_GUILD_PROMOTE_LEVEL      = 1025, // * null - 玩家请求升级
    CS_GUILD_CHECKIN_AWARD      = 1026, // * ui32(type:签到类型) - 玩家请求领取签到后奖励
    SC_GUILD_CHECKIN_AWARD      = 1027, // * PlayerCheckinData - 发送成员的签到信息
    SC_GUILD_PLAYER_CHECKIN_DATA= 1028, // * null - 返回玩家签到接口的调用结果
    CS_TECH_INFO_QUERY          = 1029, // * ui64(guild id) - 玩家请求查询工会科技信息
    SC_TECH_INFO_QUERY_UPDATE   = 1030, // * TechPush - 工会科技信息更新
    CS_TECH_SKILL_UPGRADE       = 1031, // * Upreq - 请求升级工会科技
    SC_TECH_SKILL_UPGRADE_BACK  = 1032, // * Ui8 - 对请求升级工会科技的返回数据 
    CS_TECH_SKILL_CHANGE        = 1033, // * SkillChange - 请求改变工会科技类型
    SC_TECH_SKILL_CHANGE_BACK   = 1034, // * Ui8 - 对请求改变工会科技类型的返回数据
    CS_GUILD_SEND_MAIL          = 1035, // * GuildMail - 请求发送本工会成员邮件
    SC_GUILD_SEND_MAIL_BACK     = 1036, // * Ui8 - 对请求发送本工会成员邮件的返回数据
    SC_GUILD_ADD_INFO           = 1037, // * GuildAddInfo - 服务器推送玩家工会字段添加信息
    SC_GUILD_DELETE_INFO        = 1038, // * GuildDeleteInfo - 服务器推送玩家工会字段删除信息
    SC_GUILD_ALTER_INFO         = 1039, // * GuildAlterInfo - 服务器推送玩家工会字段修改信息
    CS_GUILD_MIJING_QUERY       = 1040, // * null - 请求查询工会秘境信息
    SC_GUILD_MIJING_QUERY_BACK  = 1041, // * GuildDongTianPush - 返回工会秘境具体信息
    CS_GUILD_ONE_MIJING_QUERY   = 1042, // * Ui64 - 查询一个mijingID的详细信息
    SC_GUILD_ONE_MIJING_QUERY_BACK = 1043,// * OneMijingInfoPush - 返回该mijing详细信息
    CS_GUILD_DONATE_PAPER       = 1044, // * Paper - 请求捐赠藏宝图 
    /// <summary>
    /// 0 means the donation failed and 1 means it succeeded.
    /// </summary>
    SC_GUILD_DONATE_PAPER_BACK  = 1045, // * Ui8 - 捐赠藏宝图返回结果，0:捐赠失败；1:成功
    CS_GUILD_MIJING_ENTER_BATTLE= 1046, // * Ui64 - 请求进入指定秘境战斗场
    /// <summary>
    /// The result codes are 0 other, 1 success, 2 already fighting, 3 on cooldown, and 4 too many
    /// challengers. Only 1 means the battle can start.
    /// </summary>
    SC_GUILD_MIJING_ENTER_BATTLE_BACK = 1047,// * Ui8 - 返回结果 0:其他 1:成功 2:正在战斗,3:战斗冷却中,4:挑战者数量过多
    CS_GUILD_MIJING_BATTLE_END  = 1048, // * null - 退出挑战场
    SC_MIJING_BATTLE_ARRAY_UPDATE = 1049,// * BattleArrayObject - 推送本人的秘境战备
    CS_MIJING_SET_BATTLE_ARRAY  = 1050, // * SetBattleArray - 请求修改战备
    /// <summary>
    /// Here 1 is success and 0 is failure.
    /// </summary>
    SC_MIJING_SET_BATTLE_ARRAY_BACK= 1051,// * Ui8 - 返回结果：1:成功 0:失败
    CS_MIJING_ACTIVATE          = 1052, // * Ui64 - 请求打开mijingID
    /// <summary>
    /// Here 0 is success and any non-zero value is failure, which is the reverse of
    /// SC_MIJING_SET_BATTLE_ARRAY_BACK just above.
    /// </summary>
    SC_MIJING_ACTIVATE_BACK     = 1053, // * Ui8 - 返回结果: 0:成功 !0:失败
    CS_GUILD_IMPEACH_REQ        = 1054, // * null - 弹劾
    /// <summary>
    /// 0 is failure and 1 is success.
    /// </summary>
    SC_GUILD_IMPEACH_REPLY      = 1055, // * Ui8 - 弹劾结构 0：失败，1：成功
    CS_GUILD_RECRUIT_SPEAKER_REQ= 1056, // * null - 招兵喊话
    /// <summary>
    /// The value is the shout cooldown, in milliseconds, not a success flag.
    /// </summary>
    SC_GUILD_RECRUIT_SPEAKER_REPLY=1057,// * Ui8 - 招兵喊话冷却时间 单位毫秒
    CS_FRESH_MIJING_BATTLE_CD_REQ = 1058,// * null - 秘境挑战冷却
    SC_FRESH_MIJING_BATTLE_CD_REPLY = 1059,// * FreshMijingBattleCd - 返回秘境冷却状态
    SC_PLAYER_QUICK_BUY_GOLD_BACK = 1060,   // * PlayerQuickBuy - 快速买玉反馈
    SC_PLAYER_CURRENCY_INFO = 1061,// * PlayerCurrencyData - 玩家的货币信息 

    SC_GUILD_ACTIVITY_INFO_UPDATE = 1069,// * GuildWelfareData - 工会福利推送
    SC_GUILD_CHECKIN_RECORD_UPDATE = 1070,// * GuildWelfareCheckinRecord - 最近5次签到记录推送
    CS_GUILD_NEW_CHECKIN_REQ = 1071,// * null - 签到
    /// <summary>
    /// 0 is success and 1 is failure.
    /// </summary>
    SC_GUILD_NEW_CHECKIN_REPLY = 1072,// * Ui8 -  签到反馈 0：成功 1：失败
    CS_DRAW_ACTIVITY_BOX_REQ = 1073,// * i32 - 签到宝箱领取 各档宝箱的index
    /// <summary>
    /// The request sends the index of the box tier being claimed. The reply uses 0 for success and
    /// 1 for failure.
    /// </summary>
    SC_DRAW_ACTIVITY_BOX_REPLY = 1074,// * Ui8 - 签到宝箱领取结果 0：成功 1：失败

    // 图阅
    CS_TUITU_HERO_DEAD = 1438, //* - 英雄死亡4
    CS_ELITE_SWEEP = 1439, // * TuituData - 精英图阅扫荡
    SC_ELITE_SWEEP_REWARD = 1440, // * list<Item> - 精英图阅的积分大回馈奖励
    SC_TUITU_HERO_DEAD = 1441,// * TuituHeroDeadUpdate - 英雄死亡

    CS_PLAYER_ACC_CHECKIN_GETAWARD        = 1500,// * UseItem - 累积签到领取奖励
    SC_PLAYER_ACC_CHECKIN_CONFIG          = 1501,// * PlayerAccCheckinData - 玩家累积签到信息
    SC_ACC_CHECKIN_REWARD_NOTICE          = 1502,// * Ui8 - 累积签到可领取通知
    SC_ACC_CHECKIN_REWARD_UPDATE          = 1503,// * PlayerAccCheckinData - 累积签到奖励刷新 

    /// <summary>
    /// The request carries the id of the latest finished story step as a 16-bit value.
    /// SC_GUIDE_UPDATE uses the same width.
    /// </summary>
    CS_PLAYER_GUIDE_SYN                   = 1510,// * Ui16(最新完成的剧情Id) - 玩家引导剧情同步
    SC_GUIDE_UPDATE                       = 1511,// * Ui16(最新完成的剧情Id) - 引导剧情更新
    SC_GET_GUIDE_AWARD                    = 1512,// * Item - 剧情的奖励

    CS_ACTIVITY_INFO_REQ                  = 1601,// * null
    SC_ACTIVITY_INFO_BACK                 = 1602,// * ActivityInfo
    SC_ACTIVITY_INFO_UPDATE               = 1603,// * ActivityInfo
    CS_DRAW_ACTIVITY_REWARDS_REQ          = 1604,// * ActivityInfo
    SC_DRAW_ACTIVITY_REWARDS_REPLY        = 1605,// * 结果 UI8
    CS_BUY_GROW_FUND_REQ                  = 1606,// * null
    SC_BUY_GROW_FUND_BACK                 = 1607,// * 结果 UI8
    /// <summary>
    /// The fund can be bought only once in the whole activity period, so this state should gate the
    /// buy button.
    /// </summary>
    SC_BUY_GROW_FUND_STATE_UPDATE         = 1608,// * 基金只能购买一次 确保整个活动期间
    SC_ALL_BATTLE_HERO_ARRAY_UPDATE       = 1650,// * 推送玩家的阵型
    CS_BATTLE_HERO_ARRAY_CHANGE_REQ       = 1651,// * 修改阵型
    SC_BATTLE_HERO_ARRAY_CHANGE_REPLY     = 1652,// * 修改阵型结果反馈

    // 排行榜 ranklist
    // Protocol 2100 ~ 2149
    SC_BATTLE_END_BACK = 2020,              // * 战斗结束应答--扩展
    CS_LEVEL_RANK_QUERY = 2101,             // * 查询等级排行榜
    SC_LEVEL_RANK_UPDATE = 2102,            // * 等级排行榜更新 
    CS_TOTALFIGHTING_RANK_QUERY = 2103,     // * 查询战力排行榜
    SC_TOTALFIGHTING_RANK_UPDATE = 2104,    // * 战力排行榜更新
    CS_TONGQUE_RANK_QUERY = 2105,           // * 查询铜雀台某层的排名
    SC_TONGQUE_RANK_UPDATE = 2106,          // * 铜雀台某层的排名更新
    
    // 铜雀台 TongQueTai
    // Protocol 2000 ~ 2099
    CS_TONGQUE_ENTER = 2001,                 // * 进入铜雀台
    SC_TONGQUE_ENTER = 2002,                 // * 进入铜雀台的应答
    CS_TONGQUE_ENTER_THE_FLOOR = 2003,       // * 到达某层
    SC_TONGQUE_FLOOR_INFO = 2004,            // * 返回某层的信息
    CS_TONGQUE_ENTER_BATTLE = 2005,          // * 进入战场
    /// <summary>
    /// The client sends this after the death animation finishes when one side is dead and the other
    /// alive. Sending it earlier would cut the animation short.
    /// </summary>
    CS_TONGQUE_END_BATTLE = 2006,            // * 战斗结束请求 || 比如双方一死一活的话，客户端在结束死亡动画后调用
    CS_TONGQUE_HERO_DEAD = 2007,             // * 英雄死亡
    SC_TONGQUE_DEAD_HERO_LIST = 2008,// * 返回死亡的英雄 
    CS_TONGQUE_BOX_OPT = 2009,// * 宝箱验证
    SC_TONGQUE_BOX_OPT_BACK = 2010,// * 宝箱验证反馈
    SC_TONGQUE_ENTER_BATTLE_BACK = 2011,// * 进入战场
    CS_TONGQUE_SWEEP_REQ = 2016,
    SC_TONGQUE_SWEEP_REPLY = 2017,
    CS_BATTLE_START = 2023,


    // 膜拜战神 worship
    // Protocol 2106 ~ 2112
    CS_WORSHIP_REQ = 2107,            // 请求膜拜
    SC_WORSHIP_REPLY = 2108,          // 返回膜拜的结果--戒律和奖励
    CS_WORSHIP_TIMES_REQ = 2109,      // 剩余次数查询
    SC_WORSHIP_TIMES_REPLY = 2110,    // 剩余次数的返回
    CS_WORSHIP_INFO_REQ = 2111,      // 请求膜拜信息（服务器推送）
    SC_WORSHIP_INFO_REPLY = 2112,    // 返回膜拜信息
    SC_PLAYER_TOTALFIGHTING = 2113,    // 玩家战力变化
    CS_GUILD_RANK_QUERY = 2114,    // 工会战力查询
    SC_GUILD_RANK_UPDATE = 2115,    // 工会战力推送



    // 问鼎天下 TianXiaQ                     
    // Protocol 2130 ~ 2160
    CS_ZHOUMU_ALL_AREA_QUERY = 2130,                    // * null - 玩家请求查询5个地块是否被预占
    SC_ZHOUMU_ALL_AREA_UPDATE = 2131,                   // * ZhoumuAreaPush - 请求查询5个地块是否被预占的返回信息
    CS_ZHOUMU_ONE_AREA_QUERY = 2132,                    // * ui64 - 请求查询某个地块被谁预占了
    SC_ZHOUMU_ONE_AREA_UPDATE = 2133,                   // * ZhoumuAreaExPush - 请求查询某个地块被谁预占了的返回信息
    CS_ZHOUMU_ONE_JOB_QUERY = 2134,                     // * 请求查询玩家任命信息 ui8 当前默认查询任命信息
    /// <summary>
    /// The client parses both kinds of job information with ZhoumuJobExPush.
    /// </summary>
    SC_ZHOUMU_ONE_JOB_UPDATE = 2135,                    // * 返回玩家任命信息（客户端两种信息都使用 ZhoumuJobExPush）
    CS_ZHOUMU_OCCUPY = 2136,                            // * ZhoumuOccupyCmd - 请求占领
    SC_ZHOUMU_OCCUPY_BACK = 2137,                       // * ui32 - 请求占领的返回消息
    CS_ZHOUMU_BATTLE_END = 2138,                        // * writeLong(attackPlayerId) - 请求结束战斗
    SC_ZHOUMU_BATTLE_END_BACK = 2139,                   // * ui8 - 请求结束战斗的返回
    CS_ZHOUMU_RESIGN = 2140,                            // * 请求辞职，不用参数
    SC_ZHOUMU_RESIGN_BACK = 2141,                       // * ui8 - 返回辞职消息
    CS_ZHOUMU_SET_BATTLE_ARRAY = 2142,                  // * SimpleHeroArrays - 请求设置战斗数据（防守）
    SC_ZHOUMU_SET_BATTLE_ARRAY_BACK = 2143,             // * ui8 - 请求设置战斗数据的返回
    CS_ZHOUMU_RESET_BATTLE_CD = 2144,                   // * null - 请求清除战斗CD
    SC_ZHOUMU_RESET_BATTLE_CD_BACK = 2145,              // * ui8 - 请求清除战斗CD的返回
    /// <summary>
    /// The server keeps this record itself. It holds both fights the player started and fights
    /// against the player.
    /// </summary>
    SC_ZHOUMU_CHALLENGE_RECORD_UPDATE = 2146,           // * ZhoumuChallengeRecordExPush - 战斗记录(后台自行记录) 打了别人和别人打了自己的都是他 + 0
    CS_ZHOUMU_SET_ATTACK_BATTLE_ARRAY = 2147,           // * 设置进攻战报
    SC_ZHOUMU_SET_ATTACK_BATTLE_ARRAY_BACK = 2148,      // * 设置进攻战报反馈
    SC_ZHOUMU_SET_ATTACK_BATTLE_ARRAY_UPDATE  = 2149,   // * 设置进攻战报推送
    CS_ZHOUMU_MY_JOB_INFO_QUERY              = 2150,    // * null - 问鼎天下 查看自己的具体任职信息               
    SC_ZHOUMU_MY_JOB_INFO_UPDATE             = 2151,    // * ZhoumuMyJobsUpdate - 任命推送                       
    CS_LOOK_BATTLE_RPT = 2160,
    SC_LOOK_BATTLE_RPT_BACK = 2161,

    // equipment manufacture and stuff
    // Protocol 2200 ~ 2300
    CS_EQUIPMENT_RESET_REQ = 2201,
    SC_EQUIPMENT_RESET_REPLY = 2202,

    CS_EQUIPMENT_RESET_SAVE_REQ = 2203,
    SC_EQUIPMENT_RESET_SAVE_REPLY = 2204,

    CS_EQUIPMENT_MELT_REQ = 2205,
    SC_EQUIPMENT_MELT_REPLY = 2206,

    CS_EQUIPMENT_STRENGTHEN_REQ = 2207,
    SC_EQUIPMENT_STRENGTHEN_REPLY = 2208,

    CS_EQUIPMENT_EMBED_REQ = 2209,
    SC_EQUIPMENT_EMBED_REPLY = 2210,


    CS_EQUIPMENT_TAKE_OFF_RUNE_REQ                   = 2240,// * deIndex
    SC_EQUIPMENT_TAKE_OFF_RUNE_REPLY                 = 2241,// * result

    CS_EQUIPMENT_EVOLUTION_REQ = 2242,
    SC_EQUIPMENT_EVOLUTION_REPLY = 2243,

    ///equipment END

    CS_TRIBUTE_QUERY_REQ                       = 2250,// * null ui64
    SC_TRIBUTE_QUERY_REPLY                     = 2251,// * TributeCarPush

    SC_PLAYER_TRIBUTE_INFO_UPDATE               = 2252,// * PlayerTributeInfoPush

    CS_FRESH_TRIBUTE_CAR_REQ                   = 2253,// * null
    SC_FRESH_TRIBUTE_CAR_REPLY                 = 2254,// * TributeFreshReply

    CS_CALL_BEST_CAR_REQ                       = 2255,// * null
    SC_CALL_BEST_CAR_REPLY                     = 2256,// * TributeBestCarCallReply

    CS_APPOINT_FRIEND_GUARD_REQ                = 2257,// * FriendGuardCmd
    SC_APPOINT_FRIEND_GUARD_REPLY              = 2258,// * FriendGuardReply

    CS_START_DRIVE_CAR_REQ                     = 2259,// * TributeCarStart
    SC_START_DRIVE_CAR_REPLY                   = 2260,// * null

    CS_START_TRIBUTE_BATTLE_REQ                = 2261,// * TributeRobCmd
    SC_START_TRIBUTE_BATTLE_REPLY              = 2262,// * TributeroBReply

    CS_END_TRIBUTE_BATTLE_REQ                  = 2263,// * TributeEndCar
    SC_TRIBUTE_REC_INFO_UPDATE                 = 2264,// * TributeOppoPush
    SC_ALL_TRIBUTE_CAR_INFO_UPDATE             = 2265,// * TributeCarPush

    CS_GIVE_MORE_TRIBUTE_CAR_REQ               = 2266,// * null
    SC_GIVE_MORE_TRIBUTE_CAR_REPLY             = 2267,// * GiveMoreTributeCarBack

    CS_TRIBUTE_FRESH_ROB_CD_REQ                = 2268,// * RobCdCmd
    SC_TRIBUTE_FRESH_ROB_CD_REPLY              = 2269,// * RobCdReply

    CS_TRIBUTE_SPEED_UP_REQ                    = 2270,// * null
    SC_TRIBUTE_SPEED_UP_REPLY                  = 2271,// * TributeSpeedReply 镖车加速反馈
    
    // 请求将符文装备到英雄上
    // 废弃
    CS_HERO_ADD_RUNE             = 2211,// * HeroAddRuneRequest
    SC_HERO_ADD_RUNE_BACK        = 2212,// * HeroAddRuneBack

    // 英雄激活评鉴球
    CS_HERO_UPGRADE_JOB_REQUEST  = 2213, // * long int 英雄招募
    SC_HERO_UPGRADE_JOB_REPLY    = 2214, // * 反馈英雄升品

    // 剿匪 匪寇 BanditXXX
    CS_BANDIT_STATUES_QUERY                   = 2220,//  * null
    SC_BANDIT_STATUES_QUERY_UPDATE            = 2221,//* BanditStatusesObject

    CS_BANDIT_FIND_AGAIN                      = 2222,//  * null
    SC_BANDIT_FIND_AGAIN_BACK                 = 2223,//* null

    CS_BANDIT_ATTACK                          = 2224,//  * null
    SC_BANDIT_ATTACK_BACK                     = 2225,//* BattleEnemies

    CS_BANDIT_SAVE_BATTLE_HP                  = 2226,//  * null
    CS_BANDIT_BATTLE_END                      = 2227,//  * null
    SC_BANDIT_BATTLE_END_BACK                 = 2228,//* null

    CS_BANDIT_USE_HAMMAR                      = 2229,//  * null
    SC_BANDIT_USE_HAMMAR_BACK                 = 2230,//* null

    CS_BANDIT_BUY_HAMMAR                      = 2231,//  * null
    /// <summary>
    /// 0 is success and any value above 0 is failure.
    /// </summary>
    SC_BANDIT_BUY_HAMMAR_BACK                 = 2232,//* ui32 result 0--成功，>0--失败

    CS_BANDIT_RESET_BATTLE_CD                 = 2233,//  * null
    SC_BANDIT_RESET_BATTLE_CD_BACK            = 2234,//* null

}
/// <summary>
/// No is 0, so a field of this type that was never set reads as No.
/// </summary>
public  enum SDKType
{
    No = 0,
    Seed = 1,
    Custom = 2
}
/// <summary>
/// This is a struct, so assigning it copies all four fields. Changing a copy does not change the
/// stored entry. Position, rotation and scale are local, meaning relative to the parent transform
/// the unit is placed under.
/// </summary>
public struct SceneUnitConfig
{
    /// <summary>
    /// A default-constructed value leaves this string null, so check it before loading anything by
    /// address.
    /// </summary>
    public string unitAddr;
    public UnityEngine.Vector3 localPosition;
    public UnityEngine.Quaternion localRotation;
    public UnityEngine.Vector3 localScale;
}
/// <summary>
/// This is one server-list entry. Because it is a struct, the strings default to null and the ports
/// default to 0 until they are filled in.
/// </summary>
public struct SeverDetail
{
    public int newTag;
    public int state;
    public string serverName;
    /// <summary>
    /// This is kept apart from port, so an entry carries two ports and code must pick the right one
    /// for HTTP or socket use.
    /// </summary>
    public int httpPort;
    public int port;
    public string ip;
    /// <summary>
    /// index is a string, not a number, so compare it as text; for example "10" and "010" are
    /// different values.
    /// </summary>
    public string index;
}
/// <summary>
/// No values are given, so Begin, Working and End are 0, 1 and 2. default(SweepStatus) is Begin.
/// Inserting a member in the middle shifts the values after it.
/// </summary>
public enum SweepStatus
{
    Begin,
    Working,
    End
}
/// <summary>
/// Values start at 1, so default(UseType), which is 0, matches no named member. Treat 0 as unset.
/// </summary>
public enum UseType
{
    DefaultType = 1,
    Resignation = 2,  // 辞职
    ArenaClearCD = 3, // 竞技场清楚CD
    ArenaChange = 4,  // 竞技场挑战次数
    TributeRefresh = 5, // 进贡刷新
    TributeSpeedUp = 6,   // 进贡加速
    BanditResearch = 7,   //  匪寇再次寻找
    BanditKill = 8,       //  匪寇击杀
    BanditSearch = 9,     // 匪寇搜索次数
    ShopRefresh = 10,     // 商店刷新,
    TongQueTai = 11,      // 铜雀台刷新
    ChangeSkill = 12,      // 武将转职刷新
}
/// <summary>
/// These are stored login details. As a struct it is copied on assignment, and all three strings
/// are null until set.
/// </summary>
public struct UserData
{
    public string serverId;
    public string userName;
    public string userPassword;
}
/// <summary>
/// Each flag has an explicit value. Unkown is 0, which is also the value of an unset field. Values
/// run without gaps from 0 to 64, so append new flags at the end rather than renumbering.
/// </summary>
public enum WaitFlag
{
    Unkown = 0,
    ConnectAccountServer = 1,
    ChangeUserToAccountServer = 2,
    ConnectSocketFirst = 3,
    ConnectSocketSecond = 4,
    LoginFirst = 5,
    LoginScecond = 6,
    ReconnectSocketFist = 7,
    ReconnectSocketSecond = 8,
    MsgReconnectFist = 9,
    MsgReconnectSecond = 10,
    RuningAction = 11,
    LotteryResult = 12,
    LowLottery = 13,
    HighLottery = 14,
    OpenWindow = 15,
    DoingAction = 16,
    StartCopyFigt = 17,
    ClearAllWait = 18,
    ReceiveAward = 19,
    NewbieGuide = 20,
    CopyPVPBattle = 21,
    GuildList = 22,
    GuildMijingActive = 23,
    GuildClearBattleCd = 24,
    GuildEnterFight = 25,
    GuildTech = 26,
    GuildWelfare = 27,
    SaveCopyPvpAttackFormation = 28,
    SaveCopyPvpDefenceFormation = 29,
    SaveCopyPvpQueryMyJobs = 30,
    FastBuyReply = 31,
    BanditReceiveBanditInfo = 32,
    BanditAttack = 33,
    BanditAttackEnd = 34,
    BanditUseHammar = 35,
    BanditBuyHammar = 36,
    BanditResetTime = 37,
    ResignationWait = 38,

    TributeRobWait = 39,
    TributeRefreshCar = 40,
    TributeCall = 41,
    TributeStart = 42,
    TributeSpeedUp = 43,
    EquipSmelt = 44,
    PlotDialogue = 45,
    LevelGuide = 46,
    AppStorePay = 47,
    RearchVipGet = 48,

    FriendGetHonor = 49,
    FriendSendHonor = 50,
    FirstPayGet = 51,

//临时添加
    ArenaFight = 52,
    RankGetList = 53,
    FormationLook = 54,
    FamilyCreate = 55,
    FamilyEdit = 56,
    FamilyEixt = 57,
    FamilyJobChange = 58,
    FamilySearch = 59,
    FamilyJoinOrOut = 60,
    FaimlyInit = 61,
    ShareHome = 62,
AcitivtySevenOpen = 63,
AcitivtySevenGetRewared = 64,
}
namespace AnimationOrTween
{
/// <summary>
/// The sign gives the play direction: -1 plays in reverse, 1 plays forward, and 0 toggles.
/// DisableCondition below uses the same signs, so a condition and a direction with the same value
/// refer to the same end of the tween.
/// </summary>
public  enum Direction
    {
        Reverse = - 1,
        Toggle = 0,
        Forward = 1
    }
/// <summary>
/// The values mirror Direction. DisableAfterReverse is -1 and DisableAfterForward is 1, so they can
/// be compared directly with a Direction cast to int. DoNotDisable is 0, which is also the default.
/// </summary>
public  enum DisableCondition
    {
        DisableAfterReverse = - 1,
        DoNotDisable = 0,
        DisableAfterForward = 1
    }
/// <summary>
/// DoNothing is 0 and is the default for an unset field.
/// </summary>
public  enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
        IgnoreDisabledState = 2
    }
/// <summary>
/// Unity saves enum fields in scenes and prefabs as their int values. Changing these numbers would
/// silently retarget triggers that are already saved, so new triggers should take new numbers.
/// </summary>
public  enum Trigger
    {
        OnClick = 0,
        OnHover = 1,
        OnPress = 2,
        OnHoverTrue = 3,
        OnHoverFalse = 4,
        OnPressTrue = 5,
        OnPressFalse = 6,
        OnActivate = 7,
        OnActivateTrue = 8,
        OnActivateFalse = 9,
        OnDoubleClick = 10,
        OnSelect = 11,
        OnSelectTrue = 12,
        OnSelectFalse = 13
    }
}
