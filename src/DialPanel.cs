/*
 * Runs a prize dial. Start hides both side panels and requests dial data, and GetUpdateInfo shows
 * the counters, fills the cells and reveals the panels. Pressing and releasing the lever turns the
 * drag into a power value and sends the spin request when spins remain. GetReward then builds a
 * table of per-step delays, and Update walks the highlight across the cells until it stops on the
 * won drop. One second later ShowCommandPanel shows the reward; closing that panel calls
 * SetIsPlayGame, which allows the next spin and requests data again.
 */
using Core;
using UnityEngine;
using com.torlebex.xxjn.proto;
public class DialPanel : MonoBehaviour
{
    public BoxCollider isClose;
    public GameObject leftPanel;
    public GameObject rightPanel;
    public UILabel labLoginNum;
    public UILabel labVIPNum;
    public UILabel labChargeNum;
    public UILabel labDialNums;
    public GameObject btnFlash;
    public GameObject btnGan;
    public DialItemCell[] cells;
    public BoxItemGrid[] boxItemsKill;
    public DialItemInfo[] items;
    public BoxItemGrid[] boxItems;
    private Vector3 startPos;
    private ActiveManger.DialData mDialData;

    /// <summary>
    /// 转盘首次开始最慢值
    /// </summary>
    [SerializeField,UnityEngine.Tooltip("转速起始的最慢值")]
    public int fMaxTimeStar = 2;
    /// <summary>
    /// 转盘首次开始最快值
    /// </summary>
    [SerializeField,UnityEngine.Tooltip("转速起始的最快值")]
    public int fMinTimeStar = 1;
    
    /// <summary>
    /// Set to 1 for an upward release or to 0–90 for a downward drag; GetReward turns it into the
    /// number of full laps.
    /// </summary>
    private int power = 0;  //力度

    /// <summary>
    /// Cleared when a spin request goes out and set again when the highlight stops, so a second
    /// release during a spin sends nothing.
    /// </summary>
    private bool canOp = true;  //是否可以转动
    private int moveIndex = 0;
    private int targetIndex = 0;
    public bool move = false;
    private float moveTime = 0;
    private bool startMove = true;//滑动时间
    private int curIndexTime = 0;//当前index时间
    /// <summary>
    /// Cleared after a spin request and set again by SetIsPlayGame; while it is false, lever
    /// presses are ignored.
    /// </summary>
    private bool isPlayGame = true;

    void Awake()
    {
        mDialData = Singleton<DataPool>.Instance.mActiveManager.mDialData;
    }

    void Start()
    {
        leftPanel.SetActive(false);
        rightPanel.SetActive(false);

        GGameMsgProcess.GetInstance().SendGetDialPacket(0);

        UIEventListener.Get(btnFlash).onClick = ClickBtn;
        UIEventListener.Get(btnGan).onPress=OnPress;
    }

    private void OnPress(GameObject goObj, bool bl)
    {
        if (isPlayGame)
        {
            if (bl)
            {
                startPos = Input.mousePosition;
                startMove = true;
            }
            else
            {
                startMove = false;
                if (Input.mousePosition.y > startPos.y)
                {
                    power = 1;
                }
                else
                {
                    float fdis = 0;

                    // Each 125 px of drag adds 1, capped at 0.9: a 100 px drag gives 0.8 and power
                    // 80, while 200 px gives 0.9 and power 90.
                    fdis = Vector2.Distance(Input.mousePosition, startPos) / 125;

                    if (fdis > 0.9f)
                    {
                        fdis = 0.9f;
                    }
                    power = (int)(fdis * 100);
                }
                if (canOp)
                {
                    canOp = false;
                    // With no spins left, the lock is lifted at once and a tip is shown instead of
                    // a request.
                    if (mDialData.nums == 0)
                    {
                        canOp = true;
                    }

                    if (mDialData.nums > 0)
                    {
                        GGameMsgProcess.GetInstance().SendDialPacket();
                        isPlayGame = false;
                    }
                    else
                    {

                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1066), 0);
                    }
                }

            }

        }
    }

    /// <summary>
    /// 扔钻石或者进入抽奖
    /// </summary>
    /// <param name="goObj"></param>
    private void ClickBtn(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "btnFlash":        //扔钻石
                // Needs at least one spin left; otherwise only a tip is shown and no confirm panel
                // opens.
                if (!(mDialData.nums > 0))
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3037), 0);
                    return;
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(
                       GameTools.GetErrCodeText(3036, "20"),
                       okCallback
                      );
                }
                break;
            case "btnGan":      //进入抽奖
                break;
        }
    }

    public void okCallback(object obj)
    {
        // A diamond balance of 20 or less also opens a buy-diamond prompt; the request with
        // argument 1 is sent either way.
        if (!(Singleton<DataPool>.Instance.roleInfo.diamond > 20))
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);
        GGameMsgProcess.GetInstance().SendGetDialPacket(1);
    }                      

    private void setLabNumColor(UILabel lab, bool flag)
    {
        if (flag)
            lab.color = Color.green;
        else
            lab.color = Color.red;
    }
    #region  更新转盘数据
    public void GetUpdateInfo()
    {
        
        labDialNums.text = GameTools.GetErrCodeText(2057, mDialData.nums.ToString());

        setLabNumColor(labLoginNum, mDialData.login);
        setLabNumColor(labVIPNum, Singleton<DataPool>.Instance.roleInfo.vipLv > 0);
        setLabNumColor(labChargeNum, mDialData.charge);

        // Relies on listDialId having no more entries than the cells array.
        for (int i = 0; i < mDialData.listDialId.Count; i++)
        {
            cells[i].Create(mDialData.listDialId[i]);
        }

        leftPanel.SetActive(true);
        rightPanel.SetActive(true);
    }

    private float[] arrtimeMOve;
    private void sendGetDialpacket()
    {
        GGameMsgProcess.GetInstance().SendGetDialPacket(0);
    }
    public void GetReward()
    {
        // BonusPanel's close button setter gets false when a spin starts and true when the reward
        // shows, in both cases only while that panel is visible.
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BonusPanel].isVisable)
        {
            (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BonusPanel] as BonusPanel).SetCloseButtonDisable(false);
        }
        moveIndex = 0;
        // Finds the cell holding the won drop id; if no cell matches, targetIndex keeps its
        // previous value.
        for (int i = 0; i < cells.Length; i++)
        {
            if (cells[i].nowId == mDialData.nDialId)
            {
                targetIndex = i;
                break;
            }
        }

        //最小循环次数
        int minSaveRoundTimes = power / 10 * 8;
        move = true;
        moveTime = 0.0f;
        curIndexTime = 0;
        Vector3 start = new Vector3(0, fMaxTimeStar, 0);
        Vector3 end = new Vector3(3, fMinTimeStar, 0);
        // power / 10 * 8 uses integer division, giving 8 steps per tenth of power. Power 80 gives
        // 64 steps, which is 8 laps of 8 cells. Power below 10 gives 0, and the table then holds
        // only targetIndex zero delays, one step per frame.
        arrtimeMOve = new float[minSaveRoundTimes + targetIndex];

        // The lap steps split into four equal parts (64 steps gives 16 each): speed-up, hold, and
        // a mirrored slow-down filling the last two parts. Since the lap count is a multiple of 8,
        // the parts fit exactly.
        int nCostRoundTimes = minSaveRoundTimes / 4;
        for (int i = 0; i < nCostRoundTimes; i++)
        {
            // Each delay is the y of a slerp from (0, fMaxTimeStar) toward (3, fMinTimeStar),
            // divided by 10. With the defaults the first step waits 0.2 s and later steps get
            // shorter; the end value is never reached because i stays below the count.
            Vector3 lerp = Vector3.Slerp(start, end, (float)i / (float)nCostRoundTimes);
            arrtimeMOve[i] = lerp.y / 10;
        }

        for (int i = 0; i < nCostRoundTimes; i++)
        {
            arrtimeMOve[i + nCostRoundTimes] = arrtimeMOve[nCostRoundTimes - 1];
        }

        // Copies the first half in reverse, so the delays grow back toward 0.2 s and the dial
        // slows before stopping.
        for (int i = 0, j = nCostRoundTimes * 2 - 1; i < nCostRoundTimes * 2; i++, j--)
        {
            arrtimeMOve[i + nCostRoundTimes * 2] = arrtimeMOve[j];
        }

        // The extra steps carry the highlight from cell 0 to the won cell. The total is laps plus
        // targetIndex, so moveIndex % 8 ends on targetIndex.
        for (int i = 0; i < targetIndex; i++)
        {
            arrtimeMOve[minSaveRoundTimes + i] = arrtimeMOve[0];
        }
        ShowRound();
       
    }

    void Update()
    {
        if (startMove)
        {

        }

        if (move)
        {
            moveTime += Time.deltaTime;
            // Advances at most one step per frame; subtracting the delay instead of zeroing it
            // keeps the leftover time for the next step.
            if (curIndexTime < arrtimeMOve.Length && moveTime >= arrtimeMOve[curIndexTime])
            {
                moveIndex++;
                ShowRound();
                moveTime -= arrtimeMOve[curIndexTime];
                curIndexTime++;
            }

            // Also true at once for an empty table, so a zero-step spin ends on the first frame.
            if (curIndexTime >= arrtimeMOve.Length)
            {
                move = false;
                canOp = true;
                // Invoke finds the method by its name string, so renaming ShowCommandPanel means
                // changing this string too.
                base.Invoke("ShowCommandPanel", 1f);
            }
        }
    }

    private void ShowRound()
    {
        for (int i = 0; i < cells.Length; i++)
        {
            // The fixed 8 matches the eight-cell lap count used in GetReward.
            if (i == moveIndex % 8)
            {
                cells[i].AnimSelect(true);
            }
            else
            {
                cells[i].AnimSelect(false);
            }
        }
    }
    #endregion

    public void SetIsPlayGame()
    {
        isPlayGame = true;
        GGameMsgProcess.GetInstance().SendGetDialPacket(2);
    }

    private void ShowCommandPanel()
    {
        CommonReward reward = new CommonReward();
        ItemDrop item = new ItemDrop();
        StaticDialDropVo svo = StaticDataPool.staticDialDropPool.GetStaticDataVo(mDialData.nDialId);

        // Soul drops go in as type 1 with the soul id, all others as type 0 with the item id.
        if (svo.soul_id > 0)
        {
            item.itemId = svo.soul_id;
            item.num =(int)svo.num;
            item.type = 1;
        }
        else
        {
            item.itemId = svo.item_id;
            item.num =  (int)svo.num;
            item.type = 0;
        }

        reward.item.Add(item);
        // SetIsPlayGame runs when this reward panel closes, which reopens the lever for the next
        // spin.
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, SetIsPlayGame);
        for (int i = 0; i < cells.Length; i++)
        {
            cells[i].AnimSelect(false);
        }
        if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BonusPanel].isVisable)
        {
            (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BonusPanel] as BonusPanel).SetCloseButtonDisable(true);
        }
    }
}
