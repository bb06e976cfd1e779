/*
 * Shows the player's mail list from the shared mail model, along with the selected mail's text,
 * send date, attachments and a one-day auto-delete countdown. It also sends read, claim and delete
 * requests to the server. InitView reads mailModel.mailProto and currIndex and then fills the
 * content, rewards, list, buttons, date and countdown in that order. The list is built as MailVo
 * entries that UIWrapContent pulls lazily through InitItem. currMailIndex is mirrored into
 * mailModel.currIndex so a rebuild reselects the same slot. LateUpdate repositions the scroll view
 * once after any rebuild flags isviewView.
 */
using Core;
using com.torlebex.xxjn.proto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XEngineActor.Client.Data;
public class MailPanel : MonoBehaviour
{
    public GameObject btnClose;
    public GameObject btnGet;
    public GameObject btnDelete;
    public GameObject btnExtract;///一件领取

    /// <summary>
    /// Each entry is wired to BtnItemOnClick in Awake and must carry a MailItem component.
    /// </summary>
    public GameObject[] mailItemBtns;

    public UILabel labMailNum;
    public UILabel labCurrMailContent;
    public UILabel sendTime;

    /// <summary>
    /// Its text and interval callback are driven by StartAutoDeleteTime.
    /// </summary>
    public TimeWarch autoDeleteTime;

    public UIGrid grid;
    public UIGrid rewardGrid;

    public UIScrollView scrollView;

    /// <summary>
    /// Holds the model's own mailProto list rather than a copy, so removals done in RemoveThisMail
    /// show up here.
    /// </summary>
    List<Mail> listMail;//邮件数据集合
    /// <summary>
    /// Index into listMail of the mail on display, kept in step with mailModel.currIndex.
    /// </summary>
    int currMailIndex;
    /// <summary>
    /// The default of 100 is replaced in Awake by the wrap content's itemSize; LateUpdate uses it
    /// for scroll shifts.
    /// </summary>
    private int itemHeight = 100;
    MailItem currMailItem = null;

    /// <summary>
    /// InitReward writes this and InitBtnState reads it; BtnDefault leaves both buttons as they
    /// are.
    /// </summary>
    BtnState btnCurrState = BtnState.BtnDefault;
    public enum BtnState
    {
        BtnDefault = 0,
        BtnGet = 1,
        BtnDelete = 2,
    }

    /// <summary>
    /// One MailVo per mail, in listMail order; AddMailItem rebuilds it and InitItem reads it.
    /// </summary>
    ArrayList argList = new ArrayList();
    List<MailItem> listMailItem = new List<MailItem>();

    /// <summary>
    /// Set true by the single-claim button and false by claim-all; ShowReward branches on it.
    /// </summary>
    bool isGetOneMailReward = false;


    void Awake()
    {
        // BtnOnClick tells these four apart by GameObject name, so the names must stay "clsB",
        // "tiquB", "delB" and "yijiantiquB".
        UIEventListener.Get(btnClose).onClick = BtnOnClick;
        UIEventListener.Get(btnGet).onClick = BtnOnClick;
        UIEventListener.Get(btnDelete).onClick = BtnOnClick;
        UIEventListener.Get(btnExtract).onClick = BtnOnClick;

        // The item size is read here before AddMailItem destroys and re-adds UIWrapContent, so the
        // new component keeps the prefab's size.
        itemHeight = grid.GetComponent<UIWrapContent>().itemSize;
        __v2SVClipOffset = scrollView.GetComponent<UIPanel>().clipOffset;
        __v3SVLocalPostion = scrollView.GetComponent<UIPanel>().transform.localPosition;


        for (int i = 0; i < mailItemBtns.Length; i++)
        {
            UIEventListener.Get(mailItemBtns[i]).onClick = BtnItemOnClick;
        }
    }

    private void OnDisable()
    {
        // Zeroing the stored index and scroll values makes the next opening start on the first
        // mail with the list at the top.
        Singleton<DataPool>.Instance.mailModel.currIndex = 0;
        Singleton<DataPool>.Instance.mailModel.sv_offsetSelectMailModulePanle = Vector2.zero;
        Singleton<DataPool>.Instance.mailModel.sv_PosSelectMailModulePanle = Vector3.zero;
    }


    /// <summary>
    /// 拿到数据 初始化界面
    /// </summary>
    public void InitView(bool hasReward = false)
    {
        // With no mail left, the panel closes if it is visible; when hasReward is true, the 1011
        // error text lookup is skipped.
        if (Singleton<DataPool>.Instance.mailModel.mailProto == null ||
            Singleton<DataPool>.Instance.mailModel.mailProto.Count <= 0)
        {
            //检查 有没关闭 panel
            if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].isVisable)
                GameTools.ClosePanelIDManage(PANEL_ID.MainScene_MailPanel);
            if (!hasReward)
                //弹提示语
                GameTools.GetErrCodeText(1011);

            return;
        }

        //数据初始化
        listMail = Singleton<DataPool>.Instance.mailModel.mailProto;
        // Shows the count over a fixed 60, e.g. "12/60".
        labMailNum.text = FixTool.GetArrStringToString(new string[] { listMail.Count.ToString(), @"/60" });
        // The next line indexes listMail directly, so currIndex must lie inside the list.
        currMailIndex = Singleton<DataPool>.Instance.mailModel.currIndex;
        //初始化当前邮件内容
        Mail mail = listMail[currMailIndex];

        // InitReward must run before InitBtnState, because it sets btnCurrState.
        InitCurrMailContent(mail);
        //初始化邮件附件
        InitReward(mail);
        //1展示所有邮件列表
        AddMailItem();
        //2初始化按钮
        InitBtnState();
        //初始化邮件时间
        InitCurrMailSendTime(mail);
        //处理自动删除
        StartAutoDeleteTime(mail);
        //3处理已读未读问题
        if (mail.state == 0)
        {
            // An unread mail (state 0) is reported read as soon as it is shown.
            Core.GGameMsgProcess.GetInstance().SendReadMail(mail.id);
            Debug.Log("-- silent -- -- SendReadMail(id) -->> mail.id == " + mail.id);
        }

        // Asks LateUpdate to reposition the list on the next frame.
        isviewView = true;
    }

    //初始化邮件时间
    private void InitCurrMailSendTime(global::com.torlebex.xxjn.proto.Mail mail)
    {
        DateTime dt = GameTools.GetDateTimeFromNeedServerTime(mail.tm);
        // Month and day are not zero-padded, so month 3 and day 5 appear as "-3-5".
        sendTime.text = FixTool.GetArrStringToString(new string[] { dt.Year.ToString(), "-", dt.Month.ToString(), "-", dt.Day.ToString() });
    }
    //开始自动删除
    private void StartAutoDeleteTime(global::com.torlebex.xxjn.proto.Mail mail)
    {
        Debug.Log("-- silent -- this mail read start time 1  = " + mail.read_time);
        // 86400 seconds.
        int deleteTime = 24 * 60 * 60;//一天的秒数
        int currTimeToSecond = GameTools.GetServerTimeToCliend();   //当前时间
        int nextToSecond = 0;
        int lagTime = 0;
        // An unread mail with no read time gets the current time written onto the mail object, so
        // later calls count from the same start.
        if (mail.read_time == 0)
            mail.read_time = currTimeToSecond;
        // Example: with read_time 1000 and the current time 4600, nextToSecond is 87400 and
        // lagTime is 82800 seconds.
        nextToSecond = mail.read_time + deleteTime;
        lagTime = nextToSecond - currTimeToSecond;
        // A lag over two days means the read time is more than a day ahead of the server clock.
        // The placeholder is shown and no timer starts.
        if (lagTime > deleteTime * 2)
        {
            Debug.LogError("-- silent -- 时间不对 : MailPanel.startAutoDeleteTime() -- line : 133");
            autoDeleteTime.txt_time.text = @"--:--:--";
            return;
        }
        // An already expired mail is removed at once; RemoveOneMail removes whatever mail is
        // current at that moment.
        if (lagTime <= 0)
        {
            RemoveOneMail();
        }
        else
        {
            autoDeleteTime.SetIntervalTime(lagTime, RemoveOneMail);
        }
        Debug.Log("-- silent -- this mail read end time  2  = " + deleteTime);

    }
    //发送邮件已读状态
    private void SendReadMail(global::com.torlebex.xxjn.proto.Mail mail)
    {
        if (currMailItem == null || mail == null)
        {
            Debug.LogError("-- silent -- error : MailPanel.sendReadMail() -->> currMailItem or mail == null -->> line : 173");
            return;
        }
        //确定这个是未读状态
        if (mail.state == 0 && (currMailItem.MailVo.mailState == MailVo.MailState.MailNoRead
                || currMailItem.MailVo.mailState == MailVo.MailState.MailNoReadAttach))
        {
            Core.GGameMsgProcess.GetInstance().SendReadMail(mail.id);
            Debug.Log("-- silent -- -- SendReadMail(id) -->> mail.id == " + mail.id);
        }
    }
    //初始化当前邮件内容
    private void InitCurrMailContent(global::com.torlebex.xxjn.proto.Mail mail)
    {
        // Type 0 carries literal text; any other type carries a language-table key with arguments.
        if (mail.type == 0)
        {
            labCurrMailContent.text = mail.content;
        }
        else
        {
            labCurrMailContent.text = ReadMailContent(mail.content);
        }
    }
    //初始化邮件附件
    private void InitReward(global::com.torlebex.xxjn.proto.Mail mail)
    {
        // Whether the mail has an attachment decides if the Get or the Delete button is shown.
        if (GameTools.IsHasReward(mail))
        {
            rewardGrid.gameObject.SetActive(true);
            AddReward(mail);
            btnCurrState = BtnState.BtnGet;
        }
        else
        {
            rewardGrid.gameObject.SetActive(false);
            btnCurrState = BtnState.BtnDelete;
        }
    }
    //渲染奖励
    private void AddReward(global::com.torlebex.xxjn.proto.Mail mail, bool isShow = false)
    {
        // Gathers gold, diamonds, items, ship equipment and guild crystal into one CommonReward.
        global::com.torlebex.xxjn.proto.CommonReward commonReward = new global::com.torlebex.xxjn.proto.CommonReward();
        if (mail.gold != 0)
            commonReward.gold = mail.gold;
        if (mail.diamond != 0)
            commonReward.diamond = mail.diamond;
        for (int i = 0; i < mail.items.Count; i++)
        {
            // Items go in as type 0 with negative counts clamped to 0; ship equipment goes in as
            // type 3 with its count as given.
            if (mail.items[i].id != 0)
                commonReward.item.Add(new global::com.torlebex.xxjn.proto.ItemDrop() { type = 0, itemId = mail.items[i].id, num = mail.items[i].num < 0 ? 0 : mail.items[i].num });
        }

        for (int i = 0; i < mail.ship_equips.Count; ++i)
        {
            if (mail.ship_equips[i].id != 0)
                commonReward.item.Add(new global::com.torlebex.xxjn.proto.ItemDrop() { type = 3, itemId = mail.ship_equips[i].id, num = mail.ship_equips[i].num });
        }

        // Guild crystal becomes an item whose id is client constant 64.
        if (mail.guild_crystal != 0) commonReward.item.Add(new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = GameTools.GetConstForClientValue(64), num = mail.guild_crystal });
        // When isShow is true, a command panel opens with the reward; otherwise the entries are
        // laid out in rewardGrid.
        if (isShow)
            Singleton<SceneMgr>.Instance.CreateCommandPanel(commonReward, null);
        else
            GameTools.ShowCommonReward(rewardGrid, commonReward);
    }
    //初始化按钮
    private void InitBtnState()
    {
        switch (btnCurrState)
        {
            case BtnState.BtnDefault:

                break;
            case BtnState.BtnDelete:
                btnDelete.SetActive(true);
                btnGet.SetActive(false);

                break;
            case BtnState.BtnGet:
                btnGet.SetActive(true);
                btnDelete.SetActive(false);


                break;
        }
    }
    /// <summary>
    /// Content has the form "key_arg_arg". The key is parsed with int.Parse, which throws on a
    /// non-numeric key. The remaining parts are shifted left one slot and used as format arguments.
    /// Example: "105_10_3" becomes {"10","3","3"}, so {0}=10 and {1}=3. Literal "\n" sequences
    /// become line breaks.
    /// </summary>
    private string ReadMailContent(string str)
    {
        if (str == null || str.Equals(""))
            return "";
        string[] arrStr = str.Split('_');
        StaticLanguageVo vo = StaticDataPool.staticLanguagePool.GetStaticDataVo(int.Parse(arrStr[0]));
        if (vo == null)
            return "";

        for (int i = 1; i < arrStr.Length; i++)
        {
            arrStr[i - 1] = arrStr[i];
        }
        return string.Format(vo.content, arrStr).Replace("\\n", "\n");
    }
    //邮件列表展示
    public void AddMailItem()
    {
        //清空一次局部值

        UnityEngine.Object.Destroy(grid.GetComponent<UIWrapContent>());
        wrapContent = grid.gameObject.AddComponent<UIWrapContent>();
        wrapContent.cullContent = false;
        wrapContent.enabled = true;
        wrapContent.itemSize = itemHeight;

        argList.Clear();
        listMailItem.Clear();
        for (int i = 0; i < listMail.Count; i++)
        {
            Mail mail = listMail[i];
            //邮件状态 0未读 1已读 2已读但数据不一致
            int state = mail.state;
            // States 0 and 1 gain 3 when the mail has a reward (0→3, 1→4); values of 2 and above
            // are kept. If the first mail is unread, it then gets +1 (0→1 or 3→4).
            if (state < 2)
            {
                if (!GameTools.IsHasReward(mail))
                    state = mail.state;
                else
                    state = mail.state + 3;
            }
            //确保列表中第一封未读信件是默认打开的
            if (i == 0 && mail.state == 0)
                state++;

            argList.Add(new MailVo()
            {
                parent = this,
                mailIndex = i,
                readTime = listMail[i].read_time,
                subject = listMail[i].subject,
                type = listMail[i].type,
                mailState = (MailVo.MailState)state
            });

        }
        //关于非0索引修改，属性没变
        if (argList.Count - 1 == 0)
        {
            // A single mail gets the range -1..0; InitItem hides the item for index 1.
            wrapContent.minIndex = -1;
            wrapContent.maxIndex = 0;
        }
        else
        {
            // realIndex runs from minIndex up to 0 and InitItem negates it, so 5 mails give -4..0,
            // which maps to argList 4..0.
            wrapContent.minIndex = -(argList.Count - 1);
            wrapContent.maxIndex = 0;

        }
        // The callback is assigned before the component is re-enabled, so item setup goes through
        // InitItem.
        wrapContent.onInitializeItem = InitItem;
        wrapContent.enabled = true;
    }
    /// <summary>
    /// mailItem渲染
    /// </summary>
    /// <param name="go"></param>
    private void InitItem(GameObject go, int wrapIndex, int realIndex)
    {
        Debug.Log("-- silent -- realIndex == " + realIndex);
        Debug.Log("-- silent -- argList.Count == " + argList.Count);
        // Turns the non-positive realIndex into an argList position.
        int index = -realIndex;
        go.SetActive(false);
        if (index < argList.Count)
        {
            go.SetActive(true);
            go.GetComponent<MailItem>().InitModel(argList[index]);
            listMailItem.Add(go.GetComponent<MailItem>());
        }
        else
        {
            go.SetActive(false);
        }
    }
    /// <summary>
    /// Set by InitView, ShowReward and RemoveOneMail, and cleared by LateUpdate after one
    /// repositioning pass.
    /// </summary>
    bool isviewView = false;
    Vector2 __v2SVClipOffset = Vector2.zero;
    Vector3 __v3SVLocalPostion = Vector3.zero;
    /// <summary>
    /// 修改item位置
    /// </summary>
    public void LateUpdate()
    {
        if (isviewView)
        {
            UIPanel svPanle = scrollView.GetComponent<UIPanel>();
            __v2SVClipOffset = svPanle.clipOffset;
            __v3SVLocalPostion = svPanle.transform.localPosition;
            // The first three mails reset the scroll to the top; later ones shift the panel by one
            // item height from its current offset.
            if (currMailIndex < 3)
            {
                __v2SVClipOffset.y = 0;
                __v3SVLocalPostion.y = 0;

                svPanle.clipOffset = __v2SVClipOffset - new Vector2(0, itemHeight * 5);
                svPanle.clipOffset = __v2SVClipOffset;
                scrollView.transform.localPosition = __v3SVLocalPostion;
                // Toggling the object off and on makes the panel apply the new offset and
                // position.
                scrollView.gameObject.SetActive(false);
                scrollView.gameObject.SetActive(true);
            }
            else
            {
                scrollView.gameObject.SetActive(false);
                svPanle.clipOffset = Vector2.zero;
                svPanle.transform.localPosition = new Vector3(0, 0, 0);

                svPanle.clipOffset = __v2SVClipOffset + new Vector2(0, itemHeight);
                svPanle.transform.localPosition = __v3SVLocalPostion - new Vector3(0, itemHeight, 0);
                scrollView.gameObject.SetActive(true);
            }
            // Example: a clip y of -1000 with itemSize 100 gives count 2, so WrapContent runs 3
            // times.
            int count = (int)(-__v2SVClipOffset.y) / (wrapContent.itemSize * 5);
            for (int i = 0; i <= count; i++)
            {
                wrapContent.WrapContent();
            }
            isviewView = false;
        }


    }
    /*领取奖励  json命令*/
    public void ShowReward(bool flag = false)
    {
        if (isGetOneMailReward)
        {
            // The claimed mail is the current one. After removal, InitView(true) closes an emptied
            // panel without the 1011 text lookup.
            Mail mail = listMail[currMailIndex];
            AddReward(mail, flag);
            RemoveThisMail(mail);
            InitView(true);
            isviewView = true;
        }
        else
        {
            // The claim-all path opens the attachment summary panel instead.
            GameTools.OpenPanelID(PANEL_ID.MainScene_MailGetAllAttachPanel);
        }
    }
    //移除当前邮件
    public void RemoveOneMail()
    {
        Mail mail = listMail[currMailIndex];
        RemoveThisMail(mail);
        InitView(false);
        isviewView = true;

        // Shows the text for code 3029 as a tip.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3029), 0, false);
    }
    /// <summary>
    /// 将该条邮件移除
    /// </summary>
    /// <param name="mail"></param>
    private void RemoveThisMail(Mail mail)
    {
        // Removes the mail from both model lists. The index steps back one with a floor of 0:
        // removing index 4 shows index 3, and removing index 0 shows the mail that moved into slot
        // 0.
        CollectionHelper.Remove<Mail>(Singleton<DataPool>.Instance.mailModel.mailProto, mail);
        CollectionHelper.Remove<Mail>(Singleton<DataPool>.Instance.mailModel.mailHasRewardProto, mail);
        currMailIndex--;
        currMailIndex = currMailIndex > 0 ? currMailIndex : 0;
        Singleton<DataPool>.Instance.mailModel.currIndex = currMailIndex;
    }

    //按钮点击
    private void BtnOnClick(GameObject go)
    {
        Debug.Log("-- silent -- MialPanel.btnOnClick() -->> btnName = " + go.name);
        switch (go.name)
        {
            case "clsB":
                GameTools.ClosePanelIDManage(PANEL_ID.MainScene_MailPanel);
                break;
            case "tiquB":
                List<long> ids = new List<long>();
                // Sends a one-id list and sets the flag so ShowReward handles only this mail.
                ids.Add(listMail[currMailIndex].id);
                GGameMsgProcess.GetInstance().SendRecMailReward(ids);
                isGetOneMailReward = true;
                break;
            case "delB":
                // Only the delete request goes out here; nothing is removed locally on this path.
                GGameMsgProcess.GetInstance().SendRemoveNoRewardMail(listMail[currMailIndex].id);
                break;
            case "yijiantiquB":
                //数据查看是否为0
                if (Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.Count > 0)
                {
                    SendRecRewardByIds();
                    isGetOneMailReward = false;

                }
                else
                {
                    //弹出没附件提示
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3115), 0, false);
                }
                break;
            default:
                break;
        }
    }
    //条目按钮点击
    private void BtnItemOnClick(GameObject go)
    {
        MailItem mailItem = go.GetComponent<MailItem>();
        // mailIndex is the list position stored in the MailVo when AddMailItem built it.
        Mail mail = listMail[mailItem.MailVo.mailIndex];

        currMailItem = mailItem;
        currMailIndex = mailItem.MailVo.mailIndex;
        Singleton<DataPool>.Instance.mailModel.currIndex = currMailIndex;

        InitCurrMailSendTime(mail);
        // If the clicked mail has already expired, this removes it, and the Contains check below
        // then stops the refresh.
        StartAutoDeleteTime(mail);
        if (!listMail.Contains(mail))
            return;

        // Sends the read request before the content is redrawn, using the item just stored in
        // currMailItem.
        SendReadMail(mail);
        //新邮件刷新
        InitCurrMailContent(mail);
        InitReward(mail);
        InitBtnState();
        ChangeMailCheckSprite(currMailItem);
        Debug.Log("-- silent -- MialPanel.btnOnClick() -->> mailIndex = " + currMailIndex);
    }
    /// <summary>
    /// 修改图标状态
    /// </summary>
    /// <param name="currItem"></param>
    public void ChangeMailCheckSprite(MailItem currItem)
    {
        //改所有的图标状态
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            grid.transform.GetChild(i).GetComponent<MailItem>().ShowOrHideCheckSprite(false);
        }
        if (currItem != null)
            currItem.ShowOrHideCheckSprite(true);
    }
    /// <summary>
    /// 会回调
    /// </summary>
    public void ChangeMailItemState()
    {
        //获取 正确的显示的view
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            MailItem currMailItemNew = grid.transform.GetChild(i).GetComponent<MailItem>();
            if (currMailIndex == currMailItemNew.MailVo.mailIndex)
            {
                currMailItem = currMailItemNew;
                break;
            }
        }
        if (currMailItem == null)
        {
            Debug.LogError("-- silent -- MailPanel.ChangeMailItemState() -->> currMailItem == null --->>> line:641");
            return;
        }
        //改图片
        //修改本地邮箱数据 
        Mail mail = listMail[currMailIndex];
        // Here mail.state is 0, so the new state becomes 1 without a reward or 4 with one.
        if (mail.state == 0 && (currMailItem.MailVo.mailState == MailVo.MailState.MailNoRead
                || currMailItem.MailVo.mailState == MailVo.MailState.MailNoReadAttach))
        {
            int nMailState = 0;
            if (!GameTools.IsHasReward(mail))
                nMailState = mail.state;
            else
                nMailState = mail.state + 3;
            nMailState++;
            currMailItem.MailVo.mailState = (MailVo.MailState)nMailState;
            Debug.Log("-- silent ---- currMailItem index " + currMailItem.MailVo.mailIndex + "    ---- ---- nMailState == " + nMailState);
            currMailItem.ShowView();
            listMail[currMailIndex].state = nMailState;
            // listMail is this same list, so these two lines write to the same Mail object.
            Singleton<DataPool>.Instance.mailModel.mailProto[currMailIndex].state = nMailState;

            // Copies the new state into the matching entry of the reward list, if the mail is
            // there.
            int hasRewardIndex = Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.FindIndex(x => x == listMail[currMailIndex]);
            if (-1 != hasRewardIndex)
            {
                Singleton<DataPool>.Instance.mailModel.mailHasRewardProto[hasRewardIndex].state = nMailState;
            }
        }

    }

    /// <summary>
    /// 一件领取
    /// </summary>
    private void SendRecRewardByIds()
    {
        // Collects the id of every mail in mailHasRewardProto into one claim request.
        List<long> mailIds = new List<long>();
        for (int i = 0; i < Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.Count; i++)
        {
            mailIds.Add(Singleton<DataPool>.Instance.mailModel.mailHasRewardProto[i].id);
        }
        Core.GGameMsgProcess.GetInstance().SendRecMailReward(mailIds);
    }
    const int wrapContentChildNum = 5;
    /// <summary>
    /// Created in AddMailItem; LateUpdate reads its itemSize and calls WrapContent on it.
    /// </summary>
    UIWrapContent wrapContent;


}//class end
