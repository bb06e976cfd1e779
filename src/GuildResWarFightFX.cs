/*
 * Shows one kill announcement whenever its GameObject is enabled. It fills the label from info,
 * shows the soul's portrait and plays the kill clip named by info.audioName. After delayTime it
 * deactivates itself, which is what lets GuildFightPanel.OnUpdate show the next queued
 * announcement.
 */
using Audio;
using UnityEngine;
using com.lorlatra.battlemodule;

public class GuildResWarFightFX : MonoBehaviour
{

    /// <summary>
    /// Seconds the announcement stays visible before Hide runs.
    /// </summary>
    public float delayTime = 2.0f;

    [HideInInspector]
    public KillFxInfo info = new KillFxInfo();

    [HideInInspector]
    [EnumFlags]
    public AudioSourceRes.MyAudioType audioType = AudioSourceRes.MyAudioType.Music;

    private void OnEnable()
    {
        // Reads info, so info must be assigned before the object is activated.
        this.GetComponent<UILabel>().text = info.str;


        transform.Find("roleName").GetComponent<UILabel>().text = info.roleName;
        GameTools.ShowHeroSkillFlowLihui(transform.Find("roleName/roleIcon").GetComponent<UI2DSprite>(), info.soulId.ToString());


        // Clips are looked up by audioName in the guild kill category, so the streak number
        // doubles as the clip name.
        AudioClip audioClip = CurLevelResPool.Instance.LoadMusicRes(musicType.GUILD_killFx, info.audioName);
        AudioManagerV2.Instance.PlaySound(audioClip);
        // A new Hide is scheduled on every enable, so each showing lasts delayTime seconds.
        Invoke("Hide", delayTime);
    }


    public void OnDestroy()
    {
        if (audioType == AudioSourceRes.MyAudioType.Music)
        {
        }
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
