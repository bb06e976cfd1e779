/*
 * Offers a store-review reward. On enable it shows the store icon for the current platform, reads
 * the reward and link from the data pool model, and lists the reward. The claim button is enabled
 * only after the link button has opened the review page and set a per-role PlayerPrefs flag.
 * Claiming is sent through GGameMsgProcess, and GetCommentGift shows the reward panel and destroys
 * this one.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System;
using Core;

public class FocusOnGooglePlayPanel : MonoBehaviour {
    public GameObject btnLink;
    public GameObject btnGetReward;
    public GameObject btnClosePanel;
    public GameObject googleIcon;
    public GameObject appleIcon;
    public UIGrid gridReward;

    private GetCommentResponse commentRewrad;
    private string key_PlayerPrefs_FocusOnGooglePlay;
    private bool isFocusOnGooglePlay;

    void OnEnable()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            googleIcon.SetActive(false);
            appleIcon.SetActive(true);
        }
        else
        {
            googleIcon.SetActive(true);
            appleIcon.SetActive(false);
        }

        UIEventListener.Get(btnLink).onClick = BtnOnClick;
        UIEventListener.Get(btnGetReward).onClick = BtnOnClick;
        UIEventListener.Get(btnClosePanel).onClick = BtnOnClick;

        // The reward comes from the model, so the model must be filled before the panel is
        // enabled; no request is sent here.
        commentRewrad = Singleton<DataPool>.Instance.focusOnGooglePlayModel.commentRewradResponse;
        key_PlayerPrefs_FocusOnGooglePlay = "key_PlayerPrefs_FocusOnGooglePlay" + Singleton<DataPool>.Instance.acountInfo.rolerId;

        ShowBtnFocusOnGoogle();

        ShowReward(commentRewrad);
    }

    void ShowBtnFocusOnGoogle()
    {
        // A missing key reads as 0, so a new role starts with the claim button disabled and grey.
        isFocusOnGooglePlay = PlayerPrefs.GetInt(key_PlayerPrefs_FocusOnGooglePlay, 0) != 0;
        if(isFocusOnGooglePlay)
        {
            btnGetReward.GetComponent<Collider>().enabled = true;
            btnGetReward.GetComponent<UI2DSprite>().color = Color.white;
        }
        else
        {
            // Disabling the collider blocks clicks, and the grey tint marks the button as
            // unavailable.
            btnGetReward.GetComponent<Collider>().enabled = false;
            btnGetReward.GetComponent<UI2DSprite>().color = Color.gray;
        }
    }

    void BtnOnClick(GameObject go)
    {
        switch (go.name)
        {
            case "linkBtn":
                print("-- debug -- comment_url base64 = " + commentRewrad.comment_url);
                byte[] bytes = Convert.FromBase64String(commentRewrad.comment_url);
                string text = System.Text.Encoding.Default.GetString(bytes);
                // On iPhone the decoded link is replaced by a fixed one; all other platforms use
                // the decoded text.
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                   text = "https://app.adjust.com/TRACKER_TOKEN_PLACEHOLDER";
                }
                print("-- debug -- comment_url string = " + text);
                Application.OpenURL(text);
                // Setting the flag and refreshing enables the claim button at once.
                PlayerPrefs.SetInt(key_PlayerPrefs_FocusOnGooglePlay, 1);
                ShowBtnFocusOnGoogle();
                break;

            case "getBtn":
                GGameMsgProcess.GetInstance().SendGetCommentGiftGoogle();
                break;

            // The refuse button and the mask both close the panel by its panel id, unlike
            // GetCommentGift, which destroys the panel directly.
            case "RefuseBtn":
            case "mask":
                GameTools.ClosePanelID(PANEL_ID.FocusOnGooglePlayPanel);
                break;
        }
    }
	
	public void GetCommentGift()
	{
		ShowReward(commentRewrad, true);
		Destroy(gameObject);
	}

    /// <summary>
    /// Nonzero gold and diamond are copied, and the two item slots become type-0 drops with
    /// negative counts clamped to 0; this reward has no equipment slots.
    /// </summary>
    private void ShowReward(GetCommentResponse rewrad, bool isShow = false)
    {
        CommonReward rev = new CommonReward();
        if (rewrad.gold != 0)
            rev.gold = rewrad.gold;

        if (rewrad.diamond != 0)
            rev.diamond = rewrad.diamond;

        if (rewrad.item_1 != 0)
            rev.item.Add(new ItemDrop { type = 0, itemId = rewrad.item_1, num = rewrad.item_num_1 < 0 ? 0 : rewrad.item_num_1 });

        if (rewrad.item_2 != 0)
            rev.item.Add(new ItemDrop { type = 0, itemId = rewrad.item_2, num = rewrad.item_num_2 < 0 ? 0 : rewrad.item_num_2 });

        if (isShow)
            Singleton<SceneMgr>.Instance.CreateCommandPanel(rev);
        else
            GameTools.ShowCommonReward(gridReward, rev);
    }
}
