/*
 * Draws one row of the mail list from a MailVo: the selection check mark, the title, and one of
 * four read or attachment markers. ShowView applies selection first. For the current mail, that
 * step changes its mailState to a read state. ShowView then sets the title and redraws the markers
 * from the state.
 */
using UnityEngine;
using System;

public class MailItem : DragItemPanel 
{
    public SetButtonAtate youjiantiao;

    public UILabel subJect;

    public GameObject notReadSign;

    public GameObject readSign;

    public GameObject notReadAttach;

    public GameObject readAttach;

    public UIToggle toggle;

    public GameObject checkSprite;

    public MailVo MailVo;

    public override void InitModel(object curargs)
    {
        MailVo = (MailVo)curargs;
        Debug.Log("-- silent -- mailItem -- mailIndex -- " + MailVo.mailIndex + " -- mailState -- " + MailVo.mailState);
        ShowView();
    }

    public void ShowView()
    {
        initToggltDefaultState();

        initMailTitle();

        initMailReadState();
    }

    /// <summary>
    /// 设置toggle 状态
    /// </summary>
    private void initToggltDefaultState()
    {
        checkSprite.gameObject.SetActive(false);

        // Only the row whose mailIndex equals the model's currIndex is selected, and its unread
        // state moves to the matching read-but-not-collected state. The two checks cannot both
        // fire: the first moves the state to MailReadNoGet, which the second does not match.
        if (MailVo.mailIndex == Singleton<DataPool>.Instance.mailModel.currIndex)
        {
            //选中下滑显示
            checkSprite.gameObject.SetActive(true);

            if (MailVo.mailState == MailVo.MailState.MailNoRead)
            {
                MailVo.mailState = MailVo.MailState.MailReadNoGet;
                initMailReadState();
            }
            if (MailVo.mailState == MailVo.MailState.MailNoReadAttach)
            {
                MailVo.mailState = MailVo.MailState.MailReadNoGetAttach;
                initMailReadState();
            }
        }
    }

    /// <summary>
    /// Toggles only the check mark; it does not change mailState or currIndex.
    /// </summary>
    public void ShowOrHideCheckSprite(bool flag)
    {
        checkSprite.gameObject.SetActive(flag);
    }

    private void initMailTitle()
    {
        if (MailVo.type == 0)
            subJect.text = MailVo.subject;
        else
            subJect.text = readMailTitle(MailVo.subject);
    }


    private void initMailReadState()
    {
        // All four markers are cleared first, so a state not handled below leaves the row with no
        // marker shown.
        notReadSign.SetActive(false);
        notReadAttach.SetActive(false);
        readSign.SetActive(false);
        readAttach.SetActive(false);

        switch (MailVo.mailState)
        {
            // Unread mails with and without an attachment each get their own marker. Both read
            // states, collected or not, share one marker per attachment kind.
            case MailVo.MailState.MailNoRead:
                notReadSign.SetActive(true);
                notReadAttach.SetActive(false);
                readSign.SetActive(false);
                readAttach.SetActive(false);
                break;
            case MailVo.MailState.MailReadNoGet:
            case MailVo.MailState.MailReadGet:
                readSign.SetActive(true);
                notReadAttach.SetActive(false);
                notReadSign.SetActive(false);
                readAttach.SetActive(false);
                break;
            case MailVo.MailState.MailNoReadAttach:
                notReadAttach.SetActive(true);
                notReadSign.SetActive(false);
                readSign.SetActive(false);
                readAttach.SetActive(false);
                break;
            case MailVo.MailState.MailReadNoGetAttach:
            case MailVo.MailState.MailReadGetAttach:
                readAttach.SetActive(true);
                notReadAttach.SetActive(false);
                readSign.SetActive(false);
                notReadSign.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Same lookup as in the collect-all item, except that a missing table entry returns an empty
    /// title without logging. A non-integer first part still makes int.Parse throw.
    /// </summary>
    private string readMailTitle(string str)
    {
        if (str == null || str.Equals(""))
        {
            Debug.LogError("-- silent -- 数据不合法 -- ~~ ");
            return "";
        }
        string[] a = str.Split(new char[] { '_' });
        var vo = StaticDataPool.staticLanguagePool.GetStaticDataVo(int.Parse(a[0]));
        if (vo == null) return "";
        return vo.content.Replace("\\n", "\n");
    }
}
