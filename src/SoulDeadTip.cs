/*
 * Shows a one-shot death notice for a hero. It picks the left or right layout and message by side,
 * then destroys itself after delayTime seconds.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class SoulDeadTip : MonoBehaviour
{
    public float delayTime = 2;           // 显示时间
    public GameObject left;
    public GameObject right;
    public UIWidget bg;

    public void Create(ConfigHeroVo heroVo, SideType sideType)
    {
        GameTools.ShowSoulQIcon(transform.Find("_killed_infor").GetComponent<UI2DSprite>(), heroVo.id);
        if (sideType == SideType.SELF)
        {
            right.SetActive(false);
            left.SetActive(true);
            // The hero's name is passed as the sole argument to text 2198 for the own side and
            // 2197 otherwise.
            transform.Find("_killed_infor/label").GetComponent<UILabel>().text = GameTools.GetErrCodeText(2198, new string[] { heroVo.name });
        }
        else
        {
            left.SetActive(false);
            right.SetActive(true);
            transform.Find("_killed_infor/label").GetComponent<UILabel>().text = GameTools.GetErrCodeText(2197, new string[] { heroVo.name });
        }
        // Invoke finds Hide by name, so renaming Hide stops the timer.
        Invoke("Hide", delayTime);
    }

    public void Hide()
    {
        UnityEngine.Object.Destroy(gameObject);
    }
}
