/*
 * Shows a skill banner each time the object is enabled. The caster icon, name and skill name are
 * filled in while the banner stays hidden. It appears at the sk animation's first finish signal,
 * replays its slide-in tween, and is hidden after delayTime seconds.
 */
using Skill;
using UnityEngine;

public class SoulSkillTip : MonoBehaviour
{
    [HideInInspector]
    public string invokerName;
    public int invokerId;
    public string skillName;
    public float delayTime = 2;            // 显示时间
    public bool isShipSkill;               //是否是机甲技能

    void OnEnable()
    {
        // The handler unsubscribes itself when it fires, so each enable adds exactly one
        // subscription. invokerName, invokerId, skillName and isShipSkill must be set before
        // enabling.
        transform.Find("sk").GetComponent<UI2DSpriteAnimation>().firstFinishSignal += setTweenPositionAct;
        transform.Find("BG_").gameObject.SetActive(false);
        if (isShipSkill)
            GameTools.ShowMotherShipPicIcon(transform.Find("BG_/jiniangICon").GetComponent<UITexture>(), invokerId);
        else
            GameTools.ShowSoulQIcon(transform.Find("BG_/jiniangICon").GetComponent<UI2DSprite>(), invokerId);
        transform.Find("BG_/NAme_label").GetComponent<UILabel>().text = invokerName;
        transform.Find("BG_/SKILL_name").GetComponent<UILabel>().text = skillName;
    }

    public void Hide()
    {
        // This only deactivates the object, so enabling it again re-runs OnEnable and the whole
        // sequence.
        gameObject.SetActive(false);
    }

    public void setTweenPositionAct()
    {
        transform.Find("sk").GetComponent<UI2DSpriteAnimation>().firstFinishSignal -= setTweenPositionAct;
        transform.Find("BG_").gameObject.SetActive(true);
        transform.Find("BG_").GetComponent<TweenPosition>().ResetToBeginning();
        transform.Find("BG_").GetComponent<TweenPosition>().PlayForward();
        Invoke("Hide", delayTime);
    }
}
