/*
 * Runs the refactor screen for the soul held by HeroDetailModel. It reads that soul's cached state
 * and picks the attribute config for its next refactor level. From these it shows stars, stat
 * ranges, pending bonuses, applied totals, costs and the remaining count. Buttons send three
 * requests after local checks on level, count and currency: prepare, apply one bonus or a random
 * one, and reset. Server responses arrive through GameMain's event dispatcher, which is subscribed
 * in OnEnable and unsubscribed in OnDisable. Each handled response reruns InitData and then
 * InitView, so the screen is rebuilt from the refreshed cached soul.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using ProtoBuf;
using System.IO;

public class HeroRefactorView : MonoBehaviour
{
    /// <summary>
    /// Fetched from the facade's model map on every access, so it reflects whatever model is
    /// registered under "HeroDetailModel" at that moment.
    /// </summary>
    private HeroDetailModel heroModel
    {
        get { return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel; }
    }
    /// <summary>
    /// Config for the refactor level being worked on, chosen in InitData; it supplies the stat
    /// ranges, the gold cost and the diamond value in the tip.
    /// </summary>
    private Cfg_Refactoring_Attribute cfgRefactoringAttribute;
    /// <summary>
    /// Refactors still allowed; 0 greys the refactor button and makes its click stop before any
    /// request.
    /// </summary>
    private uint soulRefactorSurplusNum;
    /// <summary>
    /// Replaced on every InitData, so each refresh picks up whatever the data pool now holds for
    /// this soul.
    /// </summary>
    private CacheSoul cacheSoul;

    /// <summary>
    /// These four are copied from the cached soul's prepared values; all four at zero means nothing
    /// is pending, which IsClickRefactorBtn tests.
    /// </summary>
    private int leftAddNum = 0;//生命的加成数值
    private int attackAddNum = 0;//攻击的加成数值
    private int defenseAddNum = 0;//防御的加成数值
    private int lightResistanceAddNum = 0;//lightResistance的加成数值

    #region UI控件  静态
    //重置按钮
    public GameObject btnResetBtn;
    //洗练按钮
    public GameObject btnRefactoringBtn;
    //随机提升按钮
    public GameObject btnRandomUpBtn;
    //生命提升按钮
    public GameObject btnLifeUpNum;
    //攻击提升按钮
    public GameObject btnActUpNum;
    //防御提升按钮
    public GameObject btnDefUpNum;
    //真防提升按钮
    public GameObject btnLightDefUpNum;
    #endregion

    #region UI控件  数据
    //生命数值
    public UILabel labLeftNum;
    //攻击数值
    public UILabel labAttackNum;
    //防御数值
    public UILabel labDefenseNum;
    //真防数值
    public UILabel labLightResistanceNum;

    //生命提升数值
    public UILabel labLeftAddNum;
    //攻击提升数值
    public UILabel labAttackAddNum;
    //防御提升数值
    public UILabel labDefenseAddNum;
    //真防提升数值
    public UILabel labLightResistanceAddNum;

    //生命范围
    public UILabel labLeftRange;
    //攻击范围
    public UILabel labAttackRange;
    //防御范围
    public UILabel labDefenseRange;
    //真防范围
    public UILabel labLightResistanceRange;

    //洗练价格
    public UILabel labCostGoldNum;
    //提示
    public UILabel labTipsText;
    //碎片价格
    public UILabel labCostSuiPianNum;
    //钻石价格
    public UILabel labCostDiamondNum;
    //洗练次数
    public UILabel labRefactorSurplusNum;

    public UILabel labZhanDouLi;

    #endregion

    /// <summary>
    /// animAttribute is shown while bonuses are pending and animAttributeClose otherwise;
    /// InitAnimator always sets the two arrays to opposite states.
    /// </summary>
    public GameObject[] animAttribute;
    public GameObject[] animAttributeClose;

    #region 魂将碎片
    public GameObject btnSoulDraw;
    #endregion

    #region 洗练星级
    /// <summary>
    /// One star per completed refactor: with refactor_num 2 the first two stars are active and
    /// every other one is hidden.
    /// </summary>
    public GameObject[] stars;
    #endregion

    /// <summary>
    /// Click handlers are attached once here, while server listeners follow each enable and
    /// disable, so reopening the view does not stack click handlers.
    /// </summary>
    void Awake()
    {
        UIEventListener.Get(btnResetBtn).onClick += BtnOnClick;
        UIEventListener.Get(btnRefactoringBtn).onClick += BtnOnClick;
        UIEventListener.Get(btnRandomUpBtn).onClick += BtnOnClick;
        UIEventListener.Get(btnLifeUpNum).onClick += BtnOnClick;
        UIEventListener.Get(btnActUpNum).onClick += BtnOnClick;
        UIEventListener.Get(btnDefUpNum).onClick += BtnOnClick;
        UIEventListener.Get(btnLightDefUpNum).onClick += BtnOnClick;
        UIEventListener.Get(btnSoulDraw).onClick += BtnOnClick;
    }

    void OnEnable()
    {
        OnAddListener();
        InitData();
        InitView();
    }

    void OnDisable()
    {
        OnRemoveListener();
    }

    void OnAddListener()
    {
        GameMain.Instance.evt.AddListener((int)ProtoIndexes.RefactorPreparedResponse, OnResponseRefactorPrepared);
        GameMain.Instance.evt.AddListener((int)ProtoIndexes.RefactorResponse, OnResponseRefactor);
        GameMain.Instance.evt.AddListener((int)ProtoIndexes.RefactorResetResponse, OnResponseRefactorReset);
    }

    /// <summary>
    /// Must remove exactly what OnAddListener added, so a disabled view receives no responses.
    /// </summary>
    void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexes.RefactorPreparedResponse, OnResponseRefactorPrepared);
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexes.RefactorResponse, OnResponseRefactor);
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexes.RefactorResetResponse, OnResponseRefactorReset);
    }

    void InitData()
    {
        // Indexes herosDic by the model soul's id, so the soul must already be cached there or the
        // lookup throws.
        cacheSoul = Singleton<DataPool>.Instance.herosDic[heroModel.soul.id];
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].SetActive(false);
            if (i + 1 <= this.cacheSoul.refactor_num)
            {
                stars[i].SetActive(true);
            }
        }

        // Looks up refactor_num + 1, the next level, unless refactor_num has reached the pool's
        // row count, in which case refactor_num itself is used; e.g. with 5 rows, refactor_num 3
        // looks up 4 and refactor_num 5 looks up 5.
        if (cacheSoul.refactor_num >= StaticDataPool.configRefactoringAttributePool._datapool.Count)
        {
            cfgRefactoringAttribute = StaticDataPool.configRefactoringAttributePool.GetCfgRefactoringAttributeVo(cacheSoul.refactor_num);
        }
        else {
            cfgRefactoringAttribute = StaticDataPool.configRefactoringAttributePool.GetCfgRefactoringAttributeVo(cacheSoul.refactor_num+1);
        }
        // The remaining count is worked out by GameTools from the whole cached soul.
        soulRefactorSurplusNum = GameTools.GetSoulRefactorSurplusNum(cacheSoul);
        leftAddNum = cacheSoul.refactor_hp_prepared;
        attackAddNum = cacheSoul.refactor_atk_prepared;
        defenseAddNum = cacheSoul.refactor_def_prepared;
        lightResistanceAddNum = cacheSoul.refactor_light_resist_prepared;
    }

    #region UI
    /// <summary>
    /// IsClickRefactorBtn, meaning any non-zero pending bonus, decides the tip label, the random
    /// button and both animation sets together.
    /// </summary>
    void InitView()
    {
        InitLabel();
        InitBtn();
        // The soul's battle power is the single argument of message template 503.
        labZhanDouLi.text = GameTools.GetErrCodeText(503, new string[] { Formula.GetSoulBattlePower(cacheSoul.id).ToString() });
        labTipsText.gameObject.SetActive(IsClickRefactorBtn());//显示  

        InitAnimator(IsClickRefactorBtn());
    }


    void InitLabel()
    {
        InitRangeLabel();
        InitAddLabel();
        InitTotalAddLabel();
        // The tip uses template 50514 with the config's diamond value; gold cost comes from the
        // config, while the fragment and diamond costs are client constants 59 and 60.
        labTipsText.text = GameTools.GetErrCodeText(50514, new string[] { cfgRefactoringAttribute.diamond.ToString() });

        labCostGoldNum.text = cfgRefactoringAttribute.gold.ToString();
        labCostSuiPianNum.text = GameTools.GetConstForClientValue(59).ToString();
        labCostDiamondNum.text = GameTools.GetConstForClientValue(60).ToString();
        labRefactorSurplusNum.text = soulRefactorSurplusNum.ToString();
    }

    void InitRangeLabel()
    {
        // Each range label is built from three parts: the config's min, "~" and its max.
        labLeftRange.text = FixTool.GetArrStringToString(new string[] { cfgRefactoringAttribute.health_min.ToString(), "~", cfgRefactoringAttribute.health_max.ToString() });
        labAttackRange.text = FixTool.GetArrStringToString(new string[] { cfgRefactoringAttribute.attack_min.ToString(), "~", cfgRefactoringAttribute.attack_max.ToString() });
        labDefenseRange.text = FixTool.GetArrStringToString(new string[] { cfgRefactoringAttribute.defense_min.ToString(), "~", cfgRefactoringAttribute.defense_max.ToString() });
        labLightResistanceRange.text = FixTool.GetArrStringToString(new string[] { cfgRefactoringAttribute.light_def_min.ToString(), "~", cfgRefactoringAttribute.light_def_max.ToString() });
    }

    void InitAddLabel()
    {
        // SetAttributeAddColor takes max before min; the config values are cast to int first.
        labLeftAddNum.text = SetAttributeAddColor(leftAddNum, (int)cfgRefactoringAttribute.health_max, (int)cfgRefactoringAttribute.health_min);
        labAttackAddNum.text = SetAttributeAddColor(attackAddNum, (int)cfgRefactoringAttribute.attack_max, (int)cfgRefactoringAttribute.attack_min);
        labDefenseAddNum.text = SetAttributeAddColor(defenseAddNum, (int)cfgRefactoringAttribute.defense_max, (int)cfgRefactoringAttribute.defense_min);
        labLightResistanceAddNum.text = SetAttributeAddColor(lightResistanceAddNum, (int)cfgRefactoringAttribute.light_def_max, (int)cfgRefactoringAttribute.light_def_min);
    }

    void InitTotalAddLabel()
    { 
        // Totals arrive as an array ordered life, attack, defence, light resistance (indices 0 to
        // 3); a value above 0 is printed with "f0", so it is rounded to no decimals, anything else
        // as 0, all inside a [00ffff] ... [-] colour tag.
        float[] resultAddNum = Singleton<DataPool>.Instance.getHeroRefactorAttribute(cacheSoul.id,false);
        labLeftNum.text = FixTool.GetArrStringToString(new string[] { FixTool.GetArrStringToString(new string[] { "[00ffff] + ", resultAddNum[0] > 0 ? resultAddNum[0].ToString("f0"): "0", "[-]" }) });
        labAttackNum.text = FixTool.GetArrStringToString(new string[] { FixTool.GetArrStringToString(new string[] { "[00ffff] + ", resultAddNum[1] > 0 ?  resultAddNum[1].ToString("f0") : "0", "[-]" }) });
        labDefenseNum.text = FixTool.GetArrStringToString(new string[] { FixTool.GetArrStringToString(new string[] { "[00ffff] + ", resultAddNum[2] > 0 ?  resultAddNum[2].ToString("f0") : "0", "[-]" }) });
        labLightResistanceNum.text = FixTool.GetArrStringToString(new string[] { FixTool.GetArrStringToString(new string[] { "[00ffff] + ", resultAddNum[3] > 0 ?  resultAddNum[3].ToString("f0") : "0", "[-]" }) });
    }

    /// <summary>
    /// 初始化刷新 按钮
    /// </summary>
    void InitBtn()
    {
        // A count of 0 only greys the button; it stays clickable, and BtnOnClick then shows the
        // reason it cannot proceed.
        if (soulRefactorSurplusNum == 0)
        {
            btnRefactoringBtn.GetComponent<UISprite>().color = Color.gray;
        }
        else
        {
            btnRefactoringBtn.GetComponent<UISprite>().color = Color.white;
        }

        if (IsClickRefactorBtn())
        {
            btnRandomUpBtn.SetActive(true);
        }
        else
        { 
            btnRandomUpBtn.SetActive(false);
        }
    }

    /// <summary>
    /// true shows every animAttribute object and hides every animAttributeClose object; false does
    /// the reverse.
    /// </summary>
    void InitAnimator(bool flag) {
        for (int i = 0; i < animAttribute.Length; i++) animAttribute[i].SetActive(flag);
        for (int i = 0; i < animAttributeClose.Length; i++) animAttributeClose[i].SetActive(!flag);
    }

    bool IsClickRefactorBtn()
    {
        if (leftAddNum == 0 && attackAddNum == 0 && defenseAddNum == 0 && lightResistanceAddNum == 0)
            return false;
        else
            return true;
    }

    /// <summary>
    /// 设置加成数值 颜色
    /// </summary>
    string SetAttributeAddColor(int attributeAddNum,int maxAddNum,int minAddNum)
    {
        string addNum = "";

        // A bonus of 0 or less, or one outside min..max, is shown as a white 0.
        if (attributeAddNum <= 0 || maxAddNum < attributeAddNum || minAddNum > attributeAddNum)
        {
            return "[ffffff]0[-]";
        }

        // num is the integer width of one colour band, the range split into
        // maxColorSoulRefactorAttribute parts; when the range is narrower than that count, num is
        // 0 and the band is scaled directly, and an empty range gets the top band.
        var num = (maxAddNum - minAddNum) / SystemDataContant.maxColorSoulRefactorAttribute;
        int multiple = num == 0 ? (maxAddNum == minAddNum ? SystemDataContant.maxColorSoulRefactorAttribute : (attributeAddNum - minAddNum) * SystemDataContant.maxColorSoulRefactorAttribute / (maxAddNum - minAddNum)) : (attributeAddNum - minAddNum) / num;
        // Bands are made 1-based except the top one; e.g. with the constant at 5, min 10 and max
        // 60: num is 10, a bonus of 10 gives 0 then 1, 35 gives 2 then 3, and 60 gives 5 and stays
        // 5.
        multiple += multiple == SystemDataContant.maxColorSoulRefactorAttribute ? 0 : 1;  
        // The band is cast to QualityType; only WHITE, GREEN, BLUE, VIOLET and GOLD produce text,
        // and any other value returns an empty string.
        switch ((QualityType)multiple)
        {
            //白
            case QualityType.WHITE:
                addNum = FixTool.GetArrStringToString(new string[] { "[ffffff]", attributeAddNum.ToString(), "[-]" });
                break;
            //绿
            case QualityType.GREEN:
                addNum = FixTool.GetArrStringToString(new string[] { "[00C800]", attributeAddNum.ToString(), "[-]" });
                break;
            //蓝
            case QualityType.BLUE:
                addNum = FixTool.GetArrStringToString(new string[] { "[00C8FF]", attributeAddNum.ToString(), "[-]" });
                break;
            //紫
            case QualityType.VIOLET:
                addNum = FixTool.GetArrStringToString(new string[] { "[C800C8]", attributeAddNum.ToString(), "[-]" });
                break;
            //金
            case QualityType.GOLD:
                addNum = FixTool.GetArrStringToString(new string[] { "[FF8000]", attributeAddNum.ToString(), "[-]" });
                break;
        }

        return addNum;
    }
    #endregion

    /// <summary>
    /// Dispatches on the clicked object's name; a name matching no case does nothing.
    /// </summary>
    void BtnOnClick(GameObject go)
    {
        switch (go.name)
        {
            //重置洗练
            case "resetingBtn":
                // Reset is offered only when some applied total is above 0; the confirm text names
                // the diamond cost, client constant 83, which ResetCallBackYes checks again.
                if (IsRefactorBefore())
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(3190, new string[] { GameTools.GetConstForClientValue(83).ToString() }), ResetCallBackYes);
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3189));
                }
                break;
            //洗练
            case "refactoringBtn":
                //等级限制
                if (cacheSoul.level < GameTools.GetConstForClientValue(93))
                {
                    // Souls below the level in client constant 93 cannot refactor; the tip names
                    // that level.
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3110, new string[] { GameTools.GetConstForClientValue(93).ToString() }));
                    break;
                }
                //洗练次数限制
                if (soulRefactorSurplusNum == 0)
                {
                    // With none left, a soul whose refactor_num equals the config row count gets
                    // tip 3118; otherwise template 3110 gets refactor_num × constant 58 + constant
                    // 93, e.g. refactor_num 2 with those constants at 10 and 30 gives 50.
                    if(cacheSoul.refactor_num==StaticDataPool.configRefactoringAttributePool._datapool.Count)
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3118));
                    else
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3110, new string[] { ((cacheSoul.refactor_num) * GameTools.GetConstForClientValue(58) + GameTools.GetConstForClientValue(93)).ToString() }));
                    break;
                }
                //钻石数量限制
                if (Singleton<DataPool>.Instance.roleInfo.diamond < GameTools.GetConstForClientValue(60))
                {
                    // Too few diamonds for constant 60 opens a confirm panel whose accept action
                    // is GameTools.buyDiamond, and no request is sent.
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(10), GameTools.buyDiamond);
                    break;
                }

                // The prepare request goes out only after the level, count and diamond checks all
                // pass.
                SendRefactorPrepared();
                break;
            //随机提升
            case "randomUpBtn":
                //金币数量限制
                if (Singleton<DataPool>.Instance.roleInfo.gold < (int)cfgRefactoringAttribute.gold)
                {
                    // Random apply needs the config's gold cost; the four single-attribute buttons
                    // send their request with no local check.
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(15), GameTools.BuyGold);
                    break;
                }

                SendRefactor(SoulRefactorAttributeType.Refactor_Random);
                break;
            //生命提升
            case "lifeUpNum":
                SendRefactor(SoulRefactorAttributeType.Refactor_Left);
                break;
            //攻击提升
            case "atcUpNum":
                SendRefactor(SoulRefactorAttributeType.Refactor_Attack);
                break;
            //防御提升
            case "defUpNum":
                SendRefactor(SoulRefactorAttributeType.Refactor_Defense);
                break;
            //真防提升
            case "lightDefUpNum":
                SendRefactor(SoulRefactorAttributeType.Refactor_Light_Resistance);
                break;
            case "piecesIcon":
                ShowSoulDrawTips();
                break;
        }
    }

    void ShowSoulDrawTips() { 
        // The tip describes the item whose id is client constant 67; owner, source, name and the
        // last argument are passed as empty strings and temp as null.
        int itemId = GameTools.GetConstForClientValue(67);
        ConfigItemVo itemVo = Singleton<DataPool>.Instance.getItemVo(itemId);

        string itemInfo = itemVo.name;
        string ower = "";
        string wayGet = "";
        string name = "";
        string tips = itemVo.desc;
        string temp = null;
        int quality = itemVo.quality;
        Singleton<SceneMgr>.Instance.CreateItemTipPanel(itemInfo, name, tips, temp, itemId, quality,TipsType.item, ower, wayGet, "");
    }

    #region 提升
    void SendRefactor(SoulRefactorAttributeType soulRefactorType)
    {
        // soulDbId is the cached soul's id, and type is the enum value of the chosen attribute or
        // of Random.
        RefactorPacket refactor = new RefactorPacket();
        refactor.data.soulDbId = cacheSoul.id;
        refactor.data.type = (int)soulRefactorType;
        GameMain.Instance.Send(refactor);
    }

    void OnResponseRefactor(object param)
    {
        // The event payload is the raw protobuf bytes of a RefactorResponse.
        byte[] packetByte = (byte[])param;
        Stream ms = new MemoryStream(packetByte);
        RefactorResponse refactorResponse = Serializer.Deserialize<RefactorResponse>(ms);

        // The tip runs before InitData, so it shows the pending values held before this response
        // refreshes them.
        ShowTipsByRefactorFinish(refactorResponse.type);

        InitData();
        InitView();
    }


    void ShowTipsByRefactorFinish(int refactorType)
    {
        switch ((SoulRefactorAttributeType)refactorType)
        {
            // Random apply shows no tip.
            case SoulRefactorAttributeType.Refactor_Random:
                break;
            case SoulRefactorAttributeType.Refactor_Left:
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3111, new string[] { leftAddNum.ToString() }));
                break;
            case SoulRefactorAttributeType.Refactor_Attack:
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3112, new string[] { attackAddNum.ToString() }));
                break;
            case SoulRefactorAttributeType.Refactor_Defense:
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3113, new string[] { defenseAddNum.ToString() }));
                break;
            case SoulRefactorAttributeType.Refactor_Light_Resistance:
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3114, new string[] { lightResistanceAddNum.ToString() }));
                break;
        }
    }

    #endregion

    #region 洗练
    void SendRefactorPrepared()
    {
        // Only the soul id is sent; the prepared values are read from the cached soul by the
        // InitData that follows the response.
        RefactorPreparedPacket refactorPrepared = new RefactorPreparedPacket();
        refactorPrepared.data.soulDbId = cacheSoul.id;
        GameMain.Instance.Send(refactorPrepared);
    }

    void OnResponseRefactorPrepared(object param)
    {
        // The payload is not read; all animated objects are switched off first, and InitView turns
        // them back on only if the refreshed soul has pending bonuses.
        InitAnimator(false);
        InitData();
        InitView();
    }
    #endregion

    #region 重置洗练
    bool IsRefactorBefore()
    {
        // Uses the same applied totals and index order as InitTotalAddLabel; any one above 0
        // counts as refactored before.
        float[] resultAddNum = Singleton<DataPool>.Instance.getHeroRefactorAttribute(cacheSoul.id, false);
        return resultAddNum[0] > 0 || resultAddNum[1] > 0 || resultAddNum[2] > 0 || resultAddNum[3] > 0;
    }


    private void ResetCallBackYes(object obj)
    {
        // Diamonds are checked against constant 83 again when the player confirms; if they fall
        // short, a buy-diamond prompt replaces the request.
        if (Singleton<DataPool>.Instance.roleInfo.diamond < GameTools.GetConstForClientValue(83))
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);
            return;
        }
        else
            SendRefactorReset();
    }

    private void SendRefactorReset()
    {
        RefactorResetPacket refactorReset = new RefactorResetPacket();
        refactorReset.data.soulDbId = cacheSoul.id;
        GameMain.Instance.Send(refactorReset);
    }

    private void OnResponseRefactorReset(object param)
    {
        byte[] packetBytes = (byte[])param;
        MemoryStream ms = new MemoryStream(packetBytes);
        RefactorResetResponse restResponse = Serializer.Deserialize<RefactorResetResponse>(ms);
        // Only SOUL_SUCCESS shows tip 3191 and refreshes; any other result leaves the screen
        // unchanged with no message.
        if (restResponse.result == SoulResult.SOUL_SUCCESS)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3191));
            InitData();
            InitView();
        }
    }
    #endregion
}
