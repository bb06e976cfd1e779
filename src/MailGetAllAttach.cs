/*
 * Shows every mail that has an attached reward in a wrapped scroll list. On confirm, it removes
 * those mails from the mail model and refreshes the mail panel. AddItem wraps each entry of
 * mailHasRewardProto in an info object and maps the entries onto UIWrapContent's negative index
 * range. InitItem turns each negative real index back into a list position.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;

public class MailGetAllAttach : MonoBehaviour 
{
    public UIGrid grid;

    public GameObject btnGet;

    private ArrayList arr = new ArrayList();

    private UIWrapContent wrapContent;

    private void Start()
    {

        UIEventListener.Get(btnGet).onClick += BtnOnClick;

        AddItem();
    }

    private void AddItem()
    {
        arr.Clear();

        wrapContent = grid.GetComponent<UIWrapContent>();

        for (int i = 0; i < Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.Count; i++)
            arr.Add(new MailGetAllAttachItemInfo()
            {
                mail = Singleton<DataPool>.Instance.mailModel.mailHasRewardProto[i],
            });

        // Items run from index 0 down to minIndex, so n mails give minIndex -(n-1). With 3 mails
        // that is -2, and real index -2 maps to arr[2]. A single mail gets minIndex -1, and
        // InitItem hides the extra slot because id 1 is not below arr.Count.
        if (arr.Count - 1 == 0)
        {
            wrapContent.minIndex = -1;
            wrapContent.maxIndex = 0;
        }
        else
        {
            wrapContent.minIndex = -(arr.Count - 1);
            wrapContent.maxIndex = 0;
        }

        wrapContent.onInitializeItem = InitItem;

        wrapContent.enabled = true;
    }

    private void InitItem(GameObject go, int wrapIndex, int realIndex)
    {
        // Negating the real index turns 0, -1, -2 into list positions 0, 1, 2.
        int id = -realIndex;

        if (id < arr.Count)
        {
            go.SetActive(true);
            go.GetComponent<MailGetAllAttachItem>().InitModel(arr[id]);
        }
        else
        {
            go.SetActive(false);
        }
    }

    private void BtnOnClick(GameObject go)
    {
        switch (go.name)
        {
            case "quedingB":
                {
                    // Mails are removed from the model before the mail panel is rebuilt, so the
                    // refreshed list no longer shows them.
                    RemoveMailAllHasAttach();
                    //置为启始第一封时间最晚的包含附件未读邮件
                    Singleton<DataPool>.Instance.mailModel.currIndex = 0;

                    if (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].isVisable)
                    {
                        Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MailPanel].mRoot
                            .GetComponent<MailPanel>().InitView( false);
                    }

                    GameTools.ClosePanelID(PANEL_ID.MainScene_MailGetAllAttachPanel);
                }
                break;
        }

    }

    //读取,领取一键完成之后,删除邮件
    private void RemoveMailAllHasAttach()
    {
        // Each reward mail is removed from mailProto one at a time, then the reward list itself is
        // emptied, so a second call removes nothing.
        for (int i = 0; i < Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.Count; i++)
        {
            Singleton<DataPool>.Instance.mailModel.mailProto.Remove(Singleton<DataPool>.Instance.mailModel.mailHasRewardProto[i]);
        }

        Singleton<DataPool>.Instance.mailModel.mailHasRewardProto.Clear();
    }

}
