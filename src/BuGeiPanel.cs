/*
 * Drives the free energy supply panel from server state. Showing the panel sends an info request,
 * and resp_GetFreeEnergy rebuilds the view from the reply: either the view[0] block with a
 * next-time text, or the view[1] block with a claim button and countdown. While the claim is open,
 * cdTimer runs for leftSeconds and then asks for the state again, and OnUpdate shows the remaining
 * time each frame. A claim click sends a claim request, and its reply triggers another info
 * request, so the view is always rebuilt from a fresh server reply.
 */
using ProtoBuf;
using UnityEngine;
using com.torlebex.xxjn.proto;


public class BuGeiPanel : PanelUnit
{
    

    /// <summary>
    /// Handle for the single countdown started in resp_GetFreeEnergy. OnUpdate reads its
    /// DurationLeft, and OnDisable cancels it so the delayed re-request doesn't fire while the
    /// panel is hidden.
    /// </summary>
    vp_Timer.Handle cdTimer = new vp_Timer.Handle();
   
    

    public override void InitWidget()
    {
        foreach (var go in basePanel.btns)
        {
            UIEventListener.Get(go.gameObject).onClick += BtnClick;
        }
    }
     
    public override void OnEnable()
    {
        // Each show asks the server again rather than reusing earlier data; the whole view is
        // built in resp_GetFreeEnergy.
        Debug.Log("请求 补给界面信息 ");
        GetFreeEnergyPacket info = new GetFreeEnergyPacket();
        GameMain.Instance.Send(info);
    }



    public override void OnDisable()
    {
        if (cdTimer.Active)
            cdTimer.Cancel();
        
    }
    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener((int) Proto.GET_FREE_ENERGY_RESP, resp_GetFreeEnergy);
        GameMain.Instance.evt.AddListener((int) Proto.REC_FREE_ENERGY_RESP, resp_RecFreeEnergy);
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int) Proto.GET_FREE_ENERGY_RESP, resp_GetFreeEnergy);
        GameMain.Instance.evt.RemoveListener((int) Proto.REC_FREE_ENERGY_RESP, resp_RecFreeEnergy);
    }
    public override void OnUpdate()
    {
        // Redraws the countdown every frame while the timer runs, writing DurationLeft formatted
        // with ':' separators into text 8172.
        if (cdTimer.Active)
           if(cdTimer.DurationLeft>=0)
            basePanel.label[1].text = GameTools.GetErrCodeText(8172, new string[] { vp_TimeUtility.TimeToString(cdTimer.DurationLeft, true,true,true,false,false,false,':').ToString() });
    }

    public void BtnClick(GameObject btn)
    {
        string btnName = btn.name;
        // Only the claim button acts; every other button wired in InitWidget is ignored.
        if (btnName != "lingqubujiB")
            return;

        // The tip appears as soon as the request is sent, before any reply is received.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8173, new string[]{}));
        RecFreeEnergyPacket pack = new RecFreeEnergyPacket();
        GameMain.Instance.Send(pack);
        // 发送领取协议
    }


    private void resp_GetFreeEnergy(object obj)
    {
        Debug.Log(" 获得体力信息 ");
        GetFreeEnergyResponse response =  UnitySingleton<NetworkManager>.Instance.Parse<GetFreeEnergyResponse>(obj);
        // tmZone 0 表面领取剩余时间为0了  总开 和 剩余的两个界面

        
        if (response.tmZone == 0)
        {
            basePanel.view[0].SetActive(true);
            basePanel.view[1].SetActive(false);
            basePanel.label[0].text = GameTools.GetErrCodeText(8174, new string[] { response.nextAt.ToString() });
        }
        else
        {

            basePanel.view[0].SetActive(false);
            basePanel.view[1].SetActive(true);
            if (response.reced == 1)
            {
                // Already claimed: the button and the countdown label are both hidden, and no
                // timer is started.
                basePanel.btns[0].GetComponent<SetButtonAtate>().SetState(false);
                basePanel.label[1].gameObject.SetActive(false);
                basePanel.btns[0].gameObject.SetActive(false);
            }
            else
            {
                basePanel.btns[0].GetComponent<SetButtonAtate>().SetState(true);
                basePanel.label[1].gameObject.SetActive(true);
                basePanel.btns[0].gameObject.SetActive(true);
                // Cancel any earlier countdown first so only one delayed re-request is pending.
                // For example, with leftSeconds 90 the panel asks for the state again 90 seconds
                // later.
                if (cdTimer.Active)
                    cdTimer.Cancel();
                 vp_Timer.In(response.leftSeconds, () =>
                                                     {
                                                         GetFreeEnergyPacket pack = new GetFreeEnergyPacket();
                                                         GameMain.Instance.Send(pack);

                                                     }, cdTimer);
            }
            
        }
    }

    private void resp_RecFreeEnergy(object obj)
    {
        // The claim reply's content is not read; the panel re-requests the full state so the view
        // reflects the server.
        GetFreeEnergyPacket pack = new GetFreeEnergyPacket();
        GameMain.Instance.Send(pack);

        
    }


}
