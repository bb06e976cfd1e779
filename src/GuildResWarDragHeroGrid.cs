/*
 * Drives one hero model that the player drags or taps into the four guild resource war slots.
 * OnDragDropStart begins a drag (GuildResWarHeroPos calls it for a model already in a slot).
 * NGUI's OnDrag then makes the model follow the pointer, and OnDragEnd drops it on
 * UICamera.hoveredObject. DealDragFinishFromUI places, moves, swaps or returns the model, keeping
 * three records in step: the slot's DBID, the slot's PkData in GuildModel, and the hero list in
 * GuildResWarSelectHeroPanel. mDragModelSource tells whether the model sits in a slot or came from
 * the list, and picks the branch taken.
 */
using System;

using proto.common;

using UnityEngine;

using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using Core;
using U3D_Render.Common;
using mGame;

public class GuildResWarDragHeroGrid : MonoBehaviour
{
    /// <summary>
    /// Placements set this to fromPos, and returns to the list set it back to fromGrid.
    /// </summary>
    public MorraScene_DragHeroGrid.DragModelSource mDragModelSource;

    public long dbId;
    public PkData heroInfo;

    public Collider mCollider;
    public GameObject heroAnimGameObject;

    /// <summary>
    /// True between OnDragDropStart and OnDragEnd; OnDrag and OnDragEnd ignore events while it is
    /// false.
    /// </summary>
    bool bDropStart = false;

    /// <summary>
    /// Public so GuildResWarHeroPos can call it right after reactivating a pooled model, before
    /// Unity would run it, so mCollider is set when the drag begins.
    /// </summary>
    public void Start()
    {
        mCollider = GetComponent<Collider>();
    }

    void OnDrag(Vector2 delta)
    {
        if (bDropStart)
            OnDragDropMove();
    }

    void OnDragEnd()
    {
        if (bDropStart)
        {
            OnDragDropRelease(UICamera.hoveredObject);
            bDropStart = false;
            // Invoke looks the method up by name, so renaming SetIsClickOrDrag breaks it; the flag
            // turns true 0.3 s after the drop.
            Invoke("SetIsClickOrDrag", 0.3f);
        }
    }

    public void SetIsClickOrDrag()
    {
        Singleton<GuildModel>.Instance.isClickOrDragHero = true;
    }

    /// <summary>
    ///  从坟场选择 ==》 调用  OnDrag ==》 触发本事件
    ///  从引脚选择 ==》 调用  OnDrag ==》 触发本事件
    /// </summary>
    public void OnDragDropStart()
    {
        bDropStart = true;    

        // Turning off its own collider keeps the dragged model out of the raycast, so
        // UICamera.hoveredObject reports the slot beneath it; release and press-finish turn it
        // back on.
        if (mCollider != null)
            mCollider.enabled = false;

        // The model plays a looping move animation while it is dragged.
        heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
        heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.move.ToString();

        transform.position = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
    }

    public void OnDragDropMove()
    {
        transform.position = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
    }

    public void OnDragDropRelease(GameObject surface)
    {
        //拖动关闭后  ==》释放 ==》 调用失去拖动==》 调用本事件

        DealDragFinishFromUI();
        if (mCollider != null)
            mCollider.enabled = true;
    }

    public void OnPressFinish()
    {
        DealPressFinishFromUI();
        if (mCollider != null)
            mCollider.enabled = true;
    }

    /// <summary>
    /// 1  从机娘选择 滑动到位置1 里面是空的 ==》 位子1 里面配置的 机娘 id
    /// 2 从引脚1 拖动到引脚2              上边已经有 引脚1 的机娘
    /// 3 从引脚1 拖动到引脚2              位置2 里面没有引脚1的机娘 
    /// 4 从引脚2 拖动到任意 位子 或者任意位置 ==》 释放 ==》回到任意位置 
    /// </summary>
    public void DealDragFinishFromUI()
    {
        // Any drop returns the animation to a looping stand.
        heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
        heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();

        GameObject draglistobj = UICamera.hoveredObject;    //当前鼠标位置的对象（被拖动的对象，鼠标位置的发射线碰到的第一个对象）

        if (draglistobj != null && draglistobj.name.StartsWith("TexPos"))
        {
            // Slots are named with their index after a colon, so a name such as TexPos:2 gives
            // posindex1 2.
            String[] strArr1 = draglistobj.transform.name.Split(':');
            int posindex1 = int.Parse(strArr1[1]);
            var posScript = draglistobj.GetComponent<GuildResWarHeroPos>();

            // An empty target slot (DBID -1) takes the hero; the source decides whether an old
            // slot must be cleared as well.
            if (posScript.DBID == -1)
            {
                //1  从机娘选择 滑动到位置1 里面是空的 ==》 位子1 里面配置的 机娘 id
                if (mDragModelSource == MorraScene_DragHeroGrid.DragModelSource.fromGrid)
                {
                    // Coming from the list, the model is parented to the slot, and the slot DBID,
                    // slot PkData and list entry are updated before the source becomes fromPos.
                    transform.parent = draglistobj.transform;
                    transform.localPosition = Vector3.zero;
                    posScript.DBID = dbId;
                    Singleton<GuildModel>.Instance.SetPkLeftPlayerData(posindex1, heroInfo);
                    GuildResWarSelectHeroPanel.instance.UpdateSelectHeroList(dbId, false);
                    mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromPos;
                }
                else
                {
                    // Coming from another slot, the old slot is found by matching dbID across the
                    // four PkData entries, then cleared with SetInitializePKData and DBID -1 after
                    // the new slot is filled. If no entry matches, no slot or data changes.
                    for (int i = 0; i < 4; i++)
                    {
                        PkData data = Singleton<GuildModel>.Instance.GetPkLeftPlayerData(i);
                        //2 从引脚1 拖动到引脚2              上边已经有 引脚1 的机娘
                        if (data.dbID == dbId)
                        {
                            int index = i;
                            transform.parent = draglistobj.transform;
                            transform.localPosition = Vector3.zero;
                            posScript.DBID = dbId;
                            Singleton<GuildModel>.Instance.SetPkLeftPlayerData(posindex1, heroInfo);
                            GuildResWarSelectHeroPanel.instance.UpdateSelectHeroList(dbId, false);
                            mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromPos;
                            Singleton<GuildModel>.Instance.SetInitializePKData(index);
                            GuildResWarSelectHeroPanel.instance.mPosArr[index].GetComponent<GuildResWarHeroPos>().DBID = -1;
                            break;
                        }
                    }
                }
            }
            else
            {
                if (mDragModelSource == MorraScene_DragHeroGrid.DragModelSource.fromGrid)
                {
                    // The previous occupant goes back to the list and pool before posScript.DBID
                    // is overwritten, which is why its id is saved in replacedDbId first.
                    transform.parent = draglistobj.transform;
                    transform.localPosition = Vector3.zero;
                    GuildResWarSelectHeroPanel.instance.UpdateSelectHeroList(posScript.DBID, true);
                    Singleton<GuildResWarDragHeroPool>.Instance.PushDragHeroModel(posScript.DBID);
                    var replacedDbId = posScript.DBID;
                    posScript.DBID = dbId;
                    mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromPos;
                    Singleton<GuildModel>.Instance.SetPkLeftPlayerData(posindex1, heroInfo);
                    // This looks up the pool entry for the previous occupant, so the source reset
                    // applies to the hero returned to the list.
                    GuildResWarDragHeroGrid replaced = Singleton<GuildResWarDragHeroPool>.Instance.HasHeroModel(replacedDbId);
                    replaced.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromGrid;
                    GuildResWarSelectHeroPanel.instance.UpdateSelectHeroList(dbId, false);
                }
                else
                {
                    for (int i = 0; i < 4; i++)
                    {
                        PkData data = Singleton<GuildModel>.Instance.GetPkLeftPlayerData(i);
                        // 两个位置上的机娘互换
                        if (data.dbID == dbId)
                        {
                            int fromIndex = i;
                            int toIndex = posindex1;
                            // This is the swap case: the occupant's model moves to the dragged
                            // hero's old slot. For A in slot 0 dropped on B in slot 2, fromIndex
                            // is 0 and toIndex is 2, and afterwards slot 0 holds B and slot 2
                            // holds A.
                            GuildResWarDragHeroGrid otherGrid = Singleton<GuildResWarDragHeroPool>.Instance.HasHeroModel(posScript.DBID);
                            transform.parent = draglistobj.transform;
                            transform.localPosition = Vector3.zero;
                            otherGrid.transform.parent = GuildResWarSelectHeroPanel.instance.mPosArr[fromIndex].transform;
                            otherGrid.transform.localPosition = Vector3.zero;
                            // dbID, heroID and heroName are copied into new PkData before either
                            // slot is written, so the second write does not use a slot the first
                            // one already replaced.
                            PkData fromData = new PkData();
                            PkData toData = new PkData();
                            PkData curFromData = Singleton<GuildModel>.Instance.GetPkLeftPlayerData(fromIndex);
                            fromData.dbID = curFromData.dbID;
                            fromData.heroID = curFromData.heroID;
                            fromData.heroName = curFromData.heroName;
                            PkData curToData = Singleton<GuildModel>.Instance.GetPkLeftPlayerData(toIndex);
                            toData.dbID = curToData.dbID;
                            toData.heroID = curToData.heroID;
                            toData.heroName = curToData.heroName;
                            Singleton<GuildModel>.Instance.SetPkLeftPlayerData(fromIndex, toData);
                            Singleton<GuildModel>.Instance.SetPkLeftPlayerData(toIndex, fromData);
                            GuildResWarSelectHeroPanel.instance.mPosArr[fromIndex].GetComponent<GuildResWarHeroPos>().DBID = toData.dbID;
                            GuildResWarSelectHeroPanel.instance.mPosArr[toIndex].GetComponent<GuildResWarHeroPos>().DBID = fromData.dbID;
                            break;
                        }
                    }
                }
            }
        }
        else  //没有在位置里面的
        {
            // When dropped outside any slot, a model that was in a slot clears that slot first,
            // reading the index from its parent's name the same way as above.
            if (mDragModelSource == MorraScene_DragHeroGrid.DragModelSource.fromPos)
            {
                String[] strArr = transform.parent.GetComponent<GuildResWarHeroPos>().name.Split(':');
                int posindex = int.Parse(strArr[1]);
                Singleton<GuildModel>.Instance.SetInitializePKData(posindex);
                GuildResWarSelectHeroPanel.instance.mPosArr[posindex].GetComponent<GuildResWarHeroPos>().DBID = -1;
            }

            // The model is then hidden and parked in the pool, reset to fromGrid, and its hero is
            // shown in the list again.
            Debug.Log("释放英雄" + dbId);
            //4 从引脚2 拖动到任意 位子 或者任意位置 ==》 释放 ==》回到任意位置 
            Singleton<GuildResWarDragHeroPool>.Instance.PushDragHeroModel(dbId);
            GuildResWarDragHeroGrid widget = Singleton<GuildResWarDragHeroPool>.Instance.HasHeroModel(dbId);
            widget.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromGrid;
            GuildResWarSelectHeroPanel.instance.UpdateSelectHeroList(dbId, true);
        }
    }

    public void DealPressFinishFromUI()
    {
        heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
        heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();

        // A tap fills the lowest-index slot whose dbID is -1. Only a fromGrid model is placed;
        // when all four are full, or the model came from a slot, the loop ends, tip 2203 is shown
        // and the model is pushed back to the pool.
        for (int i = 0; i < 4; i++)
        {
            if (Singleton<GuildModel>.Instance.GetPkLeftPlayerData(i).dbID == -1)
            {
                if (mDragModelSource == MorraScene_DragHeroGrid.DragModelSource.fromGrid)
                {
                    GuildResWarSelectHeroPanel.instance.mPosArr[i].GetComponent<GuildResWarHeroPos>().DBID = dbId;
                    transform.parent = GuildResWarSelectHeroPanel.instance.mPosArr[i].transform;
                    transform.localPosition = Vector3.zero;
                    Singleton<GuildModel>.Instance.SetPkLeftPlayerData(i, heroInfo);
                    GuildResWarSelectHeroPanel.instance.UpdateSelectHeroList(dbId, false);
                    mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromPos;
                    return;
                }
            }
        }
        GameTools.CreateTip(2203);//位置上已满不能上阵
        Singleton<GuildResWarDragHeroPool>.Instance.PushDragHeroModel(dbId);
    }
}
