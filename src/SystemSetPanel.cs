/*
 * Edits audio and notification settings. Awake copies saved values from gameData into the mSave
 * fields, keeping their true defaults when gameData is null, and sets each toggle's starting
 * state. Toggle callbacks then write changes straight into gameData and the audio manager.
 * OnDisable saves gameData, so closing the panel persists what changed.
 */
using UnityEngine;
using Audio;
using Core;

public class SystemSetPanel : MonoBehaviour
{
	public UIToggle yinyueOpen;
	public UIToggle yinyueClose;
	public UIToggle yinxiaoOpen;
	public UIToggle yinxiaoClose;

    public UIToggle noticeBoss;
    public UIToggle noticeEnergyFull;
    public UIToggle noticeEnergySupply;
    public UIToggle noticeBuildFree;
    public UIToggle noticeExpeditionComplete;
    public UIToggle noticeStoreRefresh;
    
	/// <summary>
	/// These fields hold the values read in Awake; being public, they can take inspector defaults,
	/// but gameData overrides them when present.
	/// </summary>
	public bool mSaveAudioType = true;
	public bool mSaveSoundEffect = true;

    public bool mSaveNoticeBossEnable = true;
    public bool mSaveNoticeEnergyFullEnable = true;
    public bool mSaveNoticeEnergySupplyEnable = true;
    public bool mSaveNoticeBuildFreeEnable = true;
    public bool mSaveNoticeExpeditionCompleteEnable = true;
    public bool mSaveNoticeStoreRefreshEnable = true;

	void Awake()
	{
		if (GameDataManager.Instance.gameData != null) {
			mSaveAudioType = GameDataManager.Instance.gameData.bMusicEnable;
			mSaveSoundEffect = GameDataManager.Instance.gameData.bSoundEnable;
            mSaveNoticeBossEnable = GameDataManager.Instance.gameData.bNoticeBossEnable;
            mSaveNoticeEnergyFullEnable = GameDataManager.Instance.gameData.bNoticeEnergyFullEnable;
            mSaveNoticeEnergySupplyEnable = GameDataManager.Instance.gameData.bNoticeEnergySupplyEnable;
            mSaveNoticeBuildFreeEnable = GameDataManager.Instance.gameData.bNoticeBuildFreeEnable;
            mSaveNoticeExpeditionCompleteEnable = GameDataManager.Instance.gameData.bNoticeExpeditionCompleteEnable;
            mSaveNoticeStoreRefreshEnable = GameDataManager.Instance.gameData.bNoticeStoreRefreshEnable;
		}
		
		// Each open/close pair gets exactly one toggle that starts active, matching the saved
		// flag.
		if (mSaveAudioType) 
		{
			yinyueOpen.startsActive = true;
			yinyueClose.startsActive = false;
		} 
		else 
		{
			yinyueClose.startsActive = true;
			yinyueOpen.startsActive = false;
		}
		
		if (mSaveSoundEffect) 
		{
			yinxiaoOpen.startsActive = true;
			yinxiaoClose.startsActive = false;
		} 
		else 
		{
			yinxiaoClose.startsActive = true;
			yinxiaoOpen.startsActive = false;
		}

        // The notice toggles are null-checked, so a layout may leave any of them unassigned.
        if (noticeBoss != null)
        {
            noticeBoss.startsActive = mSaveNoticeBossEnable;
        }
        if (noticeEnergyFull != null)
        {
            noticeEnergyFull.startsActive = mSaveNoticeEnergyFullEnable;
        }
        if (noticeEnergySupply != null)
        {
            noticeEnergySupply.startsActive = mSaveNoticeEnergySupplyEnable;
        }
        if (noticeBuildFree != null)
        {
            noticeBuildFree.startsActive = mSaveNoticeBuildFreeEnable;
        }
        if (noticeExpeditionComplete != null)
        {
            noticeExpeditionComplete.startsActive = mSaveNoticeExpeditionCompleteEnable;
        }
        if (noticeStoreRefresh != null)
        {
            noticeStoreRefresh.startsActive = mSaveNoticeStoreRefreshEnable;
        }

		// Binds the close sprite at Sprite/btnClose under this transform to OnReturn.
		GameTools.RegisterBtn (this.transform,"Sprite/btnClose",OnReturn);   
	}
	
	//点击返回键
	public void OnReturn()
	{
		Destroy(this.gameObject);
	}
	
	
	/// <summary>
	/// Destroying an active panel disables it first, so OnReturn also triggers this save.
	/// </summary>
	void OnDisable()
	{
		GameDataManager.Instance.Save();	
	}
	
	public void OnPlayAudio()
	{
		// Both toggles of a pair fire on a change. Acting only when the current toggle became true
		// keeps the one switching off from undoing the choice.
		if (UIToggle.current.value)
		{
			// Sets the player flag and the stored setting, then plays the background clip, so
			// music resumes as soon as it is switched on.
			AudioManagerV2.Instance.PlayOrStop = true;
			GameDataManager.Instance.gameData.bMusicEnable = true;
			AudioManagerV2.Instance.PlayBackgroundSound(AudioManagerV2.Instance.bgClip);
		}
	}
	
	public void OnStopAudio()
	{		
		if (UIToggle.current.value)
		{
			AudioManagerV2.Instance.PlayOrStop = false;
			GameDataManager.Instance.gameData.bMusicEnable = false;
			AudioManagerV2.Instance.StopBackgroundSound();
		}
	}

	public void OnOpenSoundEffect()
	{
		if (UIToggle.current.value)
		{
			// The effect handlers only flip flags; nothing is stopped or started here.
			AudioManagerV2.Instance.PlayOrStopEffect = true;
			GameDataManager.Instance.gameData.bSoundEnable = true;
		}
	}
	
	public void OnCloseSoundEffect()
	{
		if (UIToggle.current.value)
		{
			AudioManagerV2.Instance.PlayOrStopEffect = false;
			GameDataManager.Instance.gameData.bSoundEnable = false;
		}
	}



    /// <summary>
    /// Each notice has a single toggle, so these handlers copy its value whether it turned on or
    /// off.
    /// </summary>
    public void OnNoticeBossEnable()
    {
        GameDataManager.Instance.gameData.bNoticeBossEnable = UIToggle.current.value;
    }
    public void OnNoticeEnergyFullEnable()
    {
        GameDataManager.Instance.gameData.bNoticeEnergyFullEnable = UIToggle.current.value;
    }
    public void OnNoticeEnergySupplyEnable()
    {
        GameDataManager.Instance.gameData.bNoticeEnergySupplyEnable = UIToggle.current.value;
    }
    public void OnNoticeBuildFreeEnable()
    {
        GameDataManager.Instance.gameData.bNoticeBuildFreeEnable = UIToggle.current.value;
    }
    public void OnNoticeExpeditionCompleteEnable()
    {
        GameDataManager.Instance.gameData.bNoticeExpeditionCompleteEnable = UIToggle.current.value;
    }
    public void OnNoticeStoreRefreshEnable()
    {
        GameDataManager.Instance.gameData.bNoticeStoreRefreshEnable = UIToggle.current.value;
    }



}
