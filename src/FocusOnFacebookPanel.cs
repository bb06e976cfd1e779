/*
 * On enable, sends a gift request and listens for two replies. Reply 2361 carries the reward and
 * link, which are listed before the background is revealed. Reply 2362 reports whether the claim
 * succeeded. The link button decodes the base64 link, opens it and stores a per-role PlayerPrefs
 * flag that decides which of the two claim buttons appears. OnDisable removes both listeners.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System.IO;
using System;

public class FocusOnFacebookPanel : MonoBehaviour
{
	public GameObject btnLinkFocusOnFacebook;
	public GameObject btnNoFocusOnFacebook;
	public GameObject btnFocusOnFacebook;
	public GameObject btnClosePanel;
	public UIGrid gridReward;
	public GameObject bg;

	private FacebookGiftResponse focusOnFacebookRewrad;
	private string key_PlayerPrefs_FocusOnFacebook;
	private bool isFocusOnFacebook;

	void OnEnable ()
    {
        Facebook_Gift_Packet t = new Facebook_Gift_Packet();
        GameMain.Instance.Send(t);

		GameMain.Instance.evt.AddListener(2361, OnResponseFacebook_Gift);
        GameMain.Instance.evt.AddListener(2362, OnResponseGetFacebook_Gift);

        // The key is suffixed with the role id, so each role on the device keeps its own flag.
        key_PlayerPrefs_FocusOnFacebook = "key_PlayerPrefs_FocusOnFacebook" + Singleton<DataPool>.Instance.acountInfo.rolerId;
        ShowBtnFocusOnFacebook();

        UIEventListener.Get(btnLinkFocusOnFacebook).onClick = BtnOnClick;
        UIEventListener.Get(btnNoFocusOnFacebook).onClick = BtnOnClick;
        UIEventListener.Get(btnFocusOnFacebook).onClick = BtnOnClick;
        UIEventListener.Get(btnClosePanel).onClick = BtnOnClick;
        // The background stays hidden until OnResponseFacebook_Gift handles the reward reply.
        bg.SetActive(false);
	}

    void ShowBtnFocusOnFacebook()
    {
        // A missing key reads as 0, meaning not followed; any nonzero value counts as followed.
        isFocusOnFacebook = PlayerPrefs.GetInt(key_PlayerPrefs_FocusOnFacebook, 0) != 0;

        btnNoFocusOnFacebook.SetActive(!isFocusOnFacebook);
        btnFocusOnFacebook.SetActive(isFocusOnFacebook);
    }
        
    void BtnOnClick(GameObject go)
    {
        switch (go.name)
        {
            // focusOnFacebookRewrad is set only when the 2361 reply arrives.
            case "linkBtn":
                print("-- debug -- facebook_url base64 = " + focusOnFacebookRewrad.facebook_url);
                byte[] bytes = Convert.FromBase64String(focusOnFacebookRewrad.facebook_url);
                // Decodes the bytes with the platform default encoding.
                string text = System.Text.Encoding.Default.GetString(bytes);
                print("-- debug -- facebook_url string = " + text);
                Application.OpenURL(text);
                // Setting the flag and refreshing swaps the closed claim button for the open one
                // right away.
                PlayerPrefs.SetInt(key_PlayerPrefs_FocusOnFacebook, 1);
                ShowBtnFocusOnFacebook();
                break;
            case "getBtnOpen":
                // Claims by sending back the reward_id from the earlier reply; the result arrives
                // as event 2362.
                Get_Facebook_Gift_Packet obj = new Get_Facebook_Gift_Packet();
                obj.data.reward_id = focusOnFacebookRewrad.reward_id;
                GameMain.Instance.Send(obj);
                break;
            case "getBtnClose":
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3196));
                break;
            case "mask":
                Destroy(gameObject);
                break;
        }
    }

    void OnDisable ()
	{
        GameMain.Instance.evt.RemoveListener(2361, OnResponseFacebook_Gift);
        GameMain.Instance.evt.RemoveListener(2362, OnResponseGetFacebook_Gift);
	}

	private void OnResponseFacebook_Gift(object param)
	{
		// The event payload is the raw protobuf bytes of the reply.
		byte[] buff = (byte[])param;
		Stream ms = new MemoryStream(buff);
		FacebookGiftResponse k = ProtoBuf.Serializer.Deserialize<FacebookGiftResponse>(ms);
		focusOnFacebookRewrad = k;
		ShowReward(focusOnFacebookRewrad);
		bg.SetActive(true);
    }

    private void OnResponseGetFacebook_Gift(object param)
    {
        byte[] buff = (byte[])param;
        Stream ms = new MemoryStream(buff);
        GetFacebookGiftResponse response = ProtoBuf.Serializer.Deserialize<GetFacebookGiftResponse>(ms);

        // Only is_get_reward equal to 1 is handled; any other value leaves the panel open with no
        // message.
        if (response.is_get_reward == 1)
        {
            ShowReward(focusOnFacebookRewrad, true);
            MainUI mainui = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainUI2] as MainUI;

            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Builds a CommonReward from the nonzero fields. Gold and diamond are copied as they are.
    /// Items become type-0 drops with negative counts clamped to 0, so item_1=501 with
    /// item_num_1=-2 adds item 501 with num 0. Equipment becomes type-3 drops with unclamped
    /// counts. isShow true opens a reward panel; false fills gridReward in place.
    /// </summary>
    private void ShowReward(FacebookGiftResponse rewrad, bool isShow = false)
    {
        CommonReward rev = new CommonReward();
        if (rewrad.gold != 0)
            rev.gold = rewrad.gold;

        if (rewrad.diamond != 0)
            rev.diamond = rewrad.diamond;

        if (rewrad.item_1 != 0)
            rev.item.Add(new ItemDrop { type = 0, itemId = rewrad.item_1, num = rewrad.item_num_1 < 0 ? 0 : rewrad.item_num_1});

        if (rewrad.item_2 != 0)
            rev.item.Add(new ItemDrop { type = 0, itemId = rewrad.item_2, num = rewrad.item_num_2 < 0 ? 0 : rewrad.item_num_2 });

        if (rewrad.equip_1 != 0)
            rev.item.Add(new ItemDrop { type = 3, itemId = rewrad.equip_1, num = rewrad.equip_num_1 });

        if (rewrad.equip_2 != 0)
            rev.item.Add(new ItemDrop { type = 3, itemId = rewrad.equip_2, num = rewrad.equip_num_2 });

		if (isShow)
			Singleton<SceneMgr>.Instance.CreateCommandPanel(rev);
		else
			GameTools.ShowCommonReward(gridReward, rev);
	}
}
