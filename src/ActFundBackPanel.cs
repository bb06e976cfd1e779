/*
 * Lays out a seven-day fund-back reward strip. Start fills each day's item from static rows 4
 * onward. UpdatePanel sets each day's countdown label, claim button, overdue marker and claimed
 * marker from the current data id, the count m_num, a cost string and a list of claimed ids.
 * UpdatePanel does nothing while m_DataID is still -1. SetStartTime fills in the date range and
 * the description text.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class ActFundBackPanel : MonoBehaviour
{

    public DragItemPanel[] itemPanel;
    /// <summary>
    /// 已领取
    /// </summary>
    public GameObject[] labAlreadyReceive;
    /// <summary>
    /// 已过期
    /// </summary>
    public GameObject[] labOverdue;
    public UILabel[] labIsCanReceive;
    public UIButton[] btnAccept;
    public UILabel labStartTime;
    public UILabel labDiamondNum;
    public GameObject goMaskBuy;
    public GameObject goMaskOver;
    public UILabel labProgress;
    public UIGrid grid;

    /// <summary>
    /// The strip has seven slots, and static row 4 maps to slot 0, so every array above needs at
    /// least seven entries.
    /// </summary>
    private const int days = 7;
    private const int startDay = 4;

    private int m_DataID = -1;
    private string m_Cost = string.Empty;
    private int m_num = -1;
    private int m_ActDataVoNum = 0;
    private List<int> listRepeated = null;
    public UILabel desc;

    private void Awake()
    {
        for (int i = 0; i < days; i++)
        {
            labIsCanReceive[i].gameObject.SetActive(false);
            labOverdue[i].gameObject.SetActive(false);
            labAlreadyReceive[i].gameObject.SetActive(false);
            btnAccept[i].enabled = false;
        }
        // Total number of static rows; it is both the last row Start reads and the base of the
        // countdown in UpdatePanel.
        m_ActDataVoNum = StaticDataPool.staticActFundBackPool._datapool.Count;
    }

    private void Start()
    {
        labDiamondNum.text = StaticDataPool.staticActFundBackPool.GetStaticDataVo(1).cost;
        // Row i fills slot i - 4, so with 10 rows, rows 4 to 10 fill slots 0 to 6.
        for (int i = startDay, j = 0; i <= m_ActDataVoNum; i++, j++)
        {
            CommonReward re = GameTools.ParseReward(StaticDataPool.staticActFundBackPool.GetStaticDataVo(i).outcome);
            // Only the first parsed reward item of each row is shown.
            itemPanel[j].InitModel(new object[] { BoxRewardType.item, re.item[0] });
        }
    }
    /// <summary>
    ///  更新天数
    /// </summary>
    private void UpdatePanel()
    {
        if (m_DataID == -1) return;
        //已购买
        if (m_num == 0)
            goMaskBuy.SetActive(false);
        else
            goMaskBuy.SetActive(true);
        //更新天数
        int now = m_ActDataVoNum - m_DataID;
        // Counts down from the last slot. With 10 rows and m_DataID 5, now is 5, so slot 6 shows 5
        // and slot 2 shows 1. Slots 1 and 0 are hidden because their values reach 0 or below.
        for (int i = now, j = 6; j >= 0; i--, j--)
        {
            labIsCanReceive[j].text = i.ToString();
            labIsCanReceive[j].gameObject.SetActive(true);
            if (i <= 0)
            {
                labIsCanReceive[j].gameObject.SetActive(false);
            }
        }
        if (m_DataID >= startDay)
        {
            btnAccept[m_DataID - startDay].enabled = true;
        }
        if (m_num != 0)
        {
            if (m_DataID >= startDay)
            {
                // Every day from row 4 up to the current one is made claimable first; the overdue
                // and claimed loops that follow then disable some of them again, so this order
                // matters.
                for (int i = startDay; i <= m_DataID; i++)
                {
                    btnAccept[i - startDay].enabled = true;
                }
                //过期
                if (m_num > days - 3)
                {
                    // When m_num exceeds 4, the first m_num - 4 slots are marked overdue; for
                    // m_num 6, that is slots 0 and 1.
                    for (int i = 0; i < m_num - 4; i++)
                    {
                        btnAccept[i].enabled = false;
                        labOverdue[i].gameObject.SetActive(true);
                    }
                }
                //已领取
                for (int i = 0; i < listRepeated.Count; i++)
                {
                    // Claimed entries are static row ids, mapped to slots by subtracting 4.
                    labAlreadyReceive[listRepeated[i] - startDay].gameObject.SetActive(true);
                    btnAccept[listRepeated[i] - startDay].enabled = false;
                }
            }
        }
        else
        {
            // A cost string of "0" covers the whole strip with the over mask; otherwise every day
            // before the current one is shown as overdue.
            if (m_Cost == "0")
            {
                goMaskOver.SetActive(true);
            }
            else if (m_DataID >= startDay)
            {
                for (int i = startDay; i < m_DataID; i++)
                {
                    labOverdue[i - startDay].gameObject.SetActive(true);
                }
            }
        }
    }


    /// <summary>
    /// 领取
    /// </summary>
    public void OnAcceptBtn(GameObject go)
    {
        //提示，未购买
        if (!goMaskBuy.activeSelf)
        {
            // The tip appears only while the buy mask is hidden, which is the state UpdatePanel
            // sets when m_num is 0.
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1005));
        }
    }

    public void SetStartTime(int startTime, int endAt)
    {
        MyDateTime begin = new MyDateTime(startTime);
        MyDateTime end = new MyDateTime(endAt);
        // Wraps the range in an NGUI colour tag; the month and day are written without zero
        // padding.
        string text = "[00ff2a]" + begin.time.Year + "." + begin.time.Month + "." + begin.time.Day + "-" + end.time.Year + "." + end.time.Month + "." + end.time.Day + "[-]";
        labStartTime.text = text;
        StaticActivityVo vo = StaticDataPool.staticActivityPool.GetStaticDataVo(11);
        desc.text = vo.desc;
    }
}
