/*
 * Shows one dial slot. Create keeps the drop id in nowId, adds an item frame child on first use
 * and fills it for that id; AnimSelect toggles the highlight that moves across the cells while the
 * dial spins.
 */
using UnityEngine;
public class DialItemCell : MonoBehaviour
{

    public UI2DSprite sp;
    public GameObject animObject;
    public UILabel labNum;
    public int nowId;
    private GameObject goDaojukuang;

    public void Create(int id)
    {
        nowId = id;
        #region  道具框

        // The frame is added only when no child of this name exists, so later Create calls on the
        // same cell reuse the frame from the first call.
        if (transform.Find("DropItemGridTiny(Clone)") == null)
        {
            string pName = DragItem.commonPrePath + "/" + DragItem.daojukuang;

            goDaojukuang = GameTools.AddChild(gameObject, pName);
            goDaojukuang.transform.localScale *= 1.5f;
        }

        Singleton<DataPool>.Instance.mActiveManager.GoInitModel(goDaojukuang.GetComponent<BoxItemGrid>(), id);
        #endregion
        animObject.SetActive(false);


    }

    public void AnimSelect(bool bl)
    {
        animObject.SetActive(bl);
    }
}
