/*
 * One-time speech tip. Show reads the desc and works out the speaker's name. Update reveals one
 * more character every showOneWordTime seconds. IsFinishShow and SetFinishText let the caller
 * check whether the reveal is done or jump to the full text.
 */
using UnityEngine;

/// <summary>
/// 新手说词提示，一次性的
/// </summary>
public class GuideTipPanel : MonoBehaviour
{

    public UILabel txtWalk;
    public UILabel txtName;

    /// <summary>
    /// Seconds between reveal steps, so the default of 1 shows one character per second.
    /// </summary>
    public float showOneWordTime = 1;
    private float showWordTime = 0;

    private string word;
    private int wordIndex = 0;

    private string id;
    private string roleName;

    private UI2DSprite m_icon;

    public void Show(string desc, int heroid)
    {
        m_icon = TransformHelper.FindChild<UI2DSprite>(transform, "icon");
        // A heroid of 0 falls back to hero 6202 for both the icon and the name lookup.
        if (heroid == 0)
            heroid = 6202;
        GameTools.ShowSoulQIcon(m_icon, heroid);

        showWordTime = showOneWordTime;
        string[] strs = desc.Split("#"[0], System.StringSplitOptions.RemoveEmptyEntries);
        id = strs[0];
        // With a first field of "0", the second field is the text and the speaker is the player's
        // nickname.
        if (id == "0")
        {
            word = strs[1];
            roleName = Singleton<DataPool>.Instance.roleInfo.nickname;
        }
        else
        {
            // A desc with no '#' is the text itself, and the name comes from the hero config. If
            // that lookup fails, 1000 gives the nickname, 1001 gives "A.I.", and any other id
            // falls back to hero 6202's name.
            if (strs.Length == 1)
            {
                word = strs[0];
                ConfigHeroVo heroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(heroid);
                if (heroVo != null)
                {
                    roleName = heroVo.name;
                }
                else
                {
                    if (heroid == 1000)
                    {
                        roleName = Singleton<DataPool>.Instance.roleInfo.nickname;
                    }
                    else if (heroid == 1001)
                    {
                        roleName = "A.I.";
                    }
                    else
                    {
                        ConfigHeroVo mlVo = StaticDataPool.configHeroPool.GetConfigHeroVo(6202);
                        roleName = mlVo.name;
                    }
                } 
                
            }
            else if (strs.Length == 3)
            {
                // Three fields mean name, then text. For example "Kai#x#Hi [0]" gives the speaker
                // "Kai" and the text "Hi " followed by the player's nickname.
                roleName = strs[1];
                word = strs[2];
                word = word.Replace("[0]", Singleton<DataPool>.Instance.roleInfo.nickname);
            }
        }
        txtName.pivot = UIWidget.Pivot.Left;
        txtName.text = roleName;
        txtWalk.text = "";
    }

    void Update()
    {
        showWordTime -= Time.deltaTime;
        if (showWordTime <= 0)
        {
            if (wordIndex < word.Length)
            {
                // An NGUI tag is revealed whole. For "[b][i]x" the first tick shows "[b]" and the
                // next shows "[b][i]x". Every '[' needs a later ']'.
                if (word[wordIndex] == '[')
                {
                    int closeIndex = word.IndexOf(']', wordIndex);
                    // If the tag ends the text or another tag follows it, the step stops at ']'.
                    // Otherwise it also takes the character after the tag.
                    if (closeIndex + 1 >= word.Length || word[closeIndex + 1] == '[')
                        wordIndex = closeIndex;
                    else
                        wordIndex = closeIndex + 1;
                }
                // Shows everything up to and including wordIndex.
                txtWalk.text = word.Substring(0, wordIndex + 1);
                wordIndex++;
                showWordTime = showOneWordTime;
            }

        }
    }

    public bool IsFinishShow()
    {
        if (wordIndex < word.Length)
            return false;
        return true;
    }

    public void SetFinishText()
    {
        txtWalk.text = word.Substring(0, word.Length);
        // Setting the index to the length makes IsFinishShow return true and stops Update from
        // revealing any more.
        wordIndex = word.Length;
    }

}
