/*
 * Shows an unlocked skill's name and ignores the back button for delayTime seconds after each
 * enable, after which the button hides the panel.
 */
using UnityEngine;

public class UnLockSkillPanel : MonoBehaviour
{
    public UILabel skillName;
    public GameObject backBtn;
     public float delayTime = 3;
    bool canClick = false;

    public void SetSkillName(string name)
    {
        skillName.text = name;
    }

    void OnEnable()
    {
        UIEventListener.Get(backBtn).onClick += OnExit;
        // Invoke finds the method by this string, so renaming openBoxEnble requires the same
        // change here.
        Invoke("openBoxEnble", delayTime);
    }

    public void OnExit(GameObject obj)
    {
        if (canClick)
            gameObject.SetActive(false);
    }

    public void openBoxEnble()
    {
        canClick = true;
    }
}
