/*
 * Base for popup windows: each time it is enabled, every child of its btn child gets a click
 * handler. Names containing Cancel close the popup, and all other buttons call the subclass's
 * UseBtnClickHandler.
 */
using UnityEngine;

/*
 * 弹出窗口
 */
public abstract class PopWinowPanel : MonoBehaviour
{
    public abstract void InitModel(params object[] args);
    public abstract void UseBtnClickHandler(GameObject useBtn);

    public void OnEnable()
    {
        Transform btn = transform.Find("btn");
        foreach (Transform child in btn)
        {
            if (child.name.Contains("Cancel"))
                UIEventListener.Get(child.gameObject).onClick += CancelBtnClickHandler;
            else
            {
                UIEventListener.Get(child.gameObject).onClick += UseBtnClickHandler;
            }
        }
    }

    public virtual void CancelBtnClickHandler(GameObject cancelBtn)
    {
        Destroy(gameObject);
    }
}
