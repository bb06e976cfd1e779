/// <summary>
/// Every member has an explicit number, so reordering lines changes nothing, but renumbering one
/// changes which kind it names. Numbers run 1 to 56 with no gap, then jump to 101; 0 names no kind.
/// </summary>
public enum RubyType
{
	/// <summary>
	/// 系统邮件
	/// </summary>
	SYSTEM_MAIL = 1,
	/// <summary>
	/// 竞技场攻击次数
	/// </summary>
	ARENA_ATK_NUM = 2,
	/// <summary>
	/// 活动副本攻击次数
	/// </summary>
	EVENT_ATK_NUM = 3,
	/// <summary>
	/// 高塔攻击次数
	/// </summary>
	TOWER_ATK_NUM = 4,
	/// <summary>
	/// 签到
	/// </summary>
	SIGN = 5,
	/// <summary>
	/// 成长基金
	/// </summary>
	GROW_FUND = 6,
	/// <summary>
	/// 打造金币
	/// </summary>
	GOLD_MANU = 7,
	/// <summary>
	/// 打造钻石
	/// </summary>
	DIAMOND_MANU = 8,
	/// <summary>
	/// 造船
	/// </summary>
	BUILD_SHIP = 9,
	/// <summary>
	/// 每日任务
	/// </summary>
	DAILY_TASK = 10,
	/// <summary>
	/// 成就
	/// </summary>
	ACHIEVEMENT = 11,
	/// <summary>
	/// 挑战体力
	/// </summary>
	ENERGY = 12,
	/// <summary>
	/// 远征
	/// </summary>
	EXPEDITION = 13,
	/// <summary>
	/// 首冲
	/// </summary>
	FIRST_RECHARGE = 14,
	/// <summary>
	/// 活动 周月卡
	/// </summary>
	ACT_WEEK_MONTH_CARD = 15,
	/// <summary>
	/// 活动 vip礼包
	/// </summary>
	ACT_VIP_RECHARGE_GIFT = 16,
	/// <summary>
	/// 活动 成长基金
	/// </summary>
	ACT_GROW_FUND = 17,
	/// <summary>
	/// 活动 充值礼包
	/// </summary>
	ACT_RECHARGE_GIFT = 18,
	/// <summary>
	/// 活动 充值好礼
	/// </summary>
	ACT_LUCK_PACKAGE = 19,
	/// <summary>
	/// 活动 累计充值
	/// </summary>
	ACT_RECHARGE_CUMULATIVE = 20,
	/// <summary>
	/// 基友
	/// </summary>
	FRIEND_NEW_APPLY = 21,
	/// <summary>
	/// 军团聊天
	/// </summary>
	GUILD_NEW_MESSAGE = 22,
	/// <summary>
	/// 任务节点提示的推送
	/// </summary>
	TASK_TIP = 23,
	/// <summary>
	/// 嘉年华-角色等级
	/// </summary>
	CARNIVAL_ROLE_LEVEL = 24,
	/// <summary>
	/// 嘉年华-普通副本通关
	/// </summary>
	CARNIVAL_ECTYPE_PASS = 25,
	/// <summary>
	/// 嘉年华-困难副本通关
	/// </summary>
	CARNIVAL_HARD_ECTYPE_PASS = 26,
	/// <summary>
	/// 嘉年华-魂环解锁技能
	/// </summary>
	CARNIVAL_SOUL_SKILL_UNLOCK = 27,
	/// <summary>
	/// 嘉年华-魂环升级技能
	/// </summary>
	CARNIVAL_SOUL_SKILL_UP = 28,
	/// <summary>
	/// 嘉年华-所拥有魂环品质
	/// </summary>
	CARNIVAL_SOUL_QUALITY = 29,
	/// <summary>
	/// 嘉年华-装备品质
	/// </summary>
	CARNIVAL_EQUIP_QUALITY = 30,
	/// <summary>
	/// 嘉年华-装备强化
	/// </summary>
	CARNIVAL_EQUIP_STRENGTH = 31,
	/// <summary>
	/// 嘉年华-强化材料
	/// </summary>
	CARNIVAL_GET_STRENGTH_MATERIAL = 32,
	/// <summary>
	/// 嘉年华-竞技场次数
	/// </summary>
	CARNIVAL_ARENA_ATK_NUM = 33,
	/// <summary>
	/// 嘉年华-竞技场胜利次数
	/// </summary>
	CARNIVAL_ARENA_WIN_NUM = 34,
	/// <summary>
	/// 嘉年华-竞技场最高排名
	/// </summary>
	CARNIVAL_ARENA_TOP_RANK = 35,
	/// <summary>
	/// 嘉年华-高塔试炼
	/// </summary>
	CARNIVAL_TOWER_WIN = 36,
	/// <summary>
	/// 嘉年华-远征夺宝胜利
	/// </summary>
	CARNIVAL_EXPEDITION = 37,
	/// <summary>
	/// 嘉年华-群雄鏖战胜利
	/// </summary>
	CARNIVAL_FORCES_WAR_WIN = 38,
	/// <summary>
	/// 嘉年华-最终战力
	/// </summary>
	CARNIVAL_FINAL = 39,
	/// <summary>
	/// 嘉年华-消费礼包
	/// </summary>
	ACT_COST_GIFT = 40,
	ONLINE_GIFT = 41,
	LEVEL_REWARD = 42,
	SEVEN_LAND_REWARD = 43,
	DIAL_REWARD = 44,
	/// <summary>
	/// 45, 46 and 47 are three separate kinds, so a finished dissolve is tracked apart from the
	/// dissolve itself.
	/// </summary>
	UNION_INVITE = 45,
	UNION_DISSOLVE = 46,
	UNION_DISSOLVE_FINISH = 47,
	/// <summary>
	/// The login reward uses two numbers, 48 for open and 49 for received, so each can be set on
	/// its own.
	/// </summary>
	ACT_LOGIN_REWARD_IS_OPEN = 48,
	ACT_LOGIN_REWARD_IS_RECEIVE = 49,
	EQUIP_MANU = 50,
	/// <summary>
	/// 51 is a separate kind from 54, its diamond variant, so the two never share a notice.
	/// </summary>
	SINGEL_RECHARGE_REWARD = 51,
	CONTINUOUS_RECHARGE_REWARD = 52,
	/// <summary>
	/// 活动 充值好礼 钻石
	/// </summary>
	ACT_RECHARGE_GIFT_DIAMOND = 53,
	/// <summary>
	/// 活动 单笔充值 钻石
	/// </summary>
	SINGEL_RECHARGE_REWARD_DIAMOND = 54,
	/// <summary>
	/// 活动 累计充值 钻石
	/// </summary>
	ACT_RECHARGE_CUMULATIVE_DIAMOND = 55,
	/// <summary>
	/// 活动 永久卡
	/// </summary>
	ACT_LIFELONG_CARD = 56,
	/// <summary>
	/// 交易行
	/// </summary>
	Ruby101 = 101,
}
