/*
 * Runs the carnival final-reward screen. OnEnable hides the listed objects, and Start loads the
 * config and requests state from the server. OnResponseCarnivalFinal stores the score and
 * claimed-bit mask; initView then draws the total progress, sets the countdown by the role's open
 * day, and rebuilds the reward rows before showing everything again. Rows are ordered claimable
 * first, then not reachable, then claimed. The mark and close objects both close the panel.
 */
using UnityEngine;
using System.Collections;

public class ActCarnivalFinalRewardPanel : MonoBehaviour
{


    public GameObject[] hideGo;
    public GameObject mark;
    public GameObject close;
    public UILabel labScoreAll;
    public TimeWarch time;//倒计时
    public UILabel timeDesc;
    public UIGrid grid;
    public UI2DSprite sliderAll;//总进度
    public UILabel labDay;//开启前剩余天数
    public UILabel labDayDesc;

    private ArrayList arrNoTouch = new ArrayList();
    private ArrayList arr = new ArrayList();
    private ArrayList arrFinish = new ArrayList();




    private Config_carnival_final config_carnival_final;
    public ActCarnivalFinalRewardItem currActCarnivalFinalRewardItem;


    void Awake()
    {
        UIEventListener.Get(mark).onClick += markClick;
        UIEventListener.Get(close).onClick += markClick;

    }
    /// <summary>
    /// 临时隐藏所有ui，在第一个服务器消息回来后，统一显示。
    /// </summary>
    private void OnEnable()
    {
        ShowOrHideGo(false);
    }
    void Start()
    {
        config_carnival_final = StaticDataPool.config_carnival_final;
        Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Final_packet();
    }

    private void ShowOrHideGo(bool flag)
    {
        for (int i = 0; i < hideGo.Length; i++)
        {
            hideGo[i].SetActive(flag);
        }
    }

    private int currTotalScore;
    /// <summary>
    /// Bit n set means the entry with id n has been claimed; for example, 4 (binary 100) marks id
    /// 2.
    /// </summary>
    private int hasReward;
    /// <param name="res">服务器消息CarnivalFinalResponse</param>
    public void OnResponseCarnivalFinal(com.torlebex.xxjn.proto.CarnivalFinalResponse res)
    {
        currTotalScore = res.score;
        hasReward = res.has_reward;
        initView();
    }
    private void addItem()
    {
        // Each response rebuilds all three lists, so they are cleared first to avoid duplicate
        // rows.
        arr.Clear();
        arrNoTouch.Clear();
        arrFinish.Clear();
        for (int i = 0; i < config_carnival_final._datapool.Count; i++)
        {
            Cfg_carnival_final cfg = config_carnival_final.GetStaticDataVoById(i + 1);
            // Before open day 5 every entry is shown as not reachable, whatever the score or mask.
            if (getOpenDay() < 5)
            {
                addArrayListContent(arrNoTouch, cfg, ActCarnivalFinalRewardItemInfo.BtnState.BtnNoTouch);
            }
            else
            {
                // C# masks an int shift count to its low five bits, so this test only tells apart
                // ids 0 to 31.
                bool isNoTouch = ((hasReward & (1 << cfg.id)) == 0);

                if (isNoTouch)
                {
                    if (currTotalScore < cfg.score)
                        addArrayListContent(arrNoTouch, cfg, ActCarnivalFinalRewardItemInfo.BtnState.BtnNoTouch);
                    else
                        addArrayListContent(arr, cfg, ActCarnivalFinalRewardItemInfo.BtnState.BtnGet);
                }
                else
                    addArrayListContent(arrFinish, cfg, ActCarnivalFinalRewardItemInfo.BtnState.BtnFinish);
            }
        }
        addArrayList();
        string path = UI.DragItem.carnivalFinalRewardItem;
        // The coroutine runs on GameMain rather than this panel, so deactivating the panel does
        // not stop it.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, arr, path));
    }

    private void addArrayListContent(ArrayList array, Cfg_carnival_final cfgCarnivalFinalTemp, ActCarnivalFinalRewardItemInfo.BtnState btnStateTemp)
    {
        array.Add(new ActCarnivalFinalRewardItemInfo()
        {
            parent = this,
            cfg_carnival_final = cfgCarnivalFinalTemp,
            btnState = btnStateTemp,
            currScore = currTotalScore
        });
    }
    private void addArrayList()
    {
        for (int i = 0; i < arrNoTouch.Count; i++)
        {
            // Appends not-reachable rows and then claimed rows after the claimable ones already in
            // arr.
            arr.Add(arrNoTouch[i]);
        }
        for (int i = 0; i < arrFinish.Count; i++)
        {
            arr.Add(arrFinish[i]);
        }
    }
    private void initView()
    {
        // The maximum is taken from the entry whose id equals the count; a score of 300 against a
        // last target of 1200 gives a fill of 0.25.
        int index = config_carnival_final._datapool.Count;            //取出最后一个可领取的分数
        Cfg_carnival_final cfgMax = config_carnival_final.GetStaticDataVoById(index);
        labScoreAll.text = FixTool.GetArrStringToString(currTotalScore.ToString(), "/", cfgMax.score.ToString());
        sliderAll.fillAmount = (float)currTotalScore / (float)cfgMax.score;

        initTime();
        addItem();

        ShowOrHideGo(true);
    }
    public void initTime()
    {

        if (getOpenDay() < 4)
        {
            // Shows the days left until day 5; on day 2 it shows 3.
            labDay.text = (5 - getOpenDay()).ToString();
            time.gameObject.SetActive(false);
        }
        else if (getOpenDay() >= 4 && getOpenDay() < 5)
        {
            // On day 4 only, a countdown runs to the next midnight, after which TimeEnd hides the
            // timer and its text.
            time.gameObject.SetActive(true);
            setStartTimeWarth();
            labDay.gameObject.SetActive(false);
            labDayDesc.gameObject.SetActive(false);
        }
        else if (getOpenDay() >= 5)
        {
            time.gameObject.SetActive(false);
            timeDesc.gameObject.SetActive(false);
            labDay.gameObject.SetActive(false);
            labDayDesc.gameObject.SetActive(false);
            TimeEnd();
        }
    }

    public int getOpenDay()
    {
        int lCreateRoleTime = Singleton<DataPool>.Instance.roleCreateTime;
        System.DateTime cCreateRole = GameTools.GetDateTimeFromNeedServerTime(lCreateRoleTime); //创角时间
        System.DateTime cCreateRoleStart = new System.DateTime(cCreateRole.Year, cCreateRole.Month, cCreateRole.Day);         //创角当天0点
        System.DateTime cNow = GameTools.GetDateTimeFromServerTime();             //服务器当前时间

        // Counts from midnight of the creation day, so the value rises at each midnight. For a
        // role created at 22:00, at 01:00 the next day 90000 seconds have passed, which truncates
        // to 1 day, giving day 2.
        int day = (int)(cNow - cCreateRoleStart).TotalSeconds;        // 相差时间秒
        day = (day / (60 * 60 * 24)) + 1;
        return day;
    }
    public void setStartTimeWarth()
    {
        int lCreateRoleTime = Singleton<DataPool>.Instance.roleCreateTime;                                                                //创角时间
        System.DateTime cCreateRole = GameTools.GetDateTimeFromNeedServerTime(lCreateRoleTime);
        // Shifts the creation timestamp back to its midnight and forward by the open-day count,
        // giving the midnight that ends the current day; on day 4 that is creation-day midnight
        // plus four days.
        int dayHourTypeSeconds = lCreateRoleTime + getOpenDay() * 24 * 60 * 60 - cCreateRole.Hour * 60 * 60 - cCreateRole.Minute * 60 - cCreateRole.Second;
        int endTimeSeconds = (int)(GameTools.GetDateTimeFromNeedServerTime(dayHourTypeSeconds) - GameTools.GetDateTimeFromServerTime()).TotalSeconds + 1;//当前时间到下一天0时0分0秒的总秒数
        time.SetIntervalTime(endTimeSeconds,TimeEnd);
    }
    private void TimeEnd()
    {
        time.gameObject.SetActive(false);
        timeDesc.gameObject.SetActive(false);
    }
    private void markClick(GameObject go)
    {
        GameTools.ClosePanelID(PANEL_ID.CarnivalAct_finalreward);
    }
}
