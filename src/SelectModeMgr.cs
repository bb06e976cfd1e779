/*
 * Colours the easy, normal and hard difficulty icons and their selection objects. mReset turns
 * every one of them black. SetStar whitens each icon and the first object of its list, and hooks
 * the click callback onto those first objects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///  每一种难度对应的星级管理
/// </summary>
public class selectModeMgr : MonoBehaviour {
    //简单
    public GameObject easyIcon;
    public List<GameObject> easySelect;
    //普通
    public GameObject normalIcon;
    public List<GameObject> normalSelect;
    //困难
    public GameObject hardIcon;
    public List<GameObject> hardSelect;

    void Awake() {
        mReset();
    }
    /// <summary>
    /// 设置难度星级显示
    /// </summary>
    /// <param name="starNum">当前星星数量,默认0</param>
    public void SetStar(mStarNum starNum, Action<GameObject> OnClickCallBack) {
        // The other objects in each list stay black after this reset; a star value outside the
        // four named cases leaves everything black and the click handlers as they were.
        mReset();
        switch(starNum) {
            case mStarNum.ZeroStart:
            case mStarNum.OneStart:
            case mStarNum.TwoStart:
            case mStarNum.ThreeStart:
                easyIcon.GetComponent<UIWidget>().color = Color.white;
                easySelect[0].GetComponent<UIWidget>().color = Color.white;
                // Handlers are assigned with =, so each call to SetStar replaces the earlier callback and
                // one click fires it once.
                UIEventListener.Get(easySelect[0]).onClick = OnClickCallBack;
                normalIcon.GetComponent<UIWidget>().color = Color.white;
                normalSelect[0].GetComponent<UIWidget>().color = Color.white;
                UIEventListener.Get(normalSelect[0]).onClick = OnClickCallBack;
                hardIcon.GetComponent<UIWidget>().color = Color.white;
                hardSelect[0].GetComponent<UIWidget>().color = Color.white;
                UIEventListener.Get(hardSelect[0]).onClick = OnClickCallBack;
                break;
        }
    }

    void mReset() {
        easyIcon.GetComponent<UIWidget>().color = Color.black;
        // Each list entry must carry a UIWidget, and SetStar also needs at least one entry per
        // list.
        easySelect.ForEach(t => t.GetComponent<UIWidget>().color = Color.black);
        normalIcon.GetComponent<UIWidget>().color = Color.black;
        normalSelect.ForEach(t => t.GetComponent<UIWidget>().color = Color.black);
        hardIcon.GetComponent<UIWidget>().color = Color.black;
        hardSelect.ForEach(t => t.GetComponent<UIWidget>().color = Color.black);
    }
}
