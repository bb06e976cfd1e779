/*
 * Shows chapter unlock text, prefixed with NGUI's [b] bold tag.
 */
using UnityEngine;

public class UnLockChapterPanel : MonoBehaviour {

    public UILabel labContent;

    public void SetContent(string strContent)
    {
        labContent.text = "[b]"+strContent;
    }
}
