/*
 * Builds the main scene's catalogue of UI panels. Init stores the scene in a static field, lets
 * the base scene initialise, and then creates one unit object per panel id, adding each to the
 * inherited panels collection under that id. Every unit gets the same settings before it is added:
 * an id, a resource path, a resident flag, a null root, and references back to this scene's id and
 * object. Nothing is loaded or shown in this method; the units carry only ids, paths and flags.
 * The main UI unit is the only one also added to GameTools.subModules. Some ids use a dedicated
 * subclass and the rest use a plain PanelUnit.
 */
using TaskUI;
using UnityEngine;
using DG.Tweening;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening.Plugins.Options;

/// <summary>
/// Scene class for the main screen. The panels collection, the sceneId field and the virtual Init
/// it overrides are not declared here, so they come from BaseScene or above. All the work in this
/// file happens inside the Init override.
/// </summary>
public class MainScene : BaseScene
{
    /// <summary>
    /// Static handle to the MainScene whose Init ran most recently. Init sets it on every call and
    /// this file never clears it, so after another scene takes over it still refers to this object
    /// unless other code resets it.
    /// </summary>
    public static MainScene instance;

    /// <summary>
    /// Registers every panel that the main scene can look up by id. Order matters in two places:
    /// instance is set before anything else, and base.Init runs before any unit reads this.sceneId,
    /// so each unit records the value as it stands after the base class returns. To add a panel,
    /// create the unit, set the same six fields, and pass the same PANEL_ID to panels.Add that was
    /// stored in panelId. Each registration sits in its own brace block or has a distinct local
    /// name, because C# forbids two locals with the same name in one scope.
    /// </summary>
    public override void Init(SceneId sceneId, params object[] sceneArgs)
    {
        // Set before base.Init, so MainScene.instance already refers to this object while the base
        // initialisation runs and while the units below are created.
        instance = this;

        // The base class receives only the id. Every unit below copies this.sceneId after this
        // call returns. Moving any registration above this line would make that unit read the
        // field before the base initialisation.
        base.Init(sceneId);

        {
            // The main UI uses its own MainUI type rather than a plain PanelUnit. Its id is
            // MainUI2 but its resource constant is UI.MainScene_MainUI. The two names are set
            // independently, so lookups must use PANEL_ID.MainUI2.
            MainUI mMainUI = new MainUI();
            mMainUI.panelId = PANEL_ID.MainUI2;
            mMainUI.mResPath = UI.MainScene_MainUI;
            mMainUI.mResident = false;
            // mRoot starts out null for every unit in this method. Init never instantiates
            // anything from mResPath, so at this point a unit has a path but no root object.
            mMainUI.mRoot = null;
            mMainUI.sceneId = this.sceneId;
            // sceneObj gives each unit a direct reference to this scene object, alongside the
            // copied sceneId. Every unit in Init points at the same MainScene.
            mMainUI.sceneObj = this;

            // panels is keyed by PANEL_ID. Every call to panels.Add in this method passes the same
            // id that was just stored in panelId, so the key and the unit's own id always agree.
            // No PANEL_ID name is added twice in this method.
            panels.Add(PANEL_ID.MainUI2, mMainUI);
            // This main UI unit is the only object in Init that also goes into
            // GameTools.subModules. Without this line the unit would still be in panels but not in
            // that list.
            GameTools.subModules.Add(mMainUI);
        }


        {
            //------------聊天
            mChatPanel mChatPanel = new mChatPanel();
            // Inside this block the name mChatPanel refers to the local variable, because C# lets
            // a local share its type's name. The braces limit that local to this block, so later
            // blocks may declare locals freely.
            mChatPanel.panelId = PANEL_ID.ChatPanel;
            mChatPanel.mResPath = UI.ChatPanel;
            mChatPanel.mResident = false;
            mChatPanel.mRoot = null;
            mChatPanel.sceneId = this.sceneId;
            mChatPanel.sceneObj = this;

            panels.Add(PANEL_ID.ChatPanel, mChatPanel);

        }

        {
            //--------主界面上涨金币的提示面板
            MainScene_MoneyPanel mMainScene_MoneyPanel = new MainScene_MoneyPanel();
            // The money-tip unit uses the dedicated MainScene_MoneyPanel type. Its id and its
            // resource constant share the same name.
            mMainScene_MoneyPanel.panelId = PANEL_ID.MainScene_MoneyPanel;
            mMainScene_MoneyPanel.mResPath = UI.MainScene_MoneyPanel;
            // This is one of the few units with mResident set to true. The others are the task
            // unit, the daily-task unit and the five archive units; every other unit in Init sets
            // it to false.
            mMainScene_MoneyPanel.mResident = true;
            mMainScene_MoneyPanel.mRoot = null;
            mMainScene_MoneyPanel.sceneId = this.sceneId;
            mMainScene_MoneyPanel.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_MoneyPanel, mMainScene_MoneyPanel);
        }

        {
            //------------VIP界面
            VIPPanel mVIPPanel = new VIPPanel();
            // VIPPanel is registered under MainScene_VIPPanel, but its resource constant is
            // UI.VipPanel. The id and the path are spelled differently, so a search for one name
            // will not find the other.
            mVIPPanel.panelId = PANEL_ID.MainScene_VIPPanel;
            mVIPPanel.mResPath = UI.VipPanel;
            mVIPPanel.mResident = false;
            mVIPPanel.mRoot = null;
            mVIPPanel.sceneId = this.sceneId;
            mVIPPanel.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_VIPPanel, mVIPPanel);
        }
        {
            {
                //---------------福利每日签到
                PanelUnit mMainScene_BaiXunPanel = new PanelUnit();
                // The daily sign-in entry is a plain PanelUnit, not a subclass. Its local name,
                // mMainScene_BaiXunPanel, has no link to its id WEALPANEL_QianDao or to its path.
                // Only the id matters for lookups.
                mMainScene_BaiXunPanel.panelId = PANEL_ID.WEALPANEL_QianDao;
                mMainScene_BaiXunPanel.mResPath = UI.WEALPANEL_QianDao;
                mMainScene_BaiXunPanel.mResident = false;
                mMainScene_BaiXunPanel.mRoot = null;
                mMainScene_BaiXunPanel.sceneId = this.sceneId;
                mMainScene_BaiXunPanel.sceneObj = this;
                panels.Add(PANEL_ID.WEALPANEL_QianDao, mMainScene_BaiXunPanel);
            }
             {
                //---------------福利每日VIP签到
                Vip_QianDaoPanel mVip_QianDao = new Vip_QianDaoPanel();
                // The VIP sign-in entry gets its own Vip_QianDaoPanel class, unlike the plain
                // sign-in unit above. The outer brace pair around both sign-in blocks only groups
                // them; each inner block already scopes its own local.
                mVip_QianDao.panelId = PANEL_ID.WEALPANEL_VipQianDao;
                mVip_QianDao.mResPath = UI.WEALPANEL_VipQianDao;
                mVip_QianDao.mResident = false;
                mVip_QianDao.mRoot = null;
                mVip_QianDao.sceneId = this.sceneId;
                mVip_QianDao.sceneObj = this;
                panels.Add(PANEL_ID.WEALPANEL_VipQianDao, mVip_QianDao);
            }
        }
        {
            //----------基金
            JiJinPanel mMainScene_JiJinPanel = new JiJinPanel();
            // JiJinPanel is a dedicated type registered under the WEALPANEL_JiJin id. Its purchase
            // screen below is a separate unit with its own id, so each can be found on its own.
            mMainScene_JiJinPanel.panelId = PANEL_ID.WEALPANEL_JiJin;
            mMainScene_JiJinPanel.mResPath = UI.WEALPANEL_JiJin;
            mMainScene_JiJinPanel.mResident = false;
            mMainScene_JiJinPanel.mRoot = null;
            mMainScene_JiJinPanel.sceneId = this.sceneId;
            mMainScene_JiJinPanel.sceneObj = this;
            panels.Add(PANEL_ID.WEALPANEL_JiJin, mMainScene_JiJinPanel);
        }

        {
            //---------基金购买
            JiJinBuyPanel mMainScene_JiJinBuyPanel = new JiJinBuyPanel();
            // The purchase unit pairs WEALPANEL_JiJin_Buy with the resource constant of the same
            // name and uses its own JiJinBuyPanel class, separate from JiJinPanel.
            mMainScene_JiJinBuyPanel.panelId = PANEL_ID.WEALPANEL_JiJin_Buy;
            mMainScene_JiJinBuyPanel.mResPath = UI.WEALPANEL_JiJin_Buy;
            mMainScene_JiJinBuyPanel.mResident = false;
            mMainScene_JiJinBuyPanel.mRoot = null;
            mMainScene_JiJinBuyPanel.sceneId = this.sceneId;
            mMainScene_JiJinBuyPanel.sceneObj = this;
            panels.Add(PANEL_ID.WEALPANEL_JiJin_Buy, mMainScene_JiJinBuyPanel);
        }

        {
            //------------补给
            BuGeiPanel mMainScene_BuGeiPanel = new BuGeiPanel();
            // BuGeiPanel is the last of the WEALPANEL-prefixed ids registered here, after the two
            // sign-in units and the two fund units.
            mMainScene_BuGeiPanel.panelId = PANEL_ID.WEALPANEL_BuGei;
            mMainScene_BuGeiPanel.mResPath = UI.WEALPANEL_BuGei;
            mMainScene_BuGeiPanel.mResident = false;
            mMainScene_BuGeiPanel.mRoot = null;
            mMainScene_BuGeiPanel.sceneId = this.sceneId;
            mMainScene_BuGeiPanel.sceneObj = this;
            panels.Add(PANEL_ID.WEALPANEL_BuGei, mMainScene_BuGeiPanel);
        }


        {
            //--------------福利中心面板

            BonusPanel mBonusPanel = new BonusPanel();
            // BonusPanel is a dedicated type. The three bonus sub-units registered after it
            // (online gift, seven days, level up) are all plain PanelUnit objects.
            mBonusPanel.panelId = PANEL_ID.BonusPanel;
            mBonusPanel.mResPath = UI.BonusPanel;
            mBonusPanel.mResident = false;
            mBonusPanel.mRoot = null;
            mBonusPanel.sceneId = this.sceneId;
            mBonusPanel.sceneObj = this;
            panels.Add(PANEL_ID.BonusPanel, mBonusPanel);
        }

        {

            PanelUnit Bonus_OnlineGiftPanel = new PanelUnit();
            // A plain PanelUnit whose id and resource constant are both named
            // Bonus_OnlineGiftPanel.
            Bonus_OnlineGiftPanel.panelId = PANEL_ID.Bonus_OnlineGiftPanel;
            Bonus_OnlineGiftPanel.mResPath = UI.Bonus_OnlineGiftPanel;
            Bonus_OnlineGiftPanel.mResident = false;
            Bonus_OnlineGiftPanel.mRoot = null;
            Bonus_OnlineGiftPanel.sceneId = this.sceneId;
            Bonus_OnlineGiftPanel.sceneObj = this;
            panels.Add(PANEL_ID.Bonus_OnlineGiftPanel, Bonus_OnlineGiftPanel);
        }

        {

            PanelUnit Bonus_SevenDaysPanel = new PanelUnit();
            // A plain PanelUnit keyed by Bonus_SevenDaysPanel. Like the other bonus sub-units it
            // sits in its own block, although its local name is unique anyway.
            Bonus_SevenDaysPanel.panelId = PANEL_ID.Bonus_SevenDaysPanel;
            Bonus_SevenDaysPanel.mResPath = UI.Bonus_SevenDaysPanel;
            Bonus_SevenDaysPanel.mResident = false;
            Bonus_SevenDaysPanel.mRoot = null;
            Bonus_SevenDaysPanel.sceneId = this.sceneId;
            Bonus_SevenDaysPanel.sceneObj = this;
            panels.Add(PANEL_ID.Bonus_SevenDaysPanel, Bonus_SevenDaysPanel);
        }


        {

            PanelUnit mBonus_LevelUpPanel = new PanelUnit();
            // The level-up bonus unit is added under Bonus_LevelUpPanel. Its local carries an
            // extra m prefix, but that has no effect on the key.
            mBonus_LevelUpPanel.panelId = PANEL_ID.Bonus_LevelUpPanel;
            mBonus_LevelUpPanel.mResPath = UI.Bonus_LevelUpPanel;
            mBonus_LevelUpPanel.mResident = false;
            mBonus_LevelUpPanel.mRoot = null;
            mBonus_LevelUpPanel.sceneId = this.sceneId;
            mBonus_LevelUpPanel.sceneObj = this;
            panels.Add(PANEL_ID.Bonus_LevelUpPanel, mBonus_LevelUpPanel);
        }
        {
            # region ---------------活动面板

            // This block and the region inside it hold many activity and payment units together.
            // Because they share one scope, each local needs a distinct name, unlike the
            // brace-per-panel style used elsewhere. Every unit in this block is a plain PanelUnit.
            PanelUnit mActivity_DoublePanel = new PanelUnit();
            mActivity_DoublePanel.panelId = PANEL_ID.Activity_DoublePanel;
            mActivity_DoublePanel.mResPath = UI.Activity_DoublePanel;
            mActivity_DoublePanel.mResident = false;
            mActivity_DoublePanel.mRoot = null;
            mActivity_DoublePanel.sceneId = this.sceneId;
            mActivity_DoublePanel.sceneObj = this;
            panels.Add(PANEL_ID.Activity_DoublePanel, mActivity_DoublePanel);


            // ActivityPanel and ActivityPanel2, the next one, are two independent entries with
            // separate ids and separate resource constants. Neither is derived from the other.
            PanelUnit ActivityPanel = new PanelUnit();
            ActivityPanel.panelId = PANEL_ID.ActivityPanel;
            ActivityPanel.mResPath = UI.ActivityPanel;
            ActivityPanel.mResident = false;
            ActivityPanel.mRoot = null;
            ActivityPanel.sceneId = this.sceneId;
            ActivityPanel.sceneObj = this;
            panels.Add(PANEL_ID.ActivityPanel, ActivityPanel);

            // The second activity page has its own id, ActivityPanel2, and its own resource
            // UI.ActivityPanel2. Changing one of these two entries has no effect on the first.
            PanelUnit ActivityPanel2 = new PanelUnit();
            ActivityPanel2.panelId = PANEL_ID.ActivityPanel2;
            ActivityPanel2.mResPath = UI.ActivityPanel2;
            ActivityPanel2.mResident = false;
            ActivityPanel2.mRoot = null;
            ActivityPanel2.sceneId = this.sceneId;
            ActivityPanel2.sceneObj = this;
            panels.Add(PANEL_ID.ActivityPanel2, ActivityPanel2);

            PanelUnit mActivity_Dialpanel = new PanelUnit();
            // The id is spelled Activity_Dialpanel and the resource constant
            // UI.Activity_DialPanel. The two differ in the case of the P, and each must be written
            // exactly as declared.
            mActivity_Dialpanel.panelId = PANEL_ID.Activity_Dialpanel;
            mActivity_Dialpanel.mResPath = UI.Activity_DialPanel;
            mActivity_Dialpanel.mResident = false;
            mActivity_Dialpanel.mRoot = null;
            mActivity_Dialpanel.sceneId = this.sceneId;
            mActivity_Dialpanel.sceneObj = this;
            panels.Add(PANEL_ID.Activity_Dialpanel, mActivity_Dialpanel);

            PanelUnit Activity_LimitedTime_Exchange = new PanelUnit();
            // The first of three limited-time units (Exchange, Buying, GroupBuying). Each has
            // matching id and resource constant names.
            Activity_LimitedTime_Exchange.panelId = PANEL_ID.Activity_LimitedTime_Exchange;
            Activity_LimitedTime_Exchange.mResPath = UI.Activity_LimitedTime_Exchange;
            Activity_LimitedTime_Exchange.mResident = false;
            Activity_LimitedTime_Exchange.mRoot = null;
            Activity_LimitedTime_Exchange.sceneId = this.sceneId;
            Activity_LimitedTime_Exchange.sceneObj = this;
            panels.Add(PANEL_ID.Activity_LimitedTime_Exchange, Activity_LimitedTime_Exchange);

            PanelUnit Activity_LimitedTime_Buying = new PanelUnit();
            // The limited-time buying unit. Its id and resource constant both end in _Buying.
            Activity_LimitedTime_Buying.panelId = PANEL_ID.Activity_LimitedTime_Buying;
            Activity_LimitedTime_Buying.mResPath = UI.Activity_LimitedTime_Buying;
            Activity_LimitedTime_Buying.mResident = false;
            Activity_LimitedTime_Buying.mRoot = null;
            Activity_LimitedTime_Buying.sceneId = this.sceneId;
            Activity_LimitedTime_Buying.sceneObj = this;
            panels.Add(PANEL_ID.Activity_LimitedTime_Buying, Activity_LimitedTime_Buying);

            PanelUnit Activity_LimitedTime_GroupBuying = new PanelUnit();
            // The group-buying unit completes the limited-time trio. It is added right after the
            // buying unit but is independent of it.
            Activity_LimitedTime_GroupBuying.panelId = PANEL_ID.Activity_LimitedTime_GroupBuying;
            Activity_LimitedTime_GroupBuying.mResPath = UI.Activity_LimitedTime_GroupBuying;
            Activity_LimitedTime_GroupBuying.mResident = false;
            Activity_LimitedTime_GroupBuying.mRoot = null;
            Activity_LimitedTime_GroupBuying.sceneId = this.sceneId;
            Activity_LimitedTime_GroupBuying.sceneObj = this;
            panels.Add(PANEL_ID.Activity_LimitedTime_GroupBuying, Activity_LimitedTime_GroupBuying);

            PanelUnit Activity_BuyOneFreeOne = new PanelUnit();
            // Buy-one-free-one activity unit, keyed by Activity_BuyOneFreeOne.
            Activity_BuyOneFreeOne.panelId = PANEL_ID.Activity_BuyOneFreeOne;
            Activity_BuyOneFreeOne.mResPath = UI.Activity_BuyOneFreeOne;
            Activity_BuyOneFreeOne.mResident = false;
            Activity_BuyOneFreeOne.mRoot = null;
            Activity_BuyOneFreeOne.sceneId = this.sceneId;
            Activity_BuyOneFreeOne.sceneObj = this;
            panels.Add(PANEL_ID.Activity_BuyOneFreeOne, Activity_BuyOneFreeOne);

            //-------------充值领取活动子界面
            PanelUnit Activity_Recharge_To_Send_Gifts_1 = new PanelUnit();
            // Recharge sub-pages 1, 2 and 3 each pair a numbered id with the resource constant of
            // the same number. A further page would need new PANEL_ID and UI entries, since these
            // are not indexed by any loop.
            Activity_Recharge_To_Send_Gifts_1.panelId = PANEL_ID.Activity_Recharge_To_Send_Gifts_1;
            Activity_Recharge_To_Send_Gifts_1.mResPath = UI.Activity_Recharge_To_Send_Gifts_1;
            Activity_Recharge_To_Send_Gifts_1.mResident = false;
            Activity_Recharge_To_Send_Gifts_1.mRoot = null;
            Activity_Recharge_To_Send_Gifts_1.sceneId = this.sceneId;
            Activity_Recharge_To_Send_Gifts_1.sceneObj = this;
            panels.Add(PANEL_ID.Activity_Recharge_To_Send_Gifts_1, Activity_Recharge_To_Send_Gifts_1);

            PanelUnit Activity_Recharge_To_Send_Gifts_2 = new PanelUnit();
            // The second recharge sub-page. The id suffix _2 matches the resource suffix _2.
            Activity_Recharge_To_Send_Gifts_2.panelId = PANEL_ID.Activity_Recharge_To_Send_Gifts_2;
            Activity_Recharge_To_Send_Gifts_2.mResPath = UI.Activity_Recharge_To_Send_Gifts_2;
            Activity_Recharge_To_Send_Gifts_2.mResident = false;
            Activity_Recharge_To_Send_Gifts_2.mRoot = null;
            Activity_Recharge_To_Send_Gifts_2.sceneId = this.sceneId;
            Activity_Recharge_To_Send_Gifts_2.sceneObj = this;
            panels.Add(PANEL_ID.Activity_Recharge_To_Send_Gifts_2, Activity_Recharge_To_Send_Gifts_2);


            PanelUnit Activity_Recharge_To_Send_Gifts_3 = new PanelUnit();
            // The third recharge sub-page, the last of the numbered set in this block.
            Activity_Recharge_To_Send_Gifts_3.panelId = PANEL_ID.Activity_Recharge_To_Send_Gifts_3;
            Activity_Recharge_To_Send_Gifts_3.mResPath = UI.Activity_Recharge_To_Send_Gifts_3;
            Activity_Recharge_To_Send_Gifts_3.mResident = false;
            Activity_Recharge_To_Send_Gifts_3.mRoot = null;
            Activity_Recharge_To_Send_Gifts_3.sceneId = this.sceneId;
            Activity_Recharge_To_Send_Gifts_3.sceneObj = this;
            panels.Add(PANEL_ID.Activity_Recharge_To_Send_Gifts_3, Activity_Recharge_To_Send_Gifts_3);

            PanelUnit Activity_Fund = new PanelUnit();
            // Activity_Fund is an id separate from WEALPANEL_JiJin above, and its unit is a plain
            // PanelUnit rather than JiJinPanel.
            Activity_Fund.panelId = PANEL_ID.Activity_Fund;
            Activity_Fund.mResPath = UI.Activity_Fund;
            Activity_Fund.mResident = false;
            Activity_Fund.mRoot = null;
            Activity_Fund.sceneId = this.sceneId;
            Activity_Fund.sceneObj = this;
            panels.Add(PANEL_ID.Activity_Fund, Activity_Fund);

            PanelUnit Activity_QiRi = new PanelUnit();
            // Keyed by Activity_QiRi, with the same name for the resource constant.
            Activity_QiRi.panelId = PANEL_ID.Activity_QiRi;
            Activity_QiRi.mResPath = UI.Activity_QiRi;
            Activity_QiRi.mResident = false;
            Activity_QiRi.mRoot = null;
            Activity_QiRi.sceneId = this.sceneId;
            Activity_QiRi.sceneObj = this;
            panels.Add(PANEL_ID.Activity_QiRi, Activity_QiRi);

            PanelUnit Activity_UpLevel = new PanelUnit();
            // Keyed by Activity_UpLevel. It is distinct from Bonus_LevelUpPanel and from the
            // UpgradeGiftActivityPanel registered further down.
            Activity_UpLevel.panelId = PANEL_ID.Activity_UpLevel;
            Activity_UpLevel.mResPath = UI.Activity_UpLevel;
            Activity_UpLevel.mResident = false;
            Activity_UpLevel.mRoot = null;
            Activity_UpLevel.sceneId = this.sceneId;
            Activity_UpLevel.sceneObj = this;
            panels.Add(PANEL_ID.Activity_UpLevel, Activity_UpLevel);




            PanelUnit Activity_Build_Gold = new PanelUnit();
            // Build-gold activity. It is the first of four Activity_Build_ entries, each with
            // matching id and path names.
            Activity_Build_Gold.panelId = PANEL_ID.Activity_Build_Gold;
            Activity_Build_Gold.mResPath = UI.Activity_Build_Gold;
            Activity_Build_Gold.mResident = false;
            Activity_Build_Gold.mRoot = null;
            Activity_Build_Gold.sceneId = this.sceneId;
            Activity_Build_Gold.sceneObj = this;
            panels.Add(PANEL_ID.Activity_Build_Gold, Activity_Build_Gold);

            PanelUnit Activity_Build_Diamond_Soul = new PanelUnit();
            // The Build_Diamond_Soul entry. It has a separate id from Build_Diamond_Equip, even
            // though the names differ only in the last word.
            Activity_Build_Diamond_Soul.panelId = PANEL_ID.Activity_Build_Diamond_Soul;
            Activity_Build_Diamond_Soul.mResPath = UI.Activity_Build_Diamond_Soul;
            Activity_Build_Diamond_Soul.mResident = false;
            Activity_Build_Diamond_Soul.mRoot = null;
            Activity_Build_Diamond_Soul.sceneId = this.sceneId;
            Activity_Build_Diamond_Soul.sceneObj = this;
            panels.Add(PANEL_ID.Activity_Build_Diamond_Soul, Activity_Build_Diamond_Soul);

            PanelUnit Activity_Build_Diamond_Equip = new PanelUnit();
            // The Build_Diamond_Equip entry, registered next to its Soul counterpart.
            Activity_Build_Diamond_Equip.panelId = PANEL_ID.Activity_Build_Diamond_Equip;
            Activity_Build_Diamond_Equip.mResPath = UI.Activity_Build_Diamond_Equip;
            Activity_Build_Diamond_Equip.mResident = false;
            Activity_Build_Diamond_Equip.mRoot = null;
            Activity_Build_Diamond_Equip.sceneId = this.sceneId;
            Activity_Build_Diamond_Equip.sceneObj = this;
            panels.Add(PANEL_ID.Activity_Build_Diamond_Equip, Activity_Build_Diamond_Equip);

            PanelUnit Activity_Build_Rate_Soul = new PanelUnit();
            // Build_Rate_Soul closes the Activity_Build_ group.
            Activity_Build_Rate_Soul.panelId = PANEL_ID.Activity_Build_Rate_Soul;
            Activity_Build_Rate_Soul.mResPath = UI.Activity_Build_Rate_Soul;
            Activity_Build_Rate_Soul.mResident = false;
            Activity_Build_Rate_Soul.mRoot = null;
            Activity_Build_Rate_Soul.sceneId = this.sceneId;
            Activity_Build_Rate_Soul.sceneObj = this;
            panels.Add(PANEL_ID.Activity_Build_Rate_Soul, Activity_Build_Rate_Soul);

            PanelUnit Activity_Limit_Arena = new PanelUnit();
            // Limited arena activity, keyed by Activity_Limit_Arena. It is unrelated to the
            // MainScene_ArenaPanel unit registered later.
            Activity_Limit_Arena.panelId = PANEL_ID.Activity_Limit_Arena;
            Activity_Limit_Arena.mResPath = UI.Activity_Limit_Arena;
            Activity_Limit_Arena.mResident = false;
            Activity_Limit_Arena.mRoot = null;
            Activity_Limit_Arena.sceneId = this.sceneId;
            Activity_Limit_Arena.sceneObj = this;
            panels.Add(PANEL_ID.Activity_Limit_Arena, Activity_Limit_Arena);

            PanelUnit Activity_Exclusive_Exchange = new PanelUnit();
            // Exclusive-exchange activity, keyed by Activity_Exclusive_Exchange.
            Activity_Exclusive_Exchange.panelId = PANEL_ID.Activity_Exclusive_Exchange;
            Activity_Exclusive_Exchange.mResPath = UI.Activity_Exclusive_Exchange;
            Activity_Exclusive_Exchange.mResident = false;
            Activity_Exclusive_Exchange.mRoot = null;
            Activity_Exclusive_Exchange.sceneId = this.sceneId;
            Activity_Exclusive_Exchange.sceneObj = this;
            panels.Add(PANEL_ID.Activity_Exclusive_Exchange, Activity_Exclusive_Exchange);

            //充值活动子界面
            PanelUnit Activity_Payment_Panel = new PanelUnit();
            // The id Activity_Payment_Panel is paired with the resource constant
            // UI.ActivityPaymentPanel, whose name has no underscores. Anyone searching by one
            // spelling must also check the other.
            Activity_Payment_Panel.panelId = PANEL_ID.Activity_Payment_Panel;
            Activity_Payment_Panel.mResPath = UI.ActivityPaymentPanel;
            Activity_Payment_Panel.mResident = false;
            Activity_Payment_Panel.mRoot = null;
            Activity_Payment_Panel.sceneId = this.sceneId;
            Activity_Payment_Panel.sceneObj = this;
            panels.Add(PANEL_ID.Activity_Payment_Panel, Activity_Payment_Panel);

            PanelUnit Actpayment_Daily_Recharge_Gift = new PanelUnit();
            // The id starts with Actpayment (lower-case p) while the resource constant is
            // UI.ActPayment_Daily_Recharge_Gift_Panel (upper-case P, extra _Panel). Both spellings
            // are fixed names and must be used as they stand.
            Actpayment_Daily_Recharge_Gift.panelId = PANEL_ID.Actpayment_Daily_Recharge_Gift;
            Actpayment_Daily_Recharge_Gift.mResPath = UI.ActPayment_Daily_Recharge_Gift_Panel;
            Actpayment_Daily_Recharge_Gift.mResident = false;
            Actpayment_Daily_Recharge_Gift.mRoot = null;
            Actpayment_Daily_Recharge_Gift.sceneId = this.sceneId;
            Actpayment_Daily_Recharge_Gift.sceneObj = this;
            panels.Add(PANEL_ID.Actpayment_Daily_Recharge_Gift, Actpayment_Daily_Recharge_Gift);


            PanelUnit Actpayment_First_Recharge_Gift = new PanelUnit();
            // Same naming split as the daily gift: the id Actpayment_First_Recharge_Gift maps to
            // UI.ActPayment_First_Recharge_Gift_Panel.
            Actpayment_First_Recharge_Gift.panelId = PANEL_ID.Actpayment_First_Recharge_Gift;
            Actpayment_First_Recharge_Gift.mResPath = UI.ActPayment_First_Recharge_Gift_Panel;
            Actpayment_First_Recharge_Gift.mResident = false;
            Actpayment_First_Recharge_Gift.mRoot = null;
            Actpayment_First_Recharge_Gift.sceneId = this.sceneId;
            Actpayment_First_Recharge_Gift.sceneObj = this;
            panels.Add(PANEL_ID.Actpayment_First_Recharge_Gift, Actpayment_First_Recharge_Gift);

            PanelUnit UpgradeGiftActivityPanel = new PanelUnit();
            // UpgradeGiftActivityPanel sits between the Actpayment entries but follows its own
            // naming, with id and resource constant identical.
            UpgradeGiftActivityPanel.panelId = PANEL_ID.UpgradeGiftActivityPanel;
            UpgradeGiftActivityPanel.mResPath = UI.UpgradeGiftActivityPanel;
            UpgradeGiftActivityPanel.mResident = false;
            UpgradeGiftActivityPanel.mRoot = null;
            UpgradeGiftActivityPanel.sceneId = this.sceneId;
            UpgradeGiftActivityPanel.sceneObj = this;
            panels.Add(PANEL_ID.UpgradeGiftActivityPanel, UpgradeGiftActivityPanel);

            PanelUnit Actpayment_Over_Recharge_Gift = new PanelUnit();
            // The third Actpayment entry, with the same lower-case id and upper-case,
            // _Panel-suffixed resource pattern as the other two.
            Actpayment_Over_Recharge_Gift.panelId = PANEL_ID.Actpayment_Over_Recharge_Gift;
            Actpayment_Over_Recharge_Gift.mResPath = UI.ActPayment_Over_Recharge_Gift_Panel;
            Actpayment_Over_Recharge_Gift.mResident = false;
            Actpayment_Over_Recharge_Gift.mRoot = null;
            Actpayment_Over_Recharge_Gift.sceneId = this.sceneId;
            Actpayment_Over_Recharge_Gift.sceneObj = this;
            panels.Add(PANEL_ID.Actpayment_Over_Recharge_Gift, Actpayment_Over_Recharge_Gift);

            PanelUnit ChargeActivityPanel = new PanelUnit();
            // ChargeActivityPanel is keyed by its own id. The ChargeAct_ entries after it are
            // separate units, not children stored inside it.
            ChargeActivityPanel.panelId = PANEL_ID.ChargeActivityPanel;
            ChargeActivityPanel.mResPath = UI.ChargeActivityPanel;
            ChargeActivityPanel.mResident = false;
            ChargeActivityPanel.mRoot = null;
            ChargeActivityPanel.sceneId = this.sceneId;
            ChargeActivityPanel.sceneObj = this;
            panels.Add(PANEL_ID.ChargeActivityPanel, ChargeActivityPanel);

            //活动_钻石转盘
            PanelUnit DiamondDialPanel = new PanelUnit();
            // Diamond wheel activity, registered as a plain PanelUnit under DiamondDialPanel. It
            // is separate from Activity_Dialpanel above.
            DiamondDialPanel.panelId = PANEL_ID.DiamondDialPanel;
            DiamondDialPanel.mResPath = UI.DiamondDialPanel;
            DiamondDialPanel.mResident = false;
            DiamondDialPanel.mRoot = null;
            DiamondDialPanel.sceneId = this.sceneId;
            DiamondDialPanel.sceneObj = this;
            panels.Add(PANEL_ID.DiamondDialPanel, DiamondDialPanel);

            PanelUnit ChargeAct_Week_Month_c = new PanelUnit();
            // The local is named ChargeAct_Week_Month_c, but the id and the resource constant both
            // end in _card. Only the id is used as the key.
            ChargeAct_Week_Month_c.panelId = PANEL_ID.ChargeAct_Week_Month_card;
            ChargeAct_Week_Month_c.mResPath = UI.ChargeAct_Week_Month_card;
            ChargeAct_Week_Month_c.mResident = false;
            ChargeAct_Week_Month_c.mRoot = null;
            ChargeAct_Week_Month_c.sceneId = this.sceneId;
            ChargeAct_Week_Month_c.sceneObj = this;
            panels.Add(PANEL_ID.ChargeAct_Week_Month_card, ChargeAct_Week_Month_c);

            PanelUnit ChargeAct_Grow_Up_Fund = new PanelUnit();
            // Growth-fund charge activity. It is a third fund-related id, distinct from
            // WEALPANEL_JiJin and Activity_Fund.
            ChargeAct_Grow_Up_Fund.panelId = PANEL_ID.ChargeAct_Grow_Up_Fund;
            ChargeAct_Grow_Up_Fund.mResPath = UI.ChargeAct_Grow_Up_Fund;
            ChargeAct_Grow_Up_Fund.mResident = false;
            ChargeAct_Grow_Up_Fund.mRoot = null;
            ChargeAct_Grow_Up_Fund.sceneId = this.sceneId;
            ChargeAct_Grow_Up_Fund.sceneObj = this;
            panels.Add(PANEL_ID.ChargeAct_Grow_Up_Fund, ChargeAct_Grow_Up_Fund);

            #region 限时神将

            PanelUnit ChargeAct_Luck_Gift = new PanelUnit();
            // The only entry inside the nested region. The region markers group lines in an editor
            // and have no effect when the code runs.
            ChargeAct_Luck_Gift.panelId = PANEL_ID.ChargeAct_Luck_Gift;
            ChargeAct_Luck_Gift.mResPath = UI.ChargeAct_Luck_Gift;
            ChargeAct_Luck_Gift.mResident = false;
            ChargeAct_Luck_Gift.mRoot = null;
            ChargeAct_Luck_Gift.sceneId = this.sceneId;
            ChargeAct_Luck_Gift.sceneObj = this;
            panels.Add(PANEL_ID.ChargeAct_Luck_Gift, ChargeAct_Luck_Gift);
            #endregion

            PanelUnit SingelRechargePanel = new PanelUnit();
            // The id is spelled SingelRechargePanel, and the UI constant uses the same spelling.
            // Both must be written that way to match.
            SingelRechargePanel.panelId = PANEL_ID.SingelRechargePanel;
            SingelRechargePanel.mResPath = UI.SingelRechargePanel;
            SingelRechargePanel.mResident = false;
            SingelRechargePanel.mRoot = null;
            SingelRechargePanel.sceneId = this.sceneId;
            SingelRechargePanel.sceneObj = this;
            panels.Add(PANEL_ID.SingelRechargePanel, SingelRechargePanel);

            PanelUnit singelRechargeDiamondPanel = new PanelUnit();
            // This id begins with a lower-case s (singelRechargeDiamondPanel), unlike
            // SingelRechargePanel above. The two are different ids.
            singelRechargeDiamondPanel.panelId = PANEL_ID.singelRechargeDiamondPanel;
            singelRechargeDiamondPanel.mResPath = UI.singelRechargeDiamondPanel;
            singelRechargeDiamondPanel.mResident = false;
            singelRechargeDiamondPanel.mRoot = null;
            singelRechargeDiamondPanel.sceneId = this.sceneId;
            singelRechargeDiamondPanel.sceneObj = this;
            panels.Add(PANEL_ID.singelRechargeDiamondPanel, singelRechargeDiamondPanel);
            PanelUnit ContinuousRechargePanel = new PanelUnit();
            // Added directly after the diamond single-recharge entry without a blank line, but it
            // is a separate registration with its own id.
            ContinuousRechargePanel.panelId = PANEL_ID.ContinuousRechargePanel;
            ContinuousRechargePanel.mResPath = UI.ContinuousRechargePanel;
            ContinuousRechargePanel.mResident = false;
            ContinuousRechargePanel.mRoot = null;
            ContinuousRechargePanel.sceneId = this.sceneId;
            ContinuousRechargePanel.sceneObj = this;
            panels.Add(PANEL_ID.ContinuousRechargePanel, ContinuousRechargePanel);

            PanelUnit ChargeAct_Accumulat_R = new PanelUnit();
            // The local ChargeAct_Accumulat_R is shortened, but the id and resource constant are
            // ChargeAct_Accumulat_Recharge, spelled Accumulat as declared.
            ChargeAct_Accumulat_R.panelId = PANEL_ID.ChargeAct_Accumulat_Recharge;
            ChargeAct_Accumulat_R.mResPath = UI.ChargeAct_Accumulat_Recharge;
            ChargeAct_Accumulat_R.mResident = false;
            ChargeAct_Accumulat_R.mRoot = null;
            ChargeAct_Accumulat_R.sceneId = this.sceneId;
            ChargeAct_Accumulat_R.sceneObj = this;
            panels.Add(PANEL_ID.ChargeAct_Accumulat_Recharge, ChargeAct_Accumulat_R);

            PanelUnit ChargeAct_Accumulat_R_D = new PanelUnit();
            // The diamond variant of accumulated recharge. Its local name ends _R_D and its id
            // ends _Diamond.
            ChargeAct_Accumulat_R_D.panelId = PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond;
            ChargeAct_Accumulat_R_D.mResPath = UI.ChargeAct_Accumulat_Recharge_Diamond;
            ChargeAct_Accumulat_R_D.mResident = false;
            ChargeAct_Accumulat_R_D.mRoot = null;
            ChargeAct_Accumulat_R_D.sceneId = this.sceneId;
            ChargeAct_Accumulat_R_D.sceneObj = this;
            panels.Add(PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond, ChargeAct_Accumulat_R_D);


            PanelUnit ChargeAct_Daily_Recharge = new PanelUnit();
            // Daily recharge charge activity. It is distinct from Actpayment_Daily_Recharge_Gift
            // registered earlier in the block.
            ChargeAct_Daily_Recharge.panelId = PANEL_ID.ChargeAct_Daily_Recharge;
            ChargeAct_Daily_Recharge.mResPath = UI.ChargeAct_Daily_Recharge;
            ChargeAct_Daily_Recharge.mResident = false;
            ChargeAct_Daily_Recharge.mRoot = null;
            ChargeAct_Daily_Recharge.sceneId = this.sceneId;
            ChargeAct_Daily_Recharge.sceneObj = this;
            panels.Add(PANEL_ID.ChargeAct_Daily_Recharge, ChargeAct_Daily_Recharge);


            PanelUnit ChargeAct_Daily_Recharge_Diamond = new PanelUnit();
            // The diamond form of the daily recharge entry, paired with the UI constant of the
            // same name.
            ChargeAct_Daily_Recharge_Diamond.panelId = PANEL_ID.ChargeAct_Daily_Recharge_Diamond;
            ChargeAct_Daily_Recharge_Diamond.mResPath = UI.ChargeAct_Daily_Recharge_Diamond;
            ChargeAct_Daily_Recharge_Diamond.mResident = false;
            ChargeAct_Daily_Recharge_Diamond.mRoot = null;
            ChargeAct_Daily_Recharge_Diamond.sceneId = this.sceneId;
            ChargeAct_Daily_Recharge_Diamond.sceneObj = this;
            panels.Add(PANEL_ID.ChargeAct_Daily_Recharge_Diamond, ChargeAct_Daily_Recharge_Diamond);

            //-------------嘉年华活动
            PanelUnit CarnivalActivityPanel = new PanelUnit();
            // The id is CarnivalActivityPanel but the resource constant is
            // UI.Carnival_Activity_Panel, with underscores. The carnival units that follow also
            // use different names for id and path.
            CarnivalActivityPanel.panelId = PANEL_ID.CarnivalActivityPanel;
            CarnivalActivityPanel.mResPath = UI.Carnival_Activity_Panel;
            CarnivalActivityPanel.mResident = false;
            CarnivalActivityPanel.mRoot = null;
            CarnivalActivityPanel.sceneId = this.sceneId;
            CarnivalActivityPanel.sceneObj = this;
            panels.Add(PANEL_ID.CarnivalActivityPanel, CarnivalActivityPanel);

            PanelUnit CarnivalAct_JiaNianHuaPanel = new PanelUnit();
            // The id CarnivalAct_JiaNianHua maps to UI.CarnivalAct_JiaNianHua_panel, with a
            // lower-case _panel suffix present only on the path.
            CarnivalAct_JiaNianHuaPanel.panelId = PANEL_ID.CarnivalAct_JiaNianHua;
            CarnivalAct_JiaNianHuaPanel.mResPath = UI.CarnivalAct_JiaNianHua_panel;
            CarnivalAct_JiaNianHuaPanel.mResident = false;
            CarnivalAct_JiaNianHuaPanel.mRoot = null;
            CarnivalAct_JiaNianHuaPanel.sceneId = this.sceneId;
            CarnivalAct_JiaNianHuaPanel.sceneObj = this;
            panels.Add(PANEL_ID.CarnivalAct_JiaNianHua, CarnivalAct_JiaNianHuaPanel);

            PanelUnit CarnivalAct_finalreward = new PanelUnit();
            // The id CarnivalAct_finalreward maps to UI.CarnivalAct_FinalReward_panel. Case and
            // suffix differ between the two names.
            CarnivalAct_finalreward.panelId = PANEL_ID.CarnivalAct_finalreward;
            CarnivalAct_finalreward.mResPath = UI.CarnivalAct_FinalReward_panel;
            CarnivalAct_finalreward.mResident = false;
            CarnivalAct_finalreward.mRoot = null;
            CarnivalAct_finalreward.sceneId = this.sceneId;
            CarnivalAct_finalreward.sceneObj = this;
            panels.Add(PANEL_ID.CarnivalAct_finalreward, CarnivalAct_finalreward);

            PanelUnit Act_RENLEVEL_FB = new PanelUnit();
            // Keyed by Act_RENLEVEL_FB, with the resource constant under the same name.
            Act_RENLEVEL_FB.panelId = PANEL_ID.Act_RENLEVEL_FB;
            Act_RENLEVEL_FB.mResPath = UI.Act_RENLEVEL_FB;
            Act_RENLEVEL_FB.mResident = false;
            Act_RENLEVEL_FB.mRoot = null;
            Act_RENLEVEL_FB.sceneId = this.sceneId;
            Act_RENLEVEL_FB.sceneObj = this;
            panels.Add(PANEL_ID.Act_RENLEVEL_FB, Act_RENLEVEL_FB);
            //登录奖励
            PanelUnit Act_Login_Reward_Panel = new PanelUnit();
            // The login-reward unit, keyed by Act_Login_Reward_Panel.
            Act_Login_Reward_Panel.panelId = PANEL_ID.Act_Login_Reward_Panel;
            Act_Login_Reward_Panel.mResPath = UI.Act_Login_Reward_Panel;
            Act_Login_Reward_Panel.mResident = false;
            Act_Login_Reward_Panel.mRoot = null;
            Act_Login_Reward_Panel.sceneId = this.sceneId;
            Act_Login_Reward_Panel.sceneObj = this;
            panels.Add(PANEL_ID.Act_Login_Reward_Panel, Act_Login_Reward_Panel);

            PanelUnit LimitRecharge = new PanelUnit();
            // LimitRecharge uses the same short name for local, id and resource constant.
            LimitRecharge.panelId = PANEL_ID.LimitRecharge;
            LimitRecharge.mResPath = UI.LimitRecharge;
            LimitRecharge.mResident = false;
            LimitRecharge.mRoot = null;
            LimitRecharge.sceneId = this.sceneId;
            LimitRecharge.sceneObj = this;
            panels.Add(PANEL_ID.LimitRecharge, LimitRecharge);

            PanelUnit medicalPanel = new PanelUnit();
            // The local is lower-case medicalPanel, while the id and resource constant are
            // MedicalPanel.
            medicalPanel.panelId = PANEL_ID.MedicalPanel;
            medicalPanel.mResPath = UI.MedicalPanel;
            medicalPanel.mResident = false;
            medicalPanel.mRoot = null;
            medicalPanel.sceneId = this.sceneId;
            medicalPanel.sceneObj = this;
            panels.Add(PANEL_ID.MedicalPanel, medicalPanel);

            PanelUnit medicalEntrancePanel = new PanelUnit();
            // The medical entrance unit, registered last in the activity block and separate from
            // MedicalPanel.
            medicalEntrancePanel.panelId = PANEL_ID.MedicalEntrancePanel;
            medicalEntrancePanel.mResPath = UI.MedicalEntrancePanel;
            medicalEntrancePanel.mResident = false;
            medicalEntrancePanel.mRoot = null;
            medicalEntrancePanel.sceneId = this.sceneId;
            medicalEntrancePanel.sceneObj = this;
            panels.Add(PANEL_ID.MedicalEntrancePanel, medicalEntrancePanel);

            #endregion
        }
        {

            //--------------商城面板
            MallPanel mMainScene_ShopPanel = new MallPanel();
            // MallPanel is registered under MainScene_MallPanel even though the local is named
            // mMainScene_ShopPanel. The unit that is actually keyed MainScene_ShopPanel is created
            // next with a different type.
            mMainScene_ShopPanel.panelId = PANEL_ID.MainScene_MallPanel;
            mMainScene_ShopPanel.mResPath = UI.MainScene_MallPanel;
            mMainScene_ShopPanel.mResident = false;
            mMainScene_ShopPanel.mRoot = null;
            mMainScene_ShopPanel.sceneId = this.sceneId;
            mMainScene_ShopPanel.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_MallPanel, mMainScene_ShopPanel);

            //商店
            MainScene_ShopPanel mMainScene_Store = new MainScene_ShopPanel();
            // The general store uses type MainScene_ShopPanel under the id of the same name. It is
            // not the MallPanel above, despite that unit's local name.
            mMainScene_Store.panelId = PANEL_ID.MainScene_ShopPanel;
            mMainScene_Store.mResPath = UI.MainScene_ShopPanel;
            mMainScene_Store.mResident = false;
            mMainScene_Store.mRoot = null;
            mMainScene_Store.sceneId = this.sceneId;
            mMainScene_Store.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_ShopPanel, mMainScene_Store);

            //黑市商店
            MainScene_BlackShopPanel mMainScene_BlackStore = new MainScene_BlackShopPanel();
            // Black-market store unit with a dedicated type. Id and resource constant share the
            // name MainScene_BlackShopPanel.
            mMainScene_BlackStore.panelId = PANEL_ID.MainScene_BlackShopPanel;
            mMainScene_BlackStore.mResPath = UI.MainScene_BlackShopPanel;
            mMainScene_BlackStore.mResident = false;
            mMainScene_BlackStore.mRoot = null;
            mMainScene_BlackStore.sceneId = this.sceneId;
            mMainScene_BlackStore.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_BlackShopPanel, mMainScene_BlackStore);

            //竞技商店
            MainScene_AreanShopPanel mMainScene_AreaStore = new MainScene_AreanShopPanel();
            // Arena store. Type, id and resource constant are all spelled Arean, and lookups must
            // use that spelling.
            mMainScene_AreaStore.panelId = PANEL_ID.MainScene_AreanShopPanel;
            mMainScene_AreaStore.mResPath = UI.MainScene_AreanShopPanel;
            mMainScene_AreaStore.mResident = false;
            mMainScene_AreaStore.mRoot = null;
            mMainScene_AreaStore.sceneId = this.sceneId;
            mMainScene_AreaStore.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_AreanShopPanel, mMainScene_AreaStore);

            //试炼商店
            MainScene_TowerShopPanel mMainScene_TowerStore = new MainScene_TowerShopPanel();
            // Trial-tower store unit, MainScene_TowerShopPanel, registered with matching id and
            // path names.
            mMainScene_TowerStore.panelId = PANEL_ID.MainScene_TowerShopPanel;
            mMainScene_TowerStore.mResPath = UI.MainScene_TowerShopPanel;
            mMainScene_TowerStore.mResident = false;
            mMainScene_TowerStore.mRoot = null;
            mMainScene_TowerStore.sceneId = this.sceneId;
            mMainScene_TowerStore.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_TowerShopPanel, mMainScene_TowerStore);

            //火星科技
            MainScene_HuoXingKeJiPanel mMainScene_HuoXingKeJi = new MainScene_HuoXingKeJiPanel();
            // The type is MainScene_HuoXingKeJiPanel, but the id and path use
            // MainScene_HuoXingShopPanel. The type name and the key are therefore different.
            mMainScene_HuoXingKeJi.panelId = PANEL_ID.MainScene_HuoXingShopPanel;
            mMainScene_HuoXingKeJi.mResPath = UI.MainScene_HuoXingShopPanel;
            mMainScene_HuoXingKeJi.mResident = false;
            mMainScene_HuoXingKeJi.mRoot = null;
            mMainScene_HuoXingKeJi.sceneId = this.sceneId;
            mMainScene_HuoXingKeJi.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_HuoXingShopPanel, mMainScene_HuoXingKeJi);

            //猜拳商店
            MainScene_MorraShopPanel mMainScene_MorraShopPanel = new MainScene_MorraShopPanel();
            // Morra store unit. It is separate from the three morra game units registered further
            // down.
            mMainScene_MorraShopPanel.panelId = PANEL_ID.MainScene_MorraShopPanel;
            mMainScene_MorraShopPanel.mResPath = UI.MainScene_MorraShopPanel;
            mMainScene_MorraShopPanel.mResident = false;
            mMainScene_MorraShopPanel.mRoot = null;
            mMainScene_MorraShopPanel.sceneId = this.sceneId;
            mMainScene_MorraShopPanel.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_MorraShopPanel, mMainScene_MorraShopPanel);

            //公会商店
            MainScene_GuildShopPanel mMainScene_GuildShopPanel = new MainScene_GuildShopPanel();
            // Guild store unit, the last of the shop group.
            mMainScene_GuildShopPanel.panelId = PANEL_ID.MainScene_GuildShopPanel;
            mMainScene_GuildShopPanel.mResPath = UI.MainScene_GuildShopPanel;
            mMainScene_GuildShopPanel.mResident = false;
            mMainScene_GuildShopPanel.mRoot = null;
            mMainScene_GuildShopPanel.sceneId = this.sceneId;
            mMainScene_GuildShopPanel.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_GuildShopPanel, mMainScene_GuildShopPanel);

            //--------------任务面板
            MainScene_TaskPanel mMainScene_TaskPanel = new MainScene_TaskPanel();
            // The task unit is registered with mResident true, one of the few marked that way in
            // Init.
            mMainScene_TaskPanel.panelId = PANEL_ID.MainScene_TaskPanel;
            mMainScene_TaskPanel.mResPath = UI.MainScene_TaskPanel;
            mMainScene_TaskPanel.mResident = true;
            mMainScene_TaskPanel.mRoot = null;
            mMainScene_TaskPanel.sceneId = this.sceneId;
            mMainScene_TaskPanel.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_TaskPanel, mMainScene_TaskPanel);
            //每日任务
            {
                MainScene_DailyTaskPanel mMainScene_DailyTaskPanel = new MainScene_DailyTaskPanel();
                // The daily-task unit is also set resident, matching the main task unit above it.
                mMainScene_DailyTaskPanel.panelId = PANEL_ID.MainScene_DailyTaskPanel;
                mMainScene_DailyTaskPanel.mResPath = UI.MainScene_DailyTaskPanel;
                mMainScene_DailyTaskPanel.mResident = true;
                mMainScene_DailyTaskPanel.mRoot = null;
                mMainScene_DailyTaskPanel.sceneId = this.sceneId;
                mMainScene_DailyTaskPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_DailyTaskPanel, mMainScene_DailyTaskPanel);
            }

            //----------档案面板----------------
            MainScene_ArchivePanel mMainScene_ArchivePanel1 = new MainScene_ArchivePanel();
            // The five archive units are separate MainScene_ArchivePanel objects under ids
            // ArchivePanel1 to ArchivePanel5. All five share the single resource constant
            // UI.MainScene_ArchivePanel and all are resident. For example, ArchivePanel3 and
            // ArchivePanel5 are two different entries in panels with identical mResPath values.
            mMainScene_ArchivePanel1.panelId = PANEL_ID.MainScene_ArchivePanel1;
            mMainScene_ArchivePanel1.mResPath = UI.MainScene_ArchivePanel;
            mMainScene_ArchivePanel1.mResident = true;
            mMainScene_ArchivePanel1.mRoot = null;
            mMainScene_ArchivePanel1.sceneId = this.sceneId;
            mMainScene_ArchivePanel1.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_ArchivePanel1, mMainScene_ArchivePanel1);

            MainScene_ArchivePanel mMainScene_ArchivePanel2 = new MainScene_ArchivePanel();
            // The second archive unit. Its path is the same as the first; only panelId and the
            // dictionary key change.
            mMainScene_ArchivePanel2.panelId = PANEL_ID.MainScene_ArchivePanel2;
            mMainScene_ArchivePanel2.mResPath = UI.MainScene_ArchivePanel;
            mMainScene_ArchivePanel2.mResident = true;
            mMainScene_ArchivePanel2.mRoot = null;
            mMainScene_ArchivePanel2.sceneId = this.sceneId;
            mMainScene_ArchivePanel2.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_ArchivePanel2, mMainScene_ArchivePanel2);

            MainScene_ArchivePanel mMainScene_ArchivePanel3 = new MainScene_ArchivePanel();
            // The third archive unit. The numbered id is the only thing that tells it apart from
            // the other four.
            mMainScene_ArchivePanel3.panelId = PANEL_ID.MainScene_ArchivePanel3;
            mMainScene_ArchivePanel3.mResPath = UI.MainScene_ArchivePanel;
            mMainScene_ArchivePanel3.mResident = true;
            mMainScene_ArchivePanel3.mRoot = null;
            mMainScene_ArchivePanel3.sceneId = this.sceneId;
            mMainScene_ArchivePanel3.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_ArchivePanel3, mMainScene_ArchivePanel3);

            MainScene_ArchivePanel mMainScene_ArchivePanel4 = new MainScene_ArchivePanel();
            // The fourth archive unit, again with the shared archive path and mResident true.
            mMainScene_ArchivePanel4.panelId = PANEL_ID.MainScene_ArchivePanel4;
            mMainScene_ArchivePanel4.mResPath = UI.MainScene_ArchivePanel;
            mMainScene_ArchivePanel4.mResident = true;
            mMainScene_ArchivePanel4.mRoot = null;
            mMainScene_ArchivePanel4.sceneId = this.sceneId;
            mMainScene_ArchivePanel4.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_ArchivePanel4, mMainScene_ArchivePanel4);

            MainScene_ArchivePanel mMainScene_ArchivePanel5 = new MainScene_ArchivePanel();
            // The fifth and last archive unit. A sixth would need a new PANEL_ID member but could
            // reuse the same path.
            mMainScene_ArchivePanel5.panelId = PANEL_ID.MainScene_ArchivePanel5;
            mMainScene_ArchivePanel5.mResPath = UI.MainScene_ArchivePanel;
            mMainScene_ArchivePanel5.mResident = true;
            mMainScene_ArchivePanel5.mRoot = null;
            mMainScene_ArchivePanel5.sceneId = this.sceneId;
            mMainScene_ArchivePanel5.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_ArchivePanel5, mMainScene_ArchivePanel5);

            JianZaoPanel mMainScene_JianZaoPanel = new JianZaoPanel();
            // The build screen uses the JianZaoPanel type under the MainScene_JianZaoPanel id. Its
            // reward popup is registered next as a plain PanelUnit.
            mMainScene_JianZaoPanel.panelId = PANEL_ID.MainScene_JianZaoPanel;
            mMainScene_JianZaoPanel.mResPath = UI.MainScene_JianZaoPanel;
            mMainScene_JianZaoPanel.mResident = false;
            mMainScene_JianZaoPanel.mRoot = null;
            mMainScene_JianZaoPanel.sceneId = this.sceneId;
            mMainScene_JianZaoPanel.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_JianZaoPanel, mMainScene_JianZaoPanel);

            {
                //-------------建造领奖面板
                PanelUnit MainScene_JianZaoRewardPanel = new PanelUnit();
                // The build reward unit is a plain PanelUnit keyed by
                // MainScene_JianZaoRewardPanel.
                MainScene_JianZaoRewardPanel.panelId = PANEL_ID.MainScene_JianZaoRewardPanel;
                MainScene_JianZaoRewardPanel.mResPath = UI.MainScene_JianZaoRewardPanel;
                MainScene_JianZaoRewardPanel.mResident = false;
                MainScene_JianZaoRewardPanel.mRoot = null;
                MainScene_JianZaoRewardPanel.sceneId = this.sceneId;
                MainScene_JianZaoRewardPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_JianZaoRewardPanel, MainScene_JianZaoRewardPanel);
            }


            PanelUnit mTimeLimitMachinePanel = new PanelUnit();
            mTimeLimitMachinePanel.panelId = PANEL_ID.TimeLimitMachinePanel;
            // The only path in Init given as a string literal rather than a UI constant. Renaming
            // or moving that resource needs this string changed by hand.
            mTimeLimitMachinePanel.mResPath = "Jianzao/TimeLimitMachinePanel";
            mTimeLimitMachinePanel.mResident = false;
            mTimeLimitMachinePanel.mRoot = null;
            mTimeLimitMachinePanel.sceneId = this.sceneId;
            mTimeLimitMachinePanel.sceneObj = this;
            panels.Add(PANEL_ID.TimeLimitMachinePanel, mTimeLimitMachinePanel);
            #region 猜拳面板


            {
                // The first of three morra units. Its id is MORRAPANEL with no MainScene_ prefix,
                // while its path is UI.MainScene_MORRAPANEL.
                PanelUnit mMainScene_MORRAPANEL = new PanelUnit();
                mMainScene_MORRAPANEL.panelId = PANEL_ID.MORRAPANEL;
                mMainScene_MORRAPANEL.mResPath = UI.MainScene_MORRAPANEL;
                mMainScene_MORRAPANEL.mResident = false;
                mMainScene_MORRAPANEL.mRoot = null;
                mMainScene_MORRAPANEL.sceneId = this.sceneId;
                mMainScene_MORRAPANEL.sceneObj = this;
                panels.Add(PANEL_ID.MORRAPANEL, mMainScene_MORRAPANEL);
            }
            {
                PanelUnit mMainScene_MORRAPKPanel = new PanelUnit();
                // The PK morra unit keeps the MainScene_ prefix in both its id and its path.
                mMainScene_MORRAPKPanel.panelId = PANEL_ID.MainScene_MORRAPKPANEL;
                mMainScene_MORRAPKPanel.mResPath = UI.MainScene_MORRAPKPANEL;
                mMainScene_MORRAPKPanel.mResident = false;
                mMainScene_MORRAPKPanel.mRoot = null;
                mMainScene_MORRAPKPanel.sceneId = this.sceneId;
                mMainScene_MORRAPKPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_MORRAPKPANEL, mMainScene_MORRAPKPanel);
            }

            {
                PanelUnit MainScene_MORRA = new PanelUnit();
                // The third morra unit, keyed by MainScene_MORRA. It is distinct from MORRAPANEL
                // and MainScene_MORRAPKPANEL.
                MainScene_MORRA.panelId = PANEL_ID.MainScene_MORRA;
                MainScene_MORRA.mResPath = UI.MainScene_MORRA;
                MainScene_MORRA.mResident = false;
                MainScene_MORRA.mRoot = null;
                MainScene_MORRA.sceneId = this.sceneId;
                MainScene_MORRA.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_MORRA, MainScene_MORRA);
            }
            #endregion

            {
                PanelUnit mMainScene_MailPanel = new PanelUnit();
                // The mail list and the claim-all-attachments popup are registered together in one
                // block, with distinct local names.
                mMainScene_MailPanel.panelId = PANEL_ID.MainScene_MailPanel;
                mMainScene_MailPanel.mResPath = UI.MainScene_MailPanel;
                mMainScene_MailPanel.mResident = false;
                mMainScene_MailPanel.mRoot = null;
                mMainScene_MailPanel.sceneId = this.sceneId;
                mMainScene_MailPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_MailPanel, mMainScene_MailPanel);

                PanelUnit mMainScene_MailGetAllAttachPanel = new PanelUnit();
                // The claim-all unit is a plain PanelUnit keyed by
                // MainScene_MailGetAllAttachPanel, separate from the mail list.
                mMainScene_MailGetAllAttachPanel.panelId = PANEL_ID.MainScene_MailGetAllAttachPanel;
                mMainScene_MailGetAllAttachPanel.mResPath = UI.MainScene_MailGetAllAttachPanel;
                mMainScene_MailGetAllAttachPanel.mResident = false;
                mMainScene_MailGetAllAttachPanel.mRoot = null;
                mMainScene_MailGetAllAttachPanel.sceneId = this.sceneId;
                mMainScene_MailGetAllAttachPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_MailGetAllAttachPanel, mMainScene_MailGetAllAttachPanel);


            }

            //--------------背包面板
            MainScene_BagPanel mMainScene_BagPanel = new MainScene_BagPanel();
            // Bag unit with a dedicated type. The item, equipment and fragment units that follow
            // are registered as separate ids, not nested inside it.
            mMainScene_BagPanel.panelId = PANEL_ID.MainScene_BagPanel;
            mMainScene_BagPanel.mResPath = UI.MainScene_BagPanel;
            mMainScene_BagPanel.mResident = false;
            mMainScene_BagPanel.mRoot = null;
            mMainScene_BagPanel.sceneId = this.sceneId;
            mMainScene_BagPanel.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_BagPanel, mMainScene_BagPanel);

            {
                //--------------道具面板
                MainScene_ItemPanel mMainScene_ItemPanel = new MainScene_ItemPanel();
                // Item-list unit, MainScene_ItemPanel.
                mMainScene_ItemPanel.panelId = PANEL_ID.MainScene_ItemPanel;
                mMainScene_ItemPanel.mResPath = UI.MainScene_ItemPanel;
                mMainScene_ItemPanel.mResident = false;
                mMainScene_ItemPanel.mRoot = null;
                mMainScene_ItemPanel.sceneId = this.sceneId;
                mMainScene_ItemPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_ItemPanel, mMainScene_ItemPanel);
            }

            {
                //-------装备面板
                MainScene_EquipPanel mMainScene_EquipPanel = new MainScene_EquipPanel();
                // Equipment-list unit with its own type and id.
                mMainScene_EquipPanel.panelId = PANEL_ID.MainScene_EquipPanel;
                mMainScene_EquipPanel.mResPath = UI.MainScene_EquipPanel;
                mMainScene_EquipPanel.mResident = false;
                mMainScene_EquipPanel.mRoot = null;
                mMainScene_EquipPanel.sceneId = this.sceneId;
                mMainScene_EquipPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_EquipPanel, mMainScene_EquipPanel);
            }
            {
                //--------碎片面板
                MainScene_FrgmentPanel mMainScene_FrgmentPanel = new MainScene_FrgmentPanel();
                // The type, id and path are all spelled Frgment, and lookups must use that
                // spelling.
                mMainScene_FrgmentPanel.panelId = PANEL_ID.MainScene_FrgmentPanel;
                mMainScene_FrgmentPanel.mResPath = UI.MainScene_FrgmentPanel;
                mMainScene_FrgmentPanel.mResident = false;
                mMainScene_FrgmentPanel.mRoot = null;
                mMainScene_FrgmentPanel.sceneId = this.sceneId;
                mMainScene_FrgmentPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_FrgmentPanel, mMainScene_FrgmentPanel);
            }

            {
                //------抽取面板
                MainScene_DrawPanel mMainScene_DrawPanel = new MainScene_DrawPanel();
                // Draw unit. Its success popup, MainScene_DrawExchangePanel, is registered further
                // down as a plain PanelUnit.
                mMainScene_DrawPanel.panelId = PANEL_ID.MainScene_DrawPanel;
                mMainScene_DrawPanel.mResPath = UI.MainScene_DrawPanel;
                mMainScene_DrawPanel.mResident = false;
                mMainScene_DrawPanel.mRoot = null;
                mMainScene_DrawPanel.sceneId = this.sceneId;
                mMainScene_DrawPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_DrawPanel, mMainScene_DrawPanel);
            }

            {
                //------强化面板
                MainScene_StrongFossilPanel mMainScene_StrongFossilPanel = new MainScene_StrongFossilPanel();
                // The strengthen unit uses the dedicated MainScene_StrongFossilPanel type. Its
                // success popup is registered separately below.
                mMainScene_StrongFossilPanel.panelId = PANEL_ID.MainScene_StrongFossilPanel;
                mMainScene_StrongFossilPanel.mResPath = UI.MainScene_StrongFossilPanel;
                mMainScene_StrongFossilPanel.mResident = false;
                mMainScene_StrongFossilPanel.mRoot = null;
                mMainScene_StrongFossilPanel.sceneId = this.sceneId;
                mMainScene_StrongFossilPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_StrongFossilPanel, mMainScene_StrongFossilPanel);
            }

            {
                //------使用确认面板
                MainScene_UseConfirmPanel mMainScene_UseConfirmPanel = new MainScene_UseConfirmPanel();
                // Use-confirmation popup with a dedicated type.
                mMainScene_UseConfirmPanel.panelId = PANEL_ID.MainScene_UseConfirmPanel;
                mMainScene_UseConfirmPanel.mResPath = UI.MainScene_UseConfirmPanel;
                mMainScene_UseConfirmPanel.mResident = false;
                mMainScene_UseConfirmPanel.mRoot = null;
                mMainScene_UseConfirmPanel.sceneId = this.sceneId;
                mMainScene_UseConfirmPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_UseConfirmPanel, mMainScene_UseConfirmPanel);
            }


            {
                //------背包物品出售,出售预览面板
                MainScene_SellItemPanel mMainScene_SellItemPanel = new MainScene_SellItemPanel();
                // Sell-preview unit, MainScene_SellItemPanel. It is separate from the one-tap sell
                // popup MainScene_SellAllDaoJuItems below.
                mMainScene_SellItemPanel.panelId = PANEL_ID.MainScene_SellItemPanel;
                mMainScene_SellItemPanel.mResPath = UI.MainScene_SellItemPanel;
                mMainScene_SellItemPanel.mResident = false;
                mMainScene_SellItemPanel.mRoot = null;
                mMainScene_SellItemPanel.sceneId = this.sceneId;
                mMainScene_SellItemPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_SellItemPanel, mMainScene_SellItemPanel);
            }



            {
                //------增加合成确认面板
                MainScene_HeChengConfirmPanel mMainScene_HeChengConfirmPanel = new MainScene_HeChengConfirmPanel();
                // Merge-confirmation unit with its own type.
                mMainScene_HeChengConfirmPanel.panelId = PANEL_ID.MainScene_HeChengConfirmPanel;
                mMainScene_HeChengConfirmPanel.mResPath = UI.MainScene_HeChengConfirmPanel;
                mMainScene_HeChengConfirmPanel.mResident = false;
                mMainScene_HeChengConfirmPanel.mRoot = null;
                mMainScene_HeChengConfirmPanel.sceneId = this.sceneId;
                mMainScene_HeChengConfirmPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_HeChengConfirmPanel, mMainScene_HeChengConfirmPanel);
            }

            {
                //------增加一键分解面板
                PanelUnit mEquipResolvePanel = new EquipResolvePanel();
                // The local is declared as PanelUnit but holds an EquipResolvePanel, so that class
                // must derive from PanelUnit. The field writes go through the base type, and the
                // object stored in panels is still an EquipResolvePanel.
                mEquipResolvePanel.panelId = PANEL_ID.Equip_ResolvePanel;
                mEquipResolvePanel.mResPath = UI.Equip_ResolvePanel;
                mEquipResolvePanel.mResident = false;
                mEquipResolvePanel.mRoot = null;
                mEquipResolvePanel.sceneId = this.sceneId;
                mEquipResolvePanel.sceneObj = this;
                panels.Add(PANEL_ID.Equip_ResolvePanel, mEquipResolvePanel);
            }

            {
                //增加一键道具出售冒出面板
                PanelUnit mMainScene_SellAllDaoJuItems = new PanelUnit();
                // The one-tap item sell popup is a plain PanelUnit.
                mMainScene_SellAllDaoJuItems.panelId = PANEL_ID.MainScene_SellAllDaoJuItems;
                mMainScene_SellAllDaoJuItems.mResPath = UI.MainScene_SellAllDaoJuItems;
                mMainScene_SellAllDaoJuItems.mResident = false;
                mMainScene_SellAllDaoJuItems.mRoot = null;
                mMainScene_SellAllDaoJuItems.sceneId = this.sceneId;
                mMainScene_SellAllDaoJuItems.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_SellAllDaoJuItems, mMainScene_SellAllDaoJuItems);
            }

            {
                //合成面板合成对应成功面板
                PanelUnit mMainScene_DrawExchangePanel = new PanelUnit();
                // Keyed by MainScene_DrawExchangePanel, a plain PanelUnit separate from the draw
                // unit.
                mMainScene_DrawExchangePanel.panelId = PANEL_ID.MainScene_DrawExchangePanel;
                mMainScene_DrawExchangePanel.mResPath = UI.MainScene_DrawExchangePanel;
                mMainScene_DrawExchangePanel.mResident = false;
                mMainScene_DrawExchangePanel.mRoot = null;
                mMainScene_DrawExchangePanel.sceneId = this.sceneId;
                mMainScene_DrawExchangePanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_DrawExchangePanel, mMainScene_DrawExchangePanel);
            }

            {
                //强化界面强化成功面板
                PanelUnit mMainScene_StrongFossilExchangePanel = new PanelUnit();
                // The strengthen-success popup, keyed by MainScene_StrongFossilExchangePanel.
                mMainScene_StrongFossilExchangePanel.panelId = PANEL_ID.MainScene_StrongFossilExchangePanel;
                mMainScene_StrongFossilExchangePanel.mResPath = UI.MainScene_StrongFossilExchangePanel;
                mMainScene_StrongFossilExchangePanel.mResident = false;
                mMainScene_StrongFossilExchangePanel.mRoot = null;
                mMainScene_StrongFossilExchangePanel.sceneId = this.sceneId;
                mMainScene_StrongFossilExchangePanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_StrongFossilExchangePanel, mMainScene_StrongFossilExchangePanel);
            }

            {
                MainScene_ArenaInitShowPanel mMainScene_ArenaInitShowPanel = new MainScene_ArenaInitShowPanel();
                // The type is MainScene_ArenaInitShowPanel, but the id and path are
                // MainScene_ArenaPanel. Searching by the type name will not find the key.
                mMainScene_ArenaInitShowPanel.panelId = PANEL_ID.MainScene_ArenaPanel;
                mMainScene_ArenaInitShowPanel.mResPath = UI.MainScene_ArenaPanel;
                mMainScene_ArenaInitShowPanel.mResident = false;
                mMainScene_ArenaInitShowPanel.mRoot = null;
                mMainScene_ArenaInitShowPanel.sceneId = this.sceneId;
                mMainScene_ArenaInitShowPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_ArenaPanel, mMainScene_ArenaInitShowPanel);


                // The braces after this declaration are a plain nested block, not an object
                // initializer. The fields are set inside it, and the unit is added after the block
                // closes. This works because the local belongs to the enclosing block.
                Arena_Rule_Panel mArenaRulePanel = new Arena_Rule_Panel();
                {
                    mArenaRulePanel.panelId = PANEL_ID.Arena_Rule_Panel;
                    mArenaRulePanel.mResPath = UI.Arena_Rule_Panel;
                    mArenaRulePanel.mResident = false;
                    mArenaRulePanel.mRoot = null;
                    mArenaRulePanel.sceneId = this.sceneId;
                    mArenaRulePanel.sceneObj = this;
                }
                panels.Add(PANEL_ID.Arena_Rule_Panel, mArenaRulePanel);

                ArenaLevelUpTipsPanel mArenaLevelUpTipsPanel = new ArenaLevelUpTipsPanel();
                {
                    // The arena level-up tip uses the resource constant UI.RankLevelUpTipsPanel,
                    // whose name does not match its id ArenaLevelUpTipsPanel.
                    mArenaLevelUpTipsPanel.panelId = PANEL_ID.ArenaLevelUpTipsPanel;
                    mArenaLevelUpTipsPanel.mResPath = UI.RankLevelUpTipsPanel;
                    mArenaLevelUpTipsPanel.mResident = false;
                    mArenaLevelUpTipsPanel.mRoot = null;
                    mArenaLevelUpTipsPanel.sceneId = this.sceneId;
                    mArenaLevelUpTipsPanel.sceneObj = this;
                }
                panels.Add(PANEL_ID.ArenaLevelUpTipsPanel, mArenaLevelUpTipsPanel);
            }
            {
                //-----快速变强面板
                PanelUnit mQuickBeStrongPanel = new PanelUnit();
                // Quick-strength guide unit, a plain PanelUnit.
                mQuickBeStrongPanel.panelId = PANEL_ID.QuickBeStrongPanel;
                mQuickBeStrongPanel.mResPath = UI.QuickBeStrongPanel;
                mQuickBeStrongPanel.mResident = false;
                mQuickBeStrongPanel.mRoot = null;
                mQuickBeStrongPanel.sceneId = this.sceneId;
                mQuickBeStrongPanel.sceneObj = this;
                panels.Add(PANEL_ID.QuickBeStrongPanel, mQuickBeStrongPanel);
            }


            //--------英雄面板
            MainScene_SoulPanel mSoulPanel = new MainScene_SoulPanel();
            // The hero unit's path, UI.MainScene_SoulPanel, is also given to the guild defence
            // lineup unit registered later. Both ids therefore point at the same resource.
            mSoulPanel.panelId = PANEL_ID.MainScene_SoulPanel;
            mSoulPanel.mResPath = UI.MainScene_SoulPanel;
            mSoulPanel.mResident = false;
            mSoulPanel.mRoot = null;
            mSoulPanel.sceneId = this.sceneId;
            mSoulPanel.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_SoulPanel, mSoulPanel);

            //--------英雄详情界面
            MainScene_HeroDetailPanel mMainScene_HeroDetailPanel = new MainScene_HeroDetailPanel();
            // Hero detail unit with a dedicated type.
            mMainScene_HeroDetailPanel.panelId = PANEL_ID.MainScene_HeroDetailPanel;
            mMainScene_HeroDetailPanel.mResPath = UI.MainScene_HeroDetailPanel;
            mMainScene_HeroDetailPanel.mResident = false;
            mMainScene_HeroDetailPanel.mRoot = null;
            mMainScene_HeroDetailPanel.sceneId = this.sceneId;
            mMainScene_HeroDetailPanel.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_HeroDetailPanel, mMainScene_HeroDetailPanel);

            {
                //----------升级主界面
                PanelUnit mMainScene_UpgradeEquipPanel = new MainScene_UpgradeEquipPanel();
                // Declared as PanelUnit but created as MainScene_UpgradeEquipPanel, in the same
                // base-typed style as the resolve unit above.
                mMainScene_UpgradeEquipPanel.panelId = PANEL_ID.MainScene_UpgradeEquipPanel;
                mMainScene_UpgradeEquipPanel.mResPath = UI.MainScene_UpgradeEquipPanel;
                mMainScene_UpgradeEquipPanel.mResident = false;
                mMainScene_UpgradeEquipPanel.mRoot = null;
                mMainScene_UpgradeEquipPanel.sceneId = this.sceneId;
                mMainScene_UpgradeEquipPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_UpgradeEquipPanel, mMainScene_UpgradeEquipPanel);
            }

            {
                //----------升级确认界面
                PanelUnit mMainScene_UpdateEquipConfimPanel = new MainScene_UpdateEquipConfimPanel();
                // Also declared as PanelUnit while holding the subclass. The type and id are both
                // spelled Confim.
                mMainScene_UpdateEquipConfimPanel.panelId = PANEL_ID.MainScene_UpdateEquipConfimPanel;
                mMainScene_UpdateEquipConfimPanel.mResPath = UI.MainScene_UpdateEquipConfimPanel;
                mMainScene_UpdateEquipConfimPanel.mResident = false;
                mMainScene_UpdateEquipConfimPanel.mRoot = null;
                mMainScene_UpdateEquipConfimPanel.sceneId = this.sceneId;
                mMainScene_UpdateEquipConfimPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_UpdateEquipConfimPanel, mMainScene_UpdateEquipConfimPanel);
            }
            {
                ReformConfirmResult mReformConfirmResult = new ReformConfirmResult();
                // ReformConfirmResult uses the same name for type, id and resource constant.
                mReformConfirmResult.panelId = PANEL_ID.ReformConfirmResult;
                mReformConfirmResult.mResPath = UI.ReformConfirmResult;
                mReformConfirmResult.mResident = false;
                mReformConfirmResult.mRoot = null;
                mReformConfirmResult.sceneId = this.sceneId;
                mReformConfirmResult.sceneObj = this;
                panels.Add(PANEL_ID.ReformConfirmResult, mReformConfirmResult);
            }

            // 突破面板
            {
                OriginPanel mOriginPanel = new OriginPanel();
                // The OriginPanel type is registered under the OriginPanel id. Its success popup,
                // GetSoulOriginPanel, follows as a plain PanelUnit.
                mOriginPanel.panelId = PANEL_ID.OriginPanel;
                mOriginPanel.mResPath = UI.OriginPanel;
                mOriginPanel.mResident = false;
                mOriginPanel.mRoot = null;
                mOriginPanel.sceneId = this.sceneId;
                mOriginPanel.sceneObj = this;
                panels.Add(PANEL_ID.OriginPanel, mOriginPanel);
            }

            // 突破成功面板
            {
                PanelUnit mGetSoulOriginPanel = new PanelUnit();
                // Keyed by GetSoulOriginPanel, separate from OriginPanel.
                mGetSoulOriginPanel.panelId = PANEL_ID.GetSoulOriginPanel;
                mGetSoulOriginPanel.mResPath = UI.GetSoulOriginPanel;
                mGetSoulOriginPanel.mResident = false;
                mGetSoulOriginPanel.mRoot = null;
                mGetSoulOriginPanel.sceneId = this.sceneId;
                mGetSoulOriginPanel.sceneObj = this;
                panels.Add(PANEL_ID.GetSoulOriginPanel, mGetSoulOriginPanel);
            }
            //第一个界面
            mMotherShipInitPanel mMainScene_mMotherShipInitPanel = new mMotherShipInitPanel();
            // The mMotherShipInitPanel type, keyed by MainScene_mMotherShipInitPanel. It is the
            // first of several mother-ship units in this section.
            mMainScene_mMotherShipInitPanel.panelId = PANEL_ID.MainScene_mMotherShipInitPanel;
            mMainScene_mMotherShipInitPanel.mResPath = UI.MainScene_mMotherShipInitPanel;
            mMainScene_mMotherShipInitPanel.mResident = false;
            mMainScene_mMotherShipInitPanel.mRoot = null;
            mMainScene_mMotherShipInitPanel.sceneId = this.sceneId;
            mMainScene_mMotherShipInitPanel.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_mMotherShipInitPanel, mMainScene_mMotherShipInitPanel);
            //强化界面
            {
                mCurMotherShipPanel mMainScene_mCurMotherShipPanel = new mCurMotherShipPanel();
                // The current-ship unit, mCurMotherShipPanel, keyed by
                // MainScene_mCurMotherShipPanel.
                mMainScene_mCurMotherShipPanel.panelId = PANEL_ID.MainScene_mCurMotherShipPanel;
                mMainScene_mCurMotherShipPanel.mResPath = UI.MainScene_mCurMotherShipPanel;
                mMainScene_mCurMotherShipPanel.mResident = false;
                mMainScene_mCurMotherShipPanel.mRoot = null;
                mMainScene_mCurMotherShipPanel.sceneId = this.sceneId;
                mMainScene_mCurMotherShipPanel.sceneObj = this;
                panels.Add(PANEL_ID.MainScene_mCurMotherShipPanel, mMainScene_mCurMotherShipPanel);
            }

            {
                PanelUnit mMainScene_CarrierIllustratedPanel = new PanelUnit();
                // The carrier gallery unit is a plain PanelUnit keyed by CarrierIllustratedPanel.
                // Only the local name carries the MainScene_ prefix.
                mMainScene_CarrierIllustratedPanel.panelId = PANEL_ID.CarrierIllustratedPanel;
                mMainScene_CarrierIllustratedPanel.mResPath = UI.CarrierIllustratedPanel;
                mMainScene_CarrierIllustratedPanel.mResident = false;
                mMainScene_CarrierIllustratedPanel.mRoot = null;
                mMainScene_CarrierIllustratedPanel.sceneId = this.sceneId;
                mMainScene_CarrierIllustratedPanel.sceneObj = this;
                panels.Add(PANEL_ID.CarrierIllustratedPanel, mMainScene_CarrierIllustratedPanel);
            }

            #region 技能升级界面
            {
                PanelUnit mMainScene_ShipSkillLevelUpPanel = new PanelUnit();
                // The ship skill level-up unit is a plain PanelUnit, unlike the
                // mMotherShipSkillPanel registered right after the region.
                mMainScene_ShipSkillLevelUpPanel.panelId = PANEL_ID.ShipSkillLevelUpPanel;
                mMainScene_ShipSkillLevelUpPanel.mResPath = UI.ShipSkillLevelUpPanel;
                mMainScene_ShipSkillLevelUpPanel.mResident = false;
                mMainScene_ShipSkillLevelUpPanel.mRoot = null;
                mMainScene_ShipSkillLevelUpPanel.sceneId = this.sceneId;
                mMainScene_ShipSkillLevelUpPanel.sceneObj = this;
                panels.Add(PANEL_ID.ShipSkillLevelUpPanel, mMainScene_ShipSkillLevelUpPanel);
            }
            #endregion

            mMotherShipSkillPanel mMainScene_mMotherShipSkillPanel = new mMotherShipSkillPanel();
            // This mother-ship skill unit sits outside any inner brace block, so its local shares
            // the scope of the surrounding block.
            mMainScene_mMotherShipSkillPanel.panelId = PANEL_ID.MainScene_mMotherShipSkillPanel;
            mMainScene_mMotherShipSkillPanel.mResPath = UI.MainScene_mMotherShipSkillPanel;
            mMainScene_mMotherShipSkillPanel.mResident = false;
            mMainScene_mMotherShipSkillPanel.mRoot = null;
            mMainScene_mMotherShipSkillPanel.sceneId = this.sceneId;
            mMainScene_mMotherShipSkillPanel.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_mMotherShipSkillPanel, mMainScene_mMotherShipSkillPanel);

            { 
            mMotherShipZhuangBeiPanel mMainScene_zhuangBeiPanel = new mMotherShipZhuangBeiPanel();
            // Equipment unit for the mother ship, type mMotherShipZhuangBeiPanel, keyed by
            // MainScene_zhuangBeiPanel.
            mMainScene_zhuangBeiPanel.panelId = PANEL_ID.MainScene_zhuangBeiPanel;
            mMainScene_zhuangBeiPanel.mResPath = UI.MainScene_zhuangBeiPanel;
            mMainScene_zhuangBeiPanel.mResident = false;
            mMainScene_zhuangBeiPanel.mRoot = null;
            mMainScene_zhuangBeiPanel.sceneId = this.sceneId;
            mMainScene_zhuangBeiPanel.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_zhuangBeiPanel, mMainScene_zhuangBeiPanel);
            }
            { 
            mMotherShipZhiZaoPanel mMainScene_zhidaoPanel = new mMotherShipZhiZaoPanel();
            // The type is mMotherShipZhiZaoPanel, while the id and path are MainScene_zhidaoPanel.
            // The spellings differ and only the id is the key.
            mMainScene_zhidaoPanel.panelId = PANEL_ID.MainScene_zhidaoPanel;
            mMainScene_zhidaoPanel.mResPath = UI.MainScene_zhidaoPanel;
            mMainScene_zhidaoPanel.mResident = false;
            mMainScene_zhidaoPanel.mRoot = null;
            mMainScene_zhidaoPanel.sceneId = this.sceneId;
            mMainScene_zhidaoPanel.sceneObj = this;
            panels.Add(PANEL_ID.MainScene_zhidaoPanel, mMainScene_zhidaoPanel);
            }

            #region 技能格子解锁
            {             

                ShipSkillSlotUnLockPanel mMainScene_shipSkillSlotUnLockPanel = new ShipSkillSlotUnLockPanel();
                // The slot-unlock unit is keyed by ShipSkillSlotUnLockPanel, but its path constant
                // is UI.MainScene_shipSkillSlotUnLockPanel, with a lower-case s and a MainScene_
                // prefix.
                mMainScene_shipSkillSlotUnLockPanel.panelId = PANEL_ID.ShipSkillSlotUnLockPanel;
                mMainScene_shipSkillSlotUnLockPanel.mResPath = UI.MainScene_shipSkillSlotUnLockPanel;
                mMainScene_shipSkillSlotUnLockPanel.mResident = false;
                mMainScene_shipSkillSlotUnLockPanel.mRoot = null;
                mMainScene_shipSkillSlotUnLockPanel.sceneId = this.sceneId;
                mMainScene_shipSkillSlotUnLockPanel.sceneObj = this;
                panels.Add(PANEL_ID.ShipSkillSlotUnLockPanel, mMainScene_shipSkillSlotUnLockPanel);
            }
            #endregion

            #region 技能升级条件不足提示
            {
                ShipUpdateConditionPanel mMainScene_shipUpdateConditionPanel = new ShipUpdateConditionPanel();
                // Same pattern as the unlock unit: the id ShipUpdateConditionPanel maps to
                // UI.MainScene_shipUpdateConditionPanel.
                mMainScene_shipUpdateConditionPanel.panelId = PANEL_ID.ShipUpdateConditionPanel;
                mMainScene_shipUpdateConditionPanel.mResPath = UI.MainScene_shipUpdateConditionPanel;
                mMainScene_shipUpdateConditionPanel.mResident = false;
                mMainScene_shipUpdateConditionPanel.mRoot = null;
                mMainScene_shipUpdateConditionPanel.sceneId = this.sceneId;
                mMainScene_shipUpdateConditionPanel.sceneObj = this;
                panels.Add(PANEL_ID.ShipUpdateConditionPanel, mMainScene_shipUpdateConditionPanel);
            }
            #endregion

            #region 使用装备界面
            {
                PanelUnit main_ShipEquipUsePanel = new PanelUnit();
                // A plain PanelUnit keyed by ShipEquipUsePanel, with path
                // UI.MainScene_ShipEquipUsePanel.
                main_ShipEquipUsePanel.panelId = PANEL_ID.ShipEquipUsePanel;
                main_ShipEquipUsePanel.mResPath = UI.MainScene_ShipEquipUsePanel;
                main_ShipEquipUsePanel.mResident = false;
                main_ShipEquipUsePanel.mRoot = null;
                main_ShipEquipUsePanel.sceneId = this.sceneId;
                main_ShipEquipUsePanel.sceneObj = this;
                panels.Add(PANEL_ID.ShipEquipUsePanel, main_ShipEquipUsePanel);

            }
            #endregion

            #region 装备制造界面
            {
                mMotherShipSingleEquipZhiZaoPanel mMainScene_shipSingleEquipZhiZaoPanel = new mMotherShipSingleEquipZhiZaoPanel();
                // The id ShipSingleEquipZhiZaoPanel uses the resource constant
                // UI.MainScene_singleMuJianPanel, whose name is unrelated to the id.
                mMainScene_shipSingleEquipZhiZaoPanel.panelId = PANEL_ID.ShipSingleEquipZhiZaoPanel;
                mMainScene_shipSingleEquipZhiZaoPanel.mResPath = UI.MainScene_singleMuJianPanel;
                mMainScene_shipSingleEquipZhiZaoPanel.mResident = false;
                mMainScene_shipSingleEquipZhiZaoPanel.mRoot = null;
                mMainScene_shipSingleEquipZhiZaoPanel.sceneId = this.sceneId;
                mMainScene_shipSingleEquipZhiZaoPanel.sceneObj = this;
                panels.Add(PANEL_ID.ShipSingleEquipZhiZaoPanel, mMainScene_shipSingleEquipZhiZaoPanel);
            }
            #endregion

            #region 战船修理界面
            {
                ShipRepairPanel mMainScene_shipRepairPanel = new ShipRepairPanel();
                // The ship repair unit uses matching type, id and resource names.
                mMainScene_shipRepairPanel.panelId = PANEL_ID.ShipRepairPanel;
                mMainScene_shipRepairPanel.mResPath = UI.ShipRepairPanel;
                mMainScene_shipRepairPanel.mResident = false;
                mMainScene_shipRepairPanel.mRoot = null;
                mMainScene_shipRepairPanel.sceneId = this.sceneId;
                mMainScene_shipRepairPanel.sceneObj = this;
                panels.Add(PANEL_ID.ShipRepairPanel, mMainScene_shipRepairPanel);
            }
            #endregion

            #region 战船属性加成界面
            {
                ShipBuffTipPanel mMainScene_ShipBuffTipPanel = new ShipBuffTipPanel();
                // The ship buff tip unit uses matching type, id and resource names.
                mMainScene_ShipBuffTipPanel.panelId = PANEL_ID.ShipBuffTipPanel;
                mMainScene_ShipBuffTipPanel.mResPath = UI.ShipBuffTipPanel;
                mMainScene_ShipBuffTipPanel.mResident = false;
                mMainScene_ShipBuffTipPanel.mRoot = null;
                mMainScene_ShipBuffTipPanel.sceneId = this.sceneId;
                mMainScene_ShipBuffTipPanel.sceneObj = this;
                panels.Add(PANEL_ID.ShipBuffTipPanel, mMainScene_ShipBuffTipPanel);
            }
            #endregion

            //战斗界面
            {
                BattlePanel mMainScene_BattlePanel = new BattlePanel();
                // The battle unit is registered in the main scene like every other panel here,
                // with the same resident flag of false.
                mMainScene_BattlePanel.panelId = PANEL_ID.BattlePanel;
                mMainScene_BattlePanel.mResPath = UI.BattlePanel;
                mMainScene_BattlePanel.mResident = false;
                mMainScene_BattlePanel.mRoot = null;
                mMainScene_BattlePanel.sceneId = this.sceneId;
                mMainScene_BattlePanel.sceneObj = this;
                panels.Add(PANEL_ID.BattlePanel, mMainScene_BattlePanel);
            }



            {
                FuBenInitShowPanel mFuBenInitShowPanel = new FuBenInitShowPanel();
                // The id FuBenInitShowPanel is paired with the resource constant
                // UI.FuBenInitPanel, which has no Show in its name.
                mFuBenInitShowPanel.panelId = PANEL_ID.FuBenInitShowPanel;
                mFuBenInitShowPanel.mResPath = UI.FuBenInitPanel;
                mFuBenInitShowPanel.mResident = false;
                mFuBenInitShowPanel.mRoot = null;
                mFuBenInitShowPanel.sceneId = this.sceneId;
                mFuBenInitShowPanel.sceneObj = this;

                panels.Add(PANEL_ID.FuBenInitShowPanel, mFuBenInitShowPanel);
            }

            {
                PanelUnit DoubleRewardTipsPanel = new PanelUnit();
                // The double-reward tip is a plain PanelUnit keyed by DoubleRewardTipsPanel.
                DoubleRewardTipsPanel.panelId = PANEL_ID.DoubleRewardTipsPanel;
                DoubleRewardTipsPanel.mResPath = UI.DoubleRewardTipsPanel;
                DoubleRewardTipsPanel.mResident = false;
                DoubleRewardTipsPanel.mRoot = null;
                DoubleRewardTipsPanel.sceneId = this.sceneId;
                DoubleRewardTipsPanel.sceneObj = this;
                panels.Add(PANEL_ID.DoubleRewardTipsPanel, DoubleRewardTipsPanel);
            }

            {
                //活动副本打开界面
                PanelUnit mPanel = new PanelUnit();
                // The local name mPanel is reused in several later blocks. Each set of braces
                // gives it a fresh scope, and removing the braces would make those declarations
                // clash.
                mPanel.panelId = PANEL_ID.EctypeChallengePanel;
                // The id is spelled EctypeChallengePanel, but the resource constant is
                // UI.EctypeChallegePanel, which is missing the n.
                mPanel.mResPath = UI.EctypeChallegePanel;
                mPanel.mResident = false;
                mPanel.mRoot = null;
                mPanel.sceneId = this.sceneId;
                mPanel.sceneObj = this;
                panels.Add(PANEL_ID.EctypeChallengePanel, mPanel);
            }

            {
                //Google关注提示界面
                PanelUnit mPanel = new PanelUnit();
                // Another block-scoped mPanel, keyed by FocusOnGooglePlayPanel.
                mPanel.panelId = PANEL_ID.FocusOnGooglePlayPanel;
                mPanel.mResPath = UI.FocusOnGooglePlayPanel;
                mPanel.mResident = false;
                mPanel.mRoot = null;
                mPanel.sceneId = this.sceneId;
                mPanel.sceneObj = this;
                panels.Add(PANEL_ID.FocusOnGooglePlayPanel, mPanel);
            }

            {//增加扫荡界面
                // The sweep window type is written with its full namespace because this file has
                // no using for com.lorlatra.battlemodule.
                com.lorlatra.battlemodule.SaodangPanel mPanel = new com.lorlatra.battlemodule.SaodangPanel();
                // The id PANEL_ID.SaodangPanel is paired with the resource constant UI.SweepPanel.
                // The id and the path use different words for the same screen.
                mPanel.panelId = PANEL_ID.SaodangPanel;
                mPanel.mResPath = UI.SweepPanel;
                mPanel.mResident = false;
                mPanel.mRoot = null;
                mPanel.sceneId = this.sceneId;
                mPanel.sceneObj = this;
                panels.Add(PANEL_ID.SaodangPanel, mPanel);
            }
            {//增加扫荡结果界面
                com.lorlatra.battlemodule.SaoDangResutlPanel mPanel = new com.lorlatra.battlemodule.SaoDangResutlPanel();
                // The result type and id are both spelled SaoDangResutlPanel, while the path is
                // UI.SweepResultPanel.
                mPanel.panelId = PANEL_ID.SaoDangResutlPanel;
                mPanel.mResPath = UI.SweepResultPanel;
                mPanel.mResident = false;
                mPanel.mRoot = null;
                mPanel.sceneId = this.sceneId;
                mPanel.sceneObj = this;
                panels.Add(PANEL_ID.SaoDangResutlPanel, mPanel);
            }

            {//增加活动挑战界面 eventChallengPanel
                EventChallengPanel mPanel = new EventChallengPanel();
                // EventChallengPanel is registered only under the suffixed id EventChallengPanel1,
                // which matches its path constant.
                mPanel.panelId = PANEL_ID.EventChallengPanel1;
                mPanel.mResPath = UI.EventChallengPanel1;
                mPanel.mResident = false;
                mPanel.mRoot = null;
                mPanel.sceneId = this.sceneId;
                mPanel.sceneObj = this;
                panels.Add(PANEL_ID.EventChallengPanel1, mPanel);
            }

            {//增加活动挑战界面 boxRewardTipsPanel
                PanelUnit boxRewardTipsPanel = new PanelUnit();
                // The box reward tip is a plain PanelUnit keyed by BoxRewardTipsPanel.
                boxRewardTipsPanel.panelId = PANEL_ID.BoxRewardTipsPanel;
                boxRewardTipsPanel.mResPath = UI.BoxRewardTipsPanel;
                boxRewardTipsPanel.mResident = false;
                boxRewardTipsPanel.mRoot = null;
                boxRewardTipsPanel.sceneId = this.sceneId;
                boxRewardTipsPanel.sceneObj = this;
                panels.Add(PANEL_ID.BoxRewardTipsPanel, boxRewardTipsPanel);
            }
            // sweepPanel
            {
                //增加扫荡界面 新版 添加日志栏后的界面
                com.lorlatra.battlemodule.SaodangPanelV2 mPanel = new com.lorlatra.battlemodule.SaodangPanelV2();
                // The V2 sweep unit has a separate type, id and path, and the earlier sweep unit
                // stays registered. Which one a caller gets depends only on the id it asks for.
                mPanel.panelId = PANEL_ID.SaodangPanelV2;
                mPanel.mResPath = UI.SweepPanelV2;
                mPanel.mResident = false;
                mPanel.mRoot = null;
                mPanel.sceneId = this.sceneId;
                mPanel.sceneObj = this;
                panels.Add(PANEL_ID.SaodangPanelV2, mPanel);
            }


            {
                //------------远征远征面板----------
                ExpeditionPanel mExpeditionPanel = new ExpeditionPanel();
                // The expedition main unit. The ready, hero-choice and recall units that follow
                // are separate ids.
                mExpeditionPanel.panelId = PANEL_ID.ExpeditionPanel;
                mExpeditionPanel.mResPath = UI.ExpeditionPanel;
                mExpeditionPanel.mResident = false;
                mExpeditionPanel.mRoot = null;
                mExpeditionPanel.sceneId = this.sceneId;
                mExpeditionPanel.sceneObj = this;
                panels.Add(PANEL_ID.ExpeditionPanel, mExpeditionPanel);
            }

            {
                //------------远征准备面板----------
                ExpeditionReadyPanel mExpeditionReadyPanel = new ExpeditionReadyPanel();
                // Expedition ready unit with a dedicated type.
                mExpeditionReadyPanel.panelId = PANEL_ID.ExpeditionReadyPanel;
                mExpeditionReadyPanel.mResPath = UI.ExpeditionReadyPanel;
                mExpeditionReadyPanel.mResident = false;
                mExpeditionReadyPanel.mRoot = null;
                mExpeditionReadyPanel.sceneId = this.sceneId;
                mExpeditionReadyPanel.sceneObj = this;
                panels.Add(PANEL_ID.ExpeditionReadyPanel, mExpeditionReadyPanel);
            }

            {
                //------------远征选择英雄面板----------
                ExpeditionChooseHeroPanel mExpeditionChooseHeroPanel = new ExpeditionChooseHeroPanel();
                // Expedition hero-choice unit with a dedicated type.
                mExpeditionChooseHeroPanel.panelId = PANEL_ID.ExpeditionChooseHeroPanel;
                mExpeditionChooseHeroPanel.mResPath = UI.ExpeditionChooseHeroPanel;
                mExpeditionChooseHeroPanel.mResident = false;
                mExpeditionChooseHeroPanel.mRoot = null;
                mExpeditionChooseHeroPanel.sceneId = this.sceneId;
                mExpeditionChooseHeroPanel.sceneObj = this;
                panels.Add(PANEL_ID.ExpeditionChooseHeroPanel, mExpeditionChooseHeroPanel);
            }

            {
                //------------英雄提示面板----------
                SoulTipsPanel mExpeditionSoulTipsPanel = new SoulTipsPanel();
                // The local is named mExpeditionSoulTipsPanel and the type is SoulTipsPanel, but
                // the id and path are SoulTipPanel, without the s.
                mExpeditionSoulTipsPanel.panelId = PANEL_ID.SoulTipPanel;
                mExpeditionSoulTipsPanel.mResPath = UI.SoulTipPanel;
                mExpeditionSoulTipsPanel.mResident = false;
                mExpeditionSoulTipsPanel.mRoot = null;
                mExpeditionSoulTipsPanel.sceneId = this.sceneId;
                mExpeditionSoulTipsPanel.sceneObj = this;
                panels.Add(PANEL_ID.SoulTipPanel, mExpeditionSoulTipsPanel);
            }


            {
                //------------远征收回面板----------
                PanelUnit mExpeditionGoBackPanel = new PanelUnit();
                // The recall unit is a plain PanelUnit, unlike the other expedition units.
                mExpeditionGoBackPanel.panelId = PANEL_ID.ExpeditionGoBackPanel;
                mExpeditionGoBackPanel.mResPath = UI.ExpeditionGoBackPanel;
                mExpeditionGoBackPanel.mResident = false;
                mExpeditionGoBackPanel.mRoot = null;
                mExpeditionGoBackPanel.sceneId = this.sceneId;
                mExpeditionGoBackPanel.sceneObj = this;
                panels.Add(PANEL_ID.ExpeditionGoBackPanel, mExpeditionGoBackPanel);
            }

            //试炼塔初始界面
            {
                // The type is TowerInitPanel, while the id and path are TowerInitShowPanel.
                TowerInitPanel uTowerInitShowPanel = new TowerInitPanel();
                uTowerInitShowPanel.panelId = PANEL_ID.TowerInitShowPanel;
                uTowerInitShowPanel.mResPath = UI.TowerInitShowPanel;
                uTowerInitShowPanel.mResident = false;
                uTowerInitShowPanel.mRoot = null;
                uTowerInitShowPanel.sceneId = this.sceneId;
                uTowerInitShowPanel.sceneObj = this;
                panels.Add(PANEL_ID.TowerInitShowPanel, uTowerInitShowPanel);
            }

            //-----------战斗界面-----竞技场的人
            {
                // Type, id and path are all spelled BatteleScene_AreanUnitReport, so lookups must
                // use that exact spelling.
                BatteleScene_AreanUnitReport mBatteleScene_AreanUnitReport = new BatteleScene_AreanUnitReport();
                mBatteleScene_AreanUnitReport.panelId = PANEL_ID.BatteleScene_AreanUnitReport;
                mBatteleScene_AreanUnitReport.mResPath = UI.BatteleScene_AreanUnitReport;
                mBatteleScene_AreanUnitReport.mResident = false;
                mBatteleScene_AreanUnitReport.mRoot = null;
                mBatteleScene_AreanUnitReport.sceneId = this.sceneId;
                mBatteleScene_AreanUnitReport.sceneObj = this;
                panels.Add(PANEL_ID.BatteleScene_AreanUnitReport, mBatteleScene_AreanUnitReport);
            }

            {

                {
                    //---------图鉴面板
                    BookPanel mBookPanel = new BookPanel();
                    // The codex units sit in a nested block inside the larger social block. Their
                    // locals are scoped to that inner block only.
                    mBookPanel.panelId = PANEL_ID.BookPanel;
                    mBookPanel.mResPath = UI.BookPanel;
                    mBookPanel.mResident = false;
                    mBookPanel.mRoot = null;
                    mBookPanel.sceneId = this.sceneId;
                    mBookPanel.sceneObj = this;
                    panels.Add(PANEL_ID.BookPanel, mBookPanel);

                    //-------------------英雄图鉴
                    BookSoulDetialPanel mBookSoulDetialPanel = new BookSoulDetialPanel();
                    // Hero codex detail, keyed by BookSoulDetialPanel, with Detial spelled the
                    // same way in the type and the path.
                    mBookSoulDetialPanel.panelId = PANEL_ID.BookSoulDetialPanel;
                    mBookSoulDetialPanel.mResPath = UI.BookSoulDetialPanel;
                    mBookSoulDetialPanel.mResident = false;
                    mBookSoulDetialPanel.mRoot = null;
                    mBookSoulDetialPanel.sceneId = this.sceneId;
                    mBookSoulDetialPanel.sceneObj = this;
                    panels.Add(PANEL_ID.BookSoulDetialPanel, mBookSoulDetialPanel);

                    //战船图鉴
                    PanelUnit mBookDataPanel = new PanelUnit();
                    // The ship codex is a plain PanelUnit, keyed by BookDataPanel.
                    mBookDataPanel.panelId = PANEL_ID.BookDataPanel;
                    mBookDataPanel.mResPath = UI.BookDataPanel;
                    mBookDataPanel.mResident = false;
                    mBookDataPanel.mRoot = null;
                    mBookDataPanel.sceneId = this.sceneId;
                    mBookDataPanel.sceneObj = this;
                    panels.Add(PANEL_ID.BookDataPanel, mBookDataPanel);

                    //战船图鉴细节
                    PanelUnit mBookDataDetailPanel = new PanelUnit();
                    // The ship codex detail, also a plain PanelUnit, keyed by BookDataDetailPanel.
                    // Here Detail is spelled normally, unlike the hero entries.
                    mBookDataDetailPanel.panelId = PANEL_ID.BookDataDetailPanel;
                    mBookDataDetailPanel.mResPath = UI.BookDataDetailPanel;
                    mBookDataDetailPanel.mResident = false;
                    mBookDataDetailPanel.mRoot = null;
                    mBookDataDetailPanel.sceneId = this.sceneId;
                    mBookDataDetailPanel.sceneObj = this;
                    panels.Add(PANEL_ID.BookDataDetailPanel, mBookDataDetailPanel);
                    //-------------------英雄突破图鉴图鉴
                    BookSoulBreatkDetialPanel mBookSoulBreatkDetialPanel = new BookSoulBreatkDetialPanel();
                    // The breakthrough codex uses the spelling Breatk in its type, id and path.
                    mBookSoulBreatkDetialPanel.panelId = PANEL_ID.BookSoulBreatkDetialPanel;
                    mBookSoulBreatkDetialPanel.mResPath = UI.BookSoulBreatkDetialPanel;
                    mBookSoulBreatkDetialPanel.mResident = false;
                    mBookSoulBreatkDetialPanel.mRoot = null;
                    mBookSoulBreatkDetialPanel.sceneId = this.sceneId;
                    mBookSoulBreatkDetialPanel.sceneObj = this;
                    panels.Add(PANEL_ID.BookSoulBreatkDetialPanel, mBookSoulBreatkDetialPanel);
                }

                //---------好友面板
                FriendPanel mFriendPanel = new FriendPanel();
                // The friend units and the rank and guild units after them share one block scope,
                // so each local here has a unique name.
                mFriendPanel.panelId = PANEL_ID.FriendPanel;
                mFriendPanel.mResPath = UI.FriendPanel;
                mFriendPanel.mResident = false;
                mFriendPanel.mRoot = null;
                mFriendPanel.sceneId = this.sceneId;
                mFriendPanel.sceneObj = this;
                panels.Add(PANEL_ID.FriendPanel, mFriendPanel);

                //------------我的好友面板
                FriendPanel_FriendListPanel mFriendPanel_FriendListPanel = new FriendPanel_FriendListPanel();
                // My-friends list unit with a dedicated type.
                mFriendPanel_FriendListPanel.panelId = PANEL_ID.FriendPanel_FriendListPanel;
                mFriendPanel_FriendListPanel.mResPath = UI.FriendPanel_FriendListPanel;
                mFriendPanel_FriendListPanel.mResident = false;
                mFriendPanel_FriendListPanel.mRoot = null;
                mFriendPanel_FriendListPanel.sceneId = this.sceneId;
                mFriendPanel_FriendListPanel.sceneObj = this;
                panels.Add(PANEL_ID.FriendPanel_FriendListPanel, mFriendPanel_FriendListPanel);

                //-------------申请列表面板
                FriendPanel_ApplyFriendPanel mFriendPanel_ApplyFriendPanel = new FriendPanel_ApplyFriendPanel();
                // Friend-request list unit.
                mFriendPanel_ApplyFriendPanel.panelId = PANEL_ID.FriendPanel_ApplyFriendPanel;
                mFriendPanel_ApplyFriendPanel.mResPath = UI.FriendPanel_ApplyFriendPanel;
                mFriendPanel_ApplyFriendPanel.mResident = false;
                mFriendPanel_ApplyFriendPanel.mRoot = null;
                mFriendPanel_ApplyFriendPanel.sceneId = this.sceneId;
                mFriendPanel_ApplyFriendPanel.sceneObj = this;
                panels.Add(PANEL_ID.FriendPanel_ApplyFriendPanel, mFriendPanel_ApplyFriendPanel);

                //-----增加好友面板
                FriendPanel_AddFriendPanel mFriendPanel_AddFriendPanel = new FriendPanel_AddFriendPanel();
                // Add-friend unit, separate from the search unit registered next.
                mFriendPanel_AddFriendPanel.panelId = PANEL_ID.FriendPanel_AddFriendPanel;
                mFriendPanel_AddFriendPanel.mResPath = UI.FriendPanel_AddFriendPanel;
                mFriendPanel_AddFriendPanel.mResident = false;
                mFriendPanel_AddFriendPanel.mRoot = null;
                mFriendPanel_AddFriendPanel.sceneId = this.sceneId;
                mFriendPanel_AddFriendPanel.sceneObj = this;
                panels.Add(PANEL_ID.FriendPanel_AddFriendPanel, mFriendPanel_AddFriendPanel);

                //--------------搜索好友面板
                FriendPanel_SearchFriendPanel mFriendPanel_SearchFriendPanel = new FriendPanel_SearchFriendPanel();
                // Friend search unit with a dedicated type.
                mFriendPanel_SearchFriendPanel.panelId = PANEL_ID.FriendPanel_SearchFriendPanel;
                mFriendPanel_SearchFriendPanel.mResPath = UI.FriendPanel_SearchFriendPanel;
                mFriendPanel_SearchFriendPanel.mResident = false;
                mFriendPanel_SearchFriendPanel.mRoot = null;
                mFriendPanel_SearchFriendPanel.sceneId = this.sceneId;
                mFriendPanel_SearchFriendPanel.sceneObj = this;
                panels.Add(PANEL_ID.FriendPanel_SearchFriendPanel, mFriendPanel_SearchFriendPanel);

                //--------好友详情面板
                FriendPanel_FriendInfoPanel mFriendPanel_FriendInfoPanel = new FriendPanel_FriendInfoPanel();
                // Friend detail unit, the last of the friend group.
                mFriendPanel_FriendInfoPanel.panelId = PANEL_ID.FriendPanel_FriendInfoPanel;
                mFriendPanel_FriendInfoPanel.mResPath = UI.FriendPanel_FriendInfoPanel;
                mFriendPanel_FriendInfoPanel.mResident = false;
                mFriendPanel_FriendInfoPanel.mRoot = null;
                mFriendPanel_FriendInfoPanel.sceneId = this.sceneId;
                mFriendPanel_FriendInfoPanel.sceneObj = this;
                panels.Add(PANEL_ID.FriendPanel_FriendInfoPanel, mFriendPanel_FriendInfoPanel);

                //--------------排名面板
                RankPanel mRankPanel = new RankPanel();
                // The rank root unit. The rank tabs that follow each have their own type and id.
                mRankPanel.panelId = PANEL_ID.RankPanel;
                mRankPanel.mResPath = UI.RankPanel;
                mRankPanel.mResident = false;
                mRankPanel.mRoot = null;
                mRankPanel.sceneId = this.sceneId;
                mRankPanel.sceneObj = this;
                panels.Add(PANEL_ID.RankPanel, mRankPanel);

                //------------实时排名
                RankPanel_RealTimePanel mRankPanel_RealTimePanel = new RankPanel_RealTimePanel();
                // Real-time rank tab.
                mRankPanel_RealTimePanel.panelId = PANEL_ID.RankPanel_RealTimePanel;
                mRankPanel_RealTimePanel.mResPath = UI.RankPanel_RealTimePanel;
                mRankPanel_RealTimePanel.mResident = false;
                mRankPanel_RealTimePanel.mRoot = null;
                mRankPanel_RealTimePanel.sceneId = this.sceneId;
                mRankPanel_RealTimePanel.sceneObj = this;
                panels.Add(PANEL_ID.RankPanel_RealTimePanel, mRankPanel_RealTimePanel);

                //-------------每日排名
                RankPanel_MeiRiPanel mRankPanel_MeiRiPanel = new RankPanel_MeiRiPanel();
                // Daily rank tab, keyed by RankPanel_MeiRiPanel.
                mRankPanel_MeiRiPanel.panelId = PANEL_ID.RankPanel_MeiRiPanel;
                mRankPanel_MeiRiPanel.mResPath = UI.RankPanel_MeiRiPanel;
                mRankPanel_MeiRiPanel.mResident = false;
                mRankPanel_MeiRiPanel.mRoot = null;
                mRankPanel_MeiRiPanel.sceneId = this.sceneId;
                mRankPanel_MeiRiPanel.sceneObj = this;
                panels.Add(PANEL_ID.RankPanel_MeiRiPanel, mRankPanel_MeiRiPanel);

                //--------------总战力
                RankPanel_ZongZhanLi mRankPanel_ZongZhanLi = new RankPanel_ZongZhanLi();
                // Total-power rank tab, keyed by RankPanel_ZongZhanLi.
                mRankPanel_ZongZhanLi.panelId = PANEL_ID.RankPanel_ZongZhanLi;
                mRankPanel_ZongZhanLi.mResPath = UI.RankPanel_ZongZhanLi;
                mRankPanel_ZongZhanLi.mResident = false;
                mRankPanel_ZongZhanLi.mRoot = null;
                mRankPanel_ZongZhanLi.sceneId = this.sceneId;
                mRankPanel_ZongZhanLi.sceneObj = this;
                panels.Add(PANEL_ID.RankPanel_ZongZhanLi, mRankPanel_ZongZhanLi);

                //--------------机娘总星数
                RankPanel_JiNiangZongXingShu mRankPanel_JiNiangZongXingShu = new RankPanel_JiNiangZongXingShu();
                // Keyed by RankPanel_JiNiangZongXingShu, with the same name for type and path.
                mRankPanel_JiNiangZongXingShu.panelId = PANEL_ID.RankPanel_JiNiangZongXingShu;
                mRankPanel_JiNiangZongXingShu.mResPath = UI.RankPanel_JiNiangZongXingShu;
                mRankPanel_JiNiangZongXingShu.mResident = false;
                mRankPanel_JiNiangZongXingShu.mRoot = null;
                mRankPanel_JiNiangZongXingShu.sceneId = this.sceneId;
                mRankPanel_JiNiangZongXingShu.sceneObj = this;
                panels.Add(PANEL_ID.RankPanel_JiNiangZongXingShu, mRankPanel_JiNiangZongXingShu);

                //-------------公会等级
                RankPanel_GuildLevel mRankPanel_GuildLevel = new RankPanel_GuildLevel();
                // Guild level rank tab.
                mRankPanel_GuildLevel.panelId = PANEL_ID.RankPanel_GuildLevel;
                mRankPanel_GuildLevel.mResPath = UI.RankPanel_GuildLevel;
                mRankPanel_GuildLevel.mResident = false;
                mRankPanel_GuildLevel.mRoot = null;
                mRankPanel_GuildLevel.sceneId = this.sceneId;
                mRankPanel_GuildLevel.sceneObj = this;
                panels.Add(PANEL_ID.RankPanel_GuildLevel, mRankPanel_GuildLevel);

                //------------工会货币
                RankPanel_GetCrystal mRankPanel_GetCrystal = new RankPanel_GetCrystal();
                // The type is RankPanel_GetCrystal, but the id and path are
                // RankPanel_GuildCrystal.
                mRankPanel_GetCrystal.panelId = PANEL_ID.RankPanel_GuildCrystal;
                mRankPanel_GetCrystal.mResPath = UI.RankPanel_GuildCrystal;
                mRankPanel_GetCrystal.mResident = false;
                mRankPanel_GetCrystal.mRoot = null;
                mRankPanel_GetCrystal.sceneId = this.sceneId;
                mRankPanel_GetCrystal.sceneObj = this;
                panels.Add(PANEL_ID.RankPanel_GuildCrystal, mRankPanel_GetCrystal);

                {
                    // The braces let mPanel be declared again here even though the enclosing block
                    // already has many locals, as long as none of them is named mPanel.
                    RankTipPanel mPanel = new RankTipPanel();
                    mPanel.panelId = PANEL_ID.RankTipPanel;
                    mPanel.mResPath = UI.RankTipPanel;
                    mPanel.mResident = false;
                    mPanel.mRoot = null;
                    mPanel.sceneId = this.sceneId;
                    mPanel.sceneObj = this;
                    panels.Add(PANEL_ID.RankTipPanel, mPanel);
                }




                {
                    // A second block-scoped mPanel, this time an ArenaTipPanel. It is unrelated to
                    // the arena rule and tip units registered earlier.
                    ArenaTipPanel mPanel = new ArenaTipPanel();
                    mPanel.panelId = PANEL_ID.ArenaTipPanel;
                    mPanel.mResPath = UI.ArenaTipPanel;
                    mPanel.mResident = false;
                    mPanel.mRoot = null;
                    mPanel.sceneId = this.sceneId;
                    mPanel.sceneObj = this;
                    panels.Add(PANEL_ID.ArenaTipPanel, mPanel);
                }

                //公会面板
                GuildPanel mGuildPanel = new GuildPanel();
                // The guild root unit. All the guild sub-units below are separate ids in the same
                // panels collection.
                mGuildPanel.panelId = PANEL_ID.GuildPanel;
                mGuildPanel.mResPath = UI.GuildPanel;
                mGuildPanel.mResident = false;
                mGuildPanel.mRoot = null;
                mGuildPanel.sceneId = this.sceneId;
                mGuildPanel.sceneObj = this;
                panels.Add(PANEL_ID.GuildPanel, mGuildPanel);

                //玩家无公会面板
                GuildListPanel mGuildListPanel = new GuildListPanel();
                // The type is GuildListPanel, but the id and path are Guild_noJoin_Panel.
                mGuildListPanel.panelId = PANEL_ID.Guild_noJoin_Panel;
                mGuildListPanel.mResPath = UI.Guild_noJoin_Panel;
                mGuildListPanel.mResident = false;
                mGuildListPanel.mRoot = null;
                mGuildListPanel.sceneId = this.sceneId;
                mGuildListPanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_noJoin_Panel, mGuildListPanel);

                //公会列表面板
                GuildListPanelForHadGuild mGuildListPanelForHadGuild = new GuildListPanelForHadGuild();
                // The type GuildListPanelForHadGuild is keyed by Guild_Join_Panel. The join and
                // no-join screens use two different types.
                mGuildListPanelForHadGuild.panelId = PANEL_ID.Guild_Join_Panel;
                mGuildListPanelForHadGuild.mResPath = UI.Guild_Join_Panel;
                mGuildListPanelForHadGuild.mResident = false;
                mGuildListPanelForHadGuild.mRoot = null;
                mGuildListPanelForHadGuild.sceneId = this.sceneId;
                mGuildListPanelForHadGuild.sceneObj = this;
                panels.Add(PANEL_ID.Guild_Join_Panel, mGuildListPanelForHadGuild);

                //公会自己的公会面板
                GuildMinePanel mGuildMinePanel = new GuildMinePanel();
                // Own-guild unit, keyed by Guild_mine_Panel.
                mGuildMinePanel.panelId = PANEL_ID.Guild_mine_Panel;
                mGuildMinePanel.mResPath = UI.Guild_mine_Panel;
                mGuildMinePanel.mResident = false;
                mGuildMinePanel.mRoot = null;
                mGuildMinePanel.sceneId = this.sceneId;
                mGuildMinePanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_mine_Panel, mGuildMinePanel);

                //公会活动面板
                GuildActivityPanel mGuildActivityPanel = new GuildActivityPanel();
                // Guild activity unit.
                mGuildActivityPanel.panelId = PANEL_ID.Guild_Activity_Panel;
                mGuildActivityPanel.mResPath = UI.Guild_Activity_Panel;
                mGuildActivityPanel.mResident = false;
                mGuildActivityPanel.mRoot = null;
                mGuildActivityPanel.sceneId = this.sceneId;
                mGuildActivityPanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_Activity_Panel, mGuildActivityPanel);

                //公会聊天面板
                GuildMessagePanel mGuildMessagePanel = new GuildMessagePanel();
                // The guild chat unit uses type GuildMessagePanel. It is separate from the chat
                // unit registered at the start of Init.
                mGuildMessagePanel.panelId = PANEL_ID.Guild_Message_Panel;
                mGuildMessagePanel.mResPath = UI.Guild_Message_Panel;
                mGuildMessagePanel.mResident = false;
                mGuildMessagePanel.mRoot = null;
                mGuildMessagePanel.sceneId = this.sceneId;
                mGuildMessagePanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_Message_Panel, mGuildMessagePanel);

                //公会战设防Panel
                GuildResDefPanel guildResDefPanel = new GuildResDefPanel();
                // The local is lower-case guildResDefPanel, and the id is Guild_Res_Def_Panel.
                guildResDefPanel.panelId = PANEL_ID.Guild_Res_Def_Panel;
                guildResDefPanel.mResPath = UI.Guild_Res_Def_Panel;
                guildResDefPanel.mResident = false;
                guildResDefPanel.mRoot = null;
                guildResDefPanel.sceneId = this.sceneId;
                guildResDefPanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_Res_Def_Panel, guildResDefPanel);

                // 创建公会界面
                CreateGuildPanel createGuildPanel = new CreateGuildPanel();
                // Create-guild unit, keyed by Guild_Create_Panel.
                createGuildPanel.panelId = PANEL_ID.Guild_Create_Panel;
                createGuildPanel.mResPath = UI.Guild_Create_Panel;
                createGuildPanel.mResident = false;
                createGuildPanel.mRoot = null;
                createGuildPanel.sceneId = this.sceneId;
                createGuildPanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_Create_Panel, createGuildPanel);

                //会长管理界面
                GuildGuanliPanel mGuildGuanliPanel = new GuildGuanliPanel();
                // Leader management unit, keyed by Guild_guanli_Panel.
                mGuildGuanliPanel.panelId = PANEL_ID.Guild_guanli_Panel;
                mGuildGuanliPanel.mResPath = UI.Guild_guanli_Panel;
                mGuildGuanliPanel.mResident = false;
                mGuildGuanliPanel.mRoot = null;
                mGuildGuanliPanel.sceneId = this.sceneId;
                mGuildGuanliPanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_guanli_Panel, mGuildGuanliPanel);

                //公会成员管理
                GuildMemberPanel mGuildMemberPanel = new GuildMemberPanel();
                // Member list unit. The member info and member action units that follow are
                // separate ids.
                mGuildMemberPanel.panelId = PANEL_ID.Guild_Member_Panel;
                mGuildMemberPanel.mResPath = UI.Guild_Member_Panel;
                mGuildMemberPanel.mResident = false;
                mGuildMemberPanel.mRoot = null;
                mGuildMemberPanel.sceneId = this.sceneId;
                mGuildMemberPanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_Member_Panel, mGuildMemberPanel);

                //公会成员信息
                GuildMemberInfoPanel mGuildMemberInfoPanel = new GuildMemberInfoPanel();
                // Member info unit with a dedicated type.
                mGuildMemberInfoPanel.panelId = PANEL_ID.Guild_Member_Info_Panel;
                mGuildMemberInfoPanel.mResPath = UI.Guild_Member_Info_Panel;
                mGuildMemberInfoPanel.mResident = false;
                mGuildMemberInfoPanel.mRoot = null;
                mGuildMemberInfoPanel.sceneId = this.sceneId;
                mGuildMemberInfoPanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_Member_Info_Panel, mGuildMemberInfoPanel);

                //成员操作面板
                PanelUnit mGuildMemberOperatePanelInfo = new PanelUnit();
                {
                    // The member action unit is a plain PanelUnit configured inside a bare nested
                    // block and added after it, like the arena rule unit.
                    mGuildMemberOperatePanelInfo.panelId = PANEL_ID.Guild_Member_Operate_panel;
                    mGuildMemberOperatePanelInfo.mResPath = UI.Guild_Member_Operate_panel;
                    mGuildMemberOperatePanelInfo.mResident = false;
                    mGuildMemberOperatePanelInfo.mRoot = null;
                    mGuildMemberOperatePanelInfo.sceneId = this.sceneId;
                    mGuildMemberOperatePanelInfo.sceneObj = this;
                }
                panels.Add(PANEL_ID.Guild_Member_Operate_panel, mGuildMemberOperatePanelInfo);

                //公会捐赠面板
                GuildDonatePanel mGuildDonatePanel = new GuildDonatePanel();
                // Donation unit with a dedicated type.
                mGuildDonatePanel.panelId = PANEL_ID.Guild_Donate_Panel;
                mGuildDonatePanel.mResPath = UI.Guild_Donate_Panel;
                mGuildDonatePanel.mResident = false;
                mGuildDonatePanel.mRoot = null;
                mGuildDonatePanel.sceneId = this.sceneId;
                mGuildDonatePanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_Donate_Panel, mGuildDonatePanel);

                //公会随机公会列表面板
                GuildRandomListPanel mGuildRandomListPanel = new GuildRandomListPanel();
                // Random guild list unit.
                mGuildRandomListPanel.panelId = PANEL_ID.Guild_RandomList_Panel;
                mGuildRandomListPanel.mResPath = UI.Guild_RandomList_Panel;
                mGuildRandomListPanel.mResident = false;
                mGuildRandomListPanel.mRoot = null;
                mGuildRandomListPanel.sceneId = this.sceneId;
                mGuildRandomListPanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_RandomList_Panel, mGuildRandomListPanel);


                InviteJoinGuildPanel mInviteJoinGuildPanel = new InviteJoinGuildPanel();
                // The type InviteJoinGuildPanel is keyed by Guild_Invite_Panel.
                mInviteJoinGuildPanel.panelId = PANEL_ID.Guild_Invite_Panel;
                mInviteJoinGuildPanel.mResPath = UI.Guild_Invite_Panel;
                mInviteJoinGuildPanel.mResident = false;
                mInviteJoinGuildPanel.mRoot = null;
                mInviteJoinGuildPanel.sceneId = this.sceneId;
                mInviteJoinGuildPanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_Invite_Panel, mInviteJoinGuildPanel);

                //公会搜索结果面板
                GuildSearchResultPanel mGuildSearchResultPanel = new GuildSearchResultPanel();
                // Guild search results unit.
                mGuildSearchResultPanel.panelId = PANEL_ID.Guild_Search_Result_Panel;
                mGuildSearchResultPanel.mResPath = UI.Guild_Search_Result_Panel;
                mGuildSearchResultPanel.mResident = false;
                mGuildSearchResultPanel.mRoot = null;
                mGuildSearchResultPanel.sceneId = this.sceneId;
                mGuildSearchResultPanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_Search_Result_Panel, mGuildSearchResultPanel);

                //-------公会徽章
                GuildEmblemPanel mGuildEmblemPanel = new GuildEmblemPanel();
                // Guild emblem unit.
                mGuildEmblemPanel.panelId = PANEL_ID.Guild_Emblem_Panel;
                mGuildEmblemPanel.mResPath = UI.Guild_Emblem_Panel;
                mGuildEmblemPanel.mResident = false;
                mGuildEmblemPanel.mRoot = null;
                mGuildEmblemPanel.sceneId = this.sceneId;
                mGuildEmblemPanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_Emblem_Panel, mGuildEmblemPanel);

                //------------公会设防--阵容选择
                GuildResDefChooseHero mGuildResDefChooseHero = new GuildResDefChooseHero();
                // This defence lineup unit reuses the hero unit's resource UI.MainScene_SoulPanel
                // rather than a guild-specific path. Changing that resource affects both ids.
                mGuildResDefChooseHero.panelId = PANEL_ID.Guild_ResDef_Choose_Hero_Panel;
                mGuildResDefChooseHero.mResPath = UI.MainScene_SoulPanel;
                mGuildResDefChooseHero.mResident = false;
                mGuildResDefChooseHero.mRoot = null;
                mGuildResDefChooseHero.sceneId = this.sceneId;
                mGuildResDefChooseHero.sceneObj = this;
                panels.Add(PANEL_ID.Guild_ResDef_Choose_Hero_Panel, mGuildResDefChooseHero);

                //--------公会战面板--
                GuildResWarPanel mGuildResWarPanel = new GuildResWarPanel();
                // Guild resource war unit.
                mGuildResWarPanel.panelId = PANEL_ID.Guild_Res_War_Panel;
                mGuildResWarPanel.mResPath = UI.Guild_Res_War_Panel;
                mGuildResWarPanel.mResident = false;
                mGuildResWarPanel.mRoot = null;
                mGuildResWarPanel.sceneId = this.sceneId;
                mGuildResWarPanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_Res_War_Panel, mGuildResWarPanel);

                //--------公会战信息面板--
                GuildResWarInfoPanel mGuildResWarInfoPanel = new GuildResWarInfoPanel();
                // Guild war info unit, separate from the war unit itself.
                mGuildResWarInfoPanel.panelId = PANEL_ID.Guild_Res_War_Info_Panel;
                mGuildResWarInfoPanel.mResPath = UI.Guild_Res_War_Info_Panel;
                mGuildResWarInfoPanel.mResident = false;
                mGuildResWarInfoPanel.mRoot = null;
                mGuildResWarInfoPanel.sceneId = this.sceneId;
                mGuildResWarInfoPanel.sceneObj = this;
                panels.Add(PANEL_ID.Guild_Res_War_Info_Panel, mGuildResWarInfoPanel);

                //------------公会攻击--阵容选择
                PanelUnit mGuildResWarChooseHeroPanel = new PanelUnit();
                {
                    // The attack lineup unit is a plain PanelUnit with its own path, unlike the
                    // defence lineup unit, which uses a dedicated type and the hero path.
                    mGuildResWarChooseHeroPanel.panelId = PANEL_ID.Guild_Res_War_Choose_Hero_Panel;
                    mGuildResWarChooseHeroPanel.mResPath = UI.Guild_Res_War_Choose_Hero_Panel;
                    mGuildResWarChooseHeroPanel.mResident = false;
                    mGuildResWarChooseHeroPanel.mRoot = null;
                    mGuildResWarChooseHeroPanel.sceneId = this.sceneId;
                    mGuildResWarChooseHeroPanel.sceneObj = this;
                }
                panels.Add(PANEL_ID.Guild_Res_War_Choose_Hero_Panel, mGuildResWarChooseHeroPanel);
            }

            {
                //军团的主界面
                PanelUnit mMilitaryMainPanel = new PanelUnit();
                // Every unit in the military block is a plain PanelUnit, and they share one scope
                // with distinct locals.
                mMilitaryMainPanel.panelId = PANEL_ID.MilitaryMainPanel;
                mMilitaryMainPanel.mResPath = UI.MilitaryMainPanel;
                mMilitaryMainPanel.mResident = false;
                mMilitaryMainPanel.mRoot = null;
                mMilitaryMainPanel.sceneId = this.sceneId;
                mMilitaryMainPanel.sceneObj = this;
                panels.Add(PANEL_ID.MilitaryMainPanel, mMilitaryMainPanel);

                //军团的规则界面
                PanelUnit mMilitaryRegulationPanel = new PanelUnit();
                // Military rules unit.
                mMilitaryRegulationPanel.panelId = PANEL_ID.MilitaryRegulationPanel;
                mMilitaryRegulationPanel.mResPath = UI.MilitaryRegulationPanel;
                mMilitaryRegulationPanel.mResident = false;
                mMilitaryRegulationPanel.mRoot = null;
                mMilitaryRegulationPanel.sceneId = this.sceneId;
                mMilitaryRegulationPanel.sceneObj = this;
                panels.Add(PANEL_ID.MilitaryRegulationPanel, mMilitaryRegulationPanel);

                //军团PK,阵容选择面板
                PanelUnit mMilitarySelectPkHero = new PanelUnit();
                // The local is mMilitarySelectPkHero, and the id ends in Panel.
                mMilitarySelectPkHero.panelId = PANEL_ID.MilitarySelectPkHeroPanel;
                mMilitarySelectPkHero.mResPath = UI.MilitarySelectPkHeroPanel;
                mMilitarySelectPkHero.mResident = false;
                mMilitarySelectPkHero.mRoot = null;
                mMilitarySelectPkHero.sceneId = this.sceneId;
                mMilitarySelectPkHero.sceneObj = this;
                panels.Add(PANEL_ID.MilitarySelectPkHeroPanel, mMilitarySelectPkHero);

                //军团PK,奖励和小助手tips
                PanelUnit mMilitaryTipsPanel = new PanelUnit();
                // Military tips unit.
                mMilitaryTipsPanel.panelId = PANEL_ID.MilitaryTipsPanel;
                mMilitaryTipsPanel.mResPath = UI.MilitaryTipsPanel;
                mMilitaryTipsPanel.mResident = false;
                mMilitaryTipsPanel.mRoot = null;
                mMilitaryTipsPanel.sceneId = this.sceneId;
                mMilitaryTipsPanel.sceneObj = this;
                panels.Add(PANEL_ID.MilitaryTipsPanel, mMilitaryTipsPanel);

                //军团PK,排名 和规则切换的界面
                PanelUnit mMilitaryRankPanel = new PanelUnit();
                // Military rank unit, the last of the military group.
                mMilitaryRankPanel.panelId = PANEL_ID.MilitaryRankPanel;
                mMilitaryRankPanel.mResPath = UI.MilitaryRankPanel;
                mMilitaryRankPanel.mResident = false;
                mMilitaryRankPanel.mRoot = null;
                mMilitaryRankPanel.sceneId = this.sceneId;
                mMilitaryRankPanel.sceneObj = this;
                panels.Add(PANEL_ID.MilitaryRankPanel, mMilitaryRankPanel);
            }

            //跳过,购买指引的界面
            {

                // The skip-guide unit is a plain PanelUnit in its own block.
                PanelUnit mSkipGuidePanel = new PanelUnit();
                mSkipGuidePanel.panelId = PANEL_ID.SkipGuidePanel;
                mSkipGuidePanel.mResPath = UI.SkipGuidePanel;
                mSkipGuidePanel.mResident = false;
                mSkipGuidePanel.mRoot = null;
                mSkipGuidePanel.sceneId = this.sceneId;
                mSkipGuidePanel.sceneObj = this;
                panels.Add(PANEL_ID.SkipGuidePanel, mSkipGuidePanel);
            }
            {
                // FightDoorPanel is the last unit registered in Init. After this block the method
                // returns with all the panels added.
                FightDoorPanel mFightDoorPanel = new FightDoorPanel();
                mFightDoorPanel.panelId = PANEL_ID.FightDoorPanel;
                mFightDoorPanel.mResPath = UI.FightDoorPanel;
                mFightDoorPanel.mResident = false;
                mFightDoorPanel.mRoot = null;
                mFightDoorPanel.sceneId = this.sceneId;
                mFightDoorPanel.sceneObj = this;
                panels.Add(PANEL_ID.FightDoorPanel, mFightDoorPanel);
            }



        }
    }
}
