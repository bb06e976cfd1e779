/*
 * Makes a hero model follow the pointer while it is dragged, then on release either places it into
 * a slot, swaps it with the slot's current occupant, or returns it to the pool. The icon script
 * calls Start and OnDragDropStart, and only after that do OnDrag and OnDragEnd act, because both
 * check bDropStart. mDragModelSource records whether the model came from the hero list (fromGrid)
 * or already sits in a slot (fromPos), and that decides the placement branch. Three stores are
 * kept in step: the slot's MorraHerroPos.DBID (-1 means empty), the per-index left-player data in
 * CurMorraManager, and the selected state in MorraPanel's hero list.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{/// <summary>
 /// 每个人物头像绑定的脚本 处理拖拽
 /// </summary>
    public class MorraScene_DragHeroGrid : MonoBehaviour
    {
        /// <summary>
        /// fromGrid means the model was taken from the hero list; fromPos means it sits under a
        /// slot. Every placement branch sets it to fromPos, and every model sent back to the pool
        /// is reset to fromGrid.
        /// </summary>
        public DragModelSource mDragModelSource;
        /// <summary>
        /// Compared against PkData.dbID and MorraHerroPos.DBID to find this hero's slot.
        /// </summary>
        public long dbId;
        public PkData heroInfo;
        /// <summary>
        /// Disabled for the length of a drag and re-enabled on release. While disabled, the model
        /// itself cannot be the hovered object.
        /// </summary>
        public Collider mCollider;
        public enum DragModelSource
        {
            fromPos,
            fromGrid
        }
        /// <summary>
        /// Also called directly by the list icon before OnDragDropStart, so mCollider is set even
        /// when Unity has not yet run Start on a pooled model.
        /// </summary>
        public void Start()
        {
            mCollider = GetComponent<Collider>();
        }
        /// <summary>
        /// Set only by OnDragDropStart and cleared in OnDragEnd. A drag that was not started
        /// through OnDragDropStart moves nothing and places nothing.
        /// </summary>
        private bool bDropStart = false;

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
            }
        }
        /// <summary>
        /// 开始拖拽执行
        /// </summary>
        public void OnDragDropStart()
        {
            bDropStart = true;
            if (mCollider != null)
                mCollider.enabled = false;


            // Loops the run animation while the model is held. Release switches it back to stand
            // in every case.
            heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
            heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.run.ToString();

            // Snaps the model to the pointer at once, rather than waiting for the first OnDrag.
            transform.position = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
        }
        /// <summary>
        /// 拖拽移动执行
        /// </summary>
        public void OnDragDropMove()
        {
            transform.position = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);
        }
        /// <summary>
        /// 拖拽结束时执行
        /// </summary>
        /// <param name="surface"></param>
        public void OnDragDropRelease(GameObject surface)
        {
            DealDragFinishFromUI();
            if (mCollider != null)
                mCollider.enabled = true;
        }
        public GameObject heroAnimGameObject;
        public void DealDragFinishFromUI()
        {
            heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
            heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.stand.ToString();
            

            GameObject obj = UICamera.hoveredObject;
            // Slots are recognised by a name starting with "TexPos" and a number after a colon,
            // for example "TexPos:2" gives index 2. int.Parse throws if the part after the colon
            // is missing or not numeric.
            if (obj != null&&obj.name.StartsWith("TexPos"))
            {
                string[] names = obj.transform.name.Split(':');

                int index = int.Parse(names[1]);
                MorraHerroPos mp = obj.GetComponent<MorraHerroPos>();
                // An empty slot takes the hero directly. An occupied slot leads to a swap in the
                // else branch.
                if (mp.DBID==-1)
                {
                    // From the list into an empty slot: re-parent to the slot, store the data at
                    // this index, and mark the hero as selected in the list.
                    if (mDragModelSource==DragModelSource.fromGrid)
                    {
                        transform.parent = obj.transform;
                        transform.localPosition = Vector3.zero;
                        mp.DBID = dbId;

                        Singleton<CurMorraManager>.Instance.SetPkLeftPlayerData(index, heroInfo);
                        MorraPanel.instance.UpdateSelectHeroList(dbId, false);
                        mDragModelSource = DragModelSource.fromPos;
                    }
                    else
                    {
                        // From another slot: the three left-player entries are searched to find
                        // the source index. If none matches, only the animation changes.
                        for (int i = 0; i < 3; i++)
                        {
                            PkData info= Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(i);
                            if (info.dbID==dbId)
                            {
                                int srcIndex = i;

                               transform.parent = obj.transform;
                                transform.localPosition = Vector3.zero;
                                mp.DBID = dbId;
                                Singleton<CurMorraManager>.Instance.SetPkLeftPlayerData(index, heroInfo);
                                MorraPanel.instance.UpdateSelectHeroList(dbId, false);
                                mDragModelSource = DragModelSource.fromPos;
                                //清空老位置数据
                                Singleton<CurMorraManager>.Instance.SetInitializePKData(srcIndex);
                                // Marks the old slot empty so that it matches the reset data at
                                // srcIndex.
                                MorraPanel.instance.mPosArr[srcIndex].GetComponent<MorraHerroPos>().DBID = -1;
                                break;
                            }
                        }


                    }

                    
                }
                else
                {
                    //交换英雄

                    if (mDragModelSource == DragModelSource.fromGrid)
                    {
                        // From the list onto an occupied slot: the occupant's list entry is
                        // re-enabled, its model goes back to the pool flagged fromGrid, and this
                        // hero takes over the slot's DBID and data.
                        transform.parent = obj.transform;
                        transform.localPosition = Vector3.zero;
                        MorraPanel.instance.UpdateSelectHeroList(mp.DBID, true);
                        Singleton<MorradragHeroPool>.Instance.PushDragHeroModel(mp.DBID);
                        MorraScene_DragHeroGrid temp1 = Singleton<MorradragHeroPool>.Instance.HasHeroModel(mp.DBID);
                        temp1.mDragModelSource = DragModelSource.fromGrid;
                        mp.DBID = dbId;
                        mDragModelSource = DragModelSource.fromPos;
                        Singleton<CurMorraManager>.Instance.SetPkLeftPlayerData(index, heroInfo);
                        MorraPanel.instance.UpdateSelectHeroList(dbId, false);
                        
                        
                        

                    }
                    else
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            PkData info = Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(i);
                            if (info.dbID == dbId)
                            {
                                int srcIndex = i;
                                int curIndex = index;

                                // Slot-to-slot swap: the occupant's model is moved under the
                                // source slot while this model moves under the target slot.
                                MorraScene_DragHeroGrid temp1 = Singleton<MorradragHeroPool>.Instance.HasHeroModel(mp.DBID);
                                transform.parent = obj.transform;
                                transform.localPosition = Vector3.zero;

                                temp1.transform.parent = MorraPanel.instance.mPosArr[srcIndex].transform;
                                temp1.transform.localPosition = Vector3.zero;

                                // Both entries are copied before either is written. Only dbID,
                                // heroID and heroName are carried into the new PkData objects.
                                PkData tempInfo1 = new PkData();
                                PkData tempInfo2 = new PkData();

                                PkData temp1Info= Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(srcIndex);
                                tempInfo1.dbID = temp1Info.dbID;
                                tempInfo1.heroID = temp1Info.heroID;
                                tempInfo1.heroName = temp1Info.heroName;

                                PkData temp2Info = Singleton<CurMorraManager>.Instance.GetPkLeftPlayerData(curIndex);
                                tempInfo2.dbID = temp2Info.dbID;
                                tempInfo2.heroID = temp2Info.heroID;
                                tempInfo2.heroName = temp2Info.heroName;

                                
                                // Crosses the data over: dragging from slot 0 onto slot 2 puts
                                // slot 2's data at 0 and slot 0's data at 2.
                                Singleton<CurMorraManager>.Instance.SetPkLeftPlayerData(srcIndex, tempInfo2);
                                Singleton<CurMorraManager>.Instance.SetPkLeftPlayerData(curIndex, tempInfo1);
                                

                                MorraPanel.instance.mPosArr[srcIndex].GetComponent<MorraHerroPos>().DBID = tempInfo2.dbID;
                                MorraPanel.instance.mPosArr[curIndex].GetComponent<MorraHerroPos>().DBID = tempInfo1.dbID;
                                break;
                            }
                        }
                    }
                    

                }
            }
            else
            {
                // Dropped outside any slot. A model that came from a slot clears that slot; the
                // slot index is read from its parent's "name:index" name.
                if (mDragModelSource== DragModelSource.fromPos)
                {
                    string[] names = transform.parent.GetComponent<MorraHerroPos>().name.Split(':');
                    int srcIndex = int.Parse(names[1]);
                    Singleton<CurMorraManager>.Instance.SetInitializePKData(srcIndex);
                    MorraPanel.instance.mPosArr[srcIndex].GetComponent<MorraHerroPos>().DBID = -1;
                }

                Debug.Log("释放英雄" + dbId);
                // In every off-slot drop, the model goes back to the pool flagged fromGrid and the
                // hero is re-enabled in the list.
                Singleton<MorradragHeroPool>.Instance.PushDragHeroModel(dbId);
                MorraScene_DragHeroGrid temp1 = Singleton<MorradragHeroPool>.Instance.HasHeroModel(dbId);
                temp1.mDragModelSource = DragModelSource.fromGrid;
                MorraPanel.instance.UpdateSelectHeroList(dbId, true);
                

            }
        }
    }
}
