/// <summary>
/// Defines int and string key codes side by side. The int codes cluster by their leading digits:
/// 1000xxx for the gameState names, 2000xxx for uiLogic, 3000xxx for gameModel and 4000xxx for
/// gameView, with further blocks at 5000000, 6000001, 60001001 and 100000003. Every int value shown
/// is distinct. Each string code from PushActivity on equals its own field name. All of them are
/// static fields rather than const, so they are read at run time and any code can reassign them.
/// </summary>
public static class NotiConst
{
	public static int gameState_start_res_update = 1000004;

	public static int gameState_start_linkPt = 1000005;

	public static int gameState_start_loginGame = 1000006;

	/// <summary>
	/// Unlike its int neighbours, this code is a string whose text happens to be digits, so it is
	/// matched as the string "1000016" and not as the number 1000016.
	/// </summary>
	public static string gameState_start_selectRole = "1000016";

	/// <summary>
	/// This value has six digits, 100007, which breaks the seven-digit 1000xxx pattern of the
	/// gameState codes around it.
	/// </summary>
	public static int gameState_select_loginServer = 100007;

	public static int gameState_mainSceneStart = 1000010;

	public static int gameLevel_trigger_start = 1000012;

	public static int chapater_level_start = 1000013;

	public static int chapater_level_end = 1000014;

	public static int uiLogic_chatModle_freshinput_Signal = 2000002;

	public static int uiLogic_open_mail_module_chongzhiSignal = 2000006;

	public static int uiLogic_close_mail_module_chongzhiSignal = 2000007;

	public static int uiLogic_trigger_JiNiangAnimtion_Signal = 2000100;

	public static int uiLogiv_yuehuiclick_Signal = 2000300;

	public static int uiLogic_trigger_ShopTabSwitch_Signal = 2000101;

	public static int uiLogic_trigger_ShopPanelClose_Signal = 2000102;

	public static int uiLogic_trigger_startFight_heroList_finish_Signal = 2000103;

	public static int top_money_tweenSignal = 2000104;

	public static int top_money_tweenSignal_left = 2000105;

	public static int uiLogic_open_find_friend_panel = 2000200;

	public static int uiLogic_to_private_chat_panel = 2000201;

	public static int uiLogic_open_friend_info_panel = 2000202;

	public static int gameModel_chatModle_addChatUnit_Signal = 3000000;

	/// <summary>
	/// The private and guild unread codes are 3000001 and 3000007, so sorting these codes by value
	/// does not give their order in the file.
	/// </summary>
	public static int gameModel_chatModle_private_notread_records_change_singal = 3000001;

	public static int gameModel_chatModle_guild_notread_records_change_singal = 3000007;

	public static int gameModel_chatModle_switchtab_Signal = 3000002;

	public static int gameModel_chatModle_setPrivateRole_Signal = 3000003;

	public static int gameModel_bagModel_addone_item_Signal = 3000004;

	public static int gameModel_bagModel_changeone_item_Signal = 3000005;

	public static int gameModel_bagModel_removeone_item_Signal = 3000006;

	public static int gameModel_ectype_changeStarNum_Signal = 3000010;

	public static int gameModel_role_levelChange_Signal = 3000011;

	public static int gameModel_add_hero_Signal = 3000012;

	public static int gameModel_soul_changeSingal = 3000013;

	public static int gameModel_soul_panel_tabswitch = 3000014;

	public static int gameModel_soul_skill_upgrade = 3000015;

	public static int gameModel_soul_jiagu_upgrade = 3000016;

	public static int gameModel_onlinereward_statechange_signal = 3000020;

	public static int gameModel_ship_zhizao_curSelectShipEquipTypeChange_signal = 3000100;

	public static int gameModel_ship_zhizao_curSelectShipEquipIdChange_signal = 3000101;

	public static int gameModel_ship_zhizao_curHeChengIndexChange_signal = 3000102;

	public static int gameMode_ship_hecheng_equipchian_changeSignal = 3000103;

	public static int gameModel_ship_curSelectShip_changeSignal = 3000104;

	public static int gameModel_ship_zhuangpei_curSelectShip_changeSignal = 3000105;

	public static int gameModel_ship_zhuangpei_curSelectShipEquipId_chagneSignal = 3000106;

	public static int gameModel_ship_zhizao_curSelectShipEquipTwoTitleTypeChange_signal = 3000107;

	public static int gameModel_ship_zhizhao_curSelect_ShipEquip_hecheng_final_signal = 3000113;

	public static int gameView_panel_show_signal = 4000000;

	public static int gameView_ship_create_effectFinish = 4000100;

	public static int showGetSoulFinish_signal = 4000001;

	public static int ruby_show_signal = 5000000;

	/// <summary>
	/// CLOSEPANEL uses a nine-digit value, 100000003, which lies outside every block used by the
	/// other codes.
	/// </summary>
	public static int CLOSEPANEL = 100000003;

	public static int gameModel_PlayInfo_Level_Signal = 6000001;

	/// <summary>
	/// These two codes have eight digits, 60001001 and 60001002, so they are not part of the
	/// seven-digit 6000xxx block on the line above.
	/// </summary>
	public static int gameModel_BuyEnergy = 60001001;

	public static int gameModel_energy_change_ruby_signal = 60001002;

	/// <summary>
	/// Each remaining code is a string equal to its field name. Renaming a field alone therefore
	/// leaves the key text unchanged.
	/// </summary>
	public static string PushActivity = "PushActivity";

	public static string ServerBossActivityType = "ServerBossActivityType";

	public static string Ship_StartFight = "Ship_StartFight";

	public static string show_shipFire_resoult = "show_shipFire_resoult";

	public static string End_ecm_effect = "End_ecm_effect";

	public static string show_ecm_effect = "show_ecm_effect";

	public static string BossFightStart = "BossFightStart";

	public static string BossUpdateFightPanel = "BossUpdateFightPanel";

	public static string BossWorldUnit = "BossWorldUnit";

	public static string system_task_finish = "system_task_finish";

	public static string system_task_battle_finish = "system_task_battle_finish";

	public static string system_task_wait_plot = "system_task_wait_plot";

	public static string taskFinished = "taskFinished";

	public static string battleTaskAllFinish = "battleTaskAllFinish";
}
