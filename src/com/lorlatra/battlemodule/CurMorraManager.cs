/*
 * Holds the shared state of one morra round as a singleton: the three hero slots the player fills,
 * the opponent's data, the two thrown hands and the current attack choice. Panels write into it
 * and read back from it. Init must run before any slot accessor, because it creates the PkData
 * objects the slots hold. SwitchState drives the panel flow, and ENDROUND chains through RestMorra
 * back into BEGINROUND. GetMorraResult turns two hand values into a win-or-draw versus loss
 * answer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameUtils;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// *****猜拳的管理类*****
    /// </summary>
    public class CurMorraManager : Singleton<CurMorraManager>
    {

        public const float fReadyGoTime = 1.0f;
        public const float fResultRoundTime = 1.3f;
        public const float fDeadPlayTime = 0.3f;
        public const float fRoundEqualTime = 1.5f;
        public const float fMorraPlayTime = 2f;
        public const float fBaoYiPlayTime = 3f;
        /// <summary>
        /// Number of hero slots; it matches the length of the pkData array.
        /// </summary>
        public const int nPosMax = 3;
        public ROUND round;
        GameObject GameObjectLight;

        /// <summary>
        /// 进入猜拳时的时间
        /// </summary>
        public List<System.DateTime> morraDateTime = new List<DateTime>();

        /// <summary>
        /// 左边孩子的数据
        /// </summary>
        private PkData[] pkData = new PkData[3];
           

        /// <summary>
        /// 对手的数据
        /// </summary>
        public MorraData pkOppositeData = new MorraData();

        private MORRA nLeftMorra;
        private MORRA nRightMorra;

        public MORRA_ATTACK_TYPE bAttackType = MORRA_ATTACK_TYPE.MorraNone;
        public MORRA_HERO_INDEX nMyId;
        public MORRA_HERO_INDEX nOppositeId;

        public CurLevelState curLevelState = CurLevelState.NONE;

        //当状态改变的时候        
        public void SwitchState(CurLevelState curNewLevelState, params object[] args)
        {
            // The new state is not stored in curLevelState; only the action for it runs, and any
            // other state passes through with no effect.
            switch (curNewLevelState)
            {
                case CurLevelState.BEGINROUND:
                    {
                        round = ROUND.None;
                    }
                    break;

                case CurLevelState.SHOWUI:  
                    {
                        GameTools.OpenPanelIDManage(PANEL_ID.MainScene_MORRAPKPANEL);
                    }
                    break;

                case CurLevelState.ENDROUND:
                    {
                        GameTools.ClosePanelIDManage(PANEL_ID.MainScene_MORRAPKPANEL);

                        // RestMorra itself calls SwitchState(BEGINROUND), so ending a round also
                        // resets round to None.
                        RestMorra();
                    }
                    break;
            }
        }       

        /// <summary>
        /// 进入主动猜拳界面的时候 需要初始化的操作
        /// </summary>
        public void Init()
        {
            GameObject connectingotherobj = GameObject.Find("onlyLight");
            // The light is created only when no object named onlyLight exists, so repeated Init
            // calls leave a single light; Destory removes it by the same name.
            if (connectingotherobj == null)
            {
                GameObjectLight = new GameObject("onlyLight");
                Light light = GameObjectLight.AddComponent<Light>();
                light.type = LightType.Directional;
                light.intensity = 1.0f;
            }

            for (int i = 0; i < 3; i++)
            {
                // Each slot gets a fresh PkData with -1 ids; dbID == -1 is the empty-slot marker
                // that MorraPanel.Update counts against.
                pkData[i] = new PkData();
                pkData[i].dbID = -1;
                pkData[i].heroID = -1;
                pkData[i].heroName = null;
            }


            round = ROUND.None;

            RestMorra();
        }
        public void Destory()
        {
            GameObject connectingotherobj = GameObject.Find("onlyLight");
            if (connectingotherobj != null)
                NGUITools.Destroy(connectingotherobj);
        }
        /// <summary>
        /// 获取猜拳结果，己方胜利或平局返回true，己方失败返回false
        /// </summary>
        public bool GetMorraResult(int own, int opposite)
        {
            // The result is win or draw unless the difference is -1 or 2: own 1 vs opposite 2
            // gives -1 (false), own 3 vs opposite 1 gives 2 (false), own 2 vs opposite 2 gives 0
            // (true), own 1 vs opposite 3 gives -2 (true).
            int nResult = own - opposite;
            if (nResult == -1 || nResult == 2)
            {
                return false;
            }
            else
                return true;
        }

        private void RestMorra()
        {            
            nMyId = MORRA_HERO_INDEX.Hero1;
            nOppositeId = MORRA_HERO_INDEX.Hero1;

            SwitchState(CurLevelState.BEGINROUND);
        }

        public MORRA LeftMorra
        {
            get { return nLeftMorra; }
        }

        public MORRA RightMotta
        {
            get { return nRightMorra; }
        }

        public void SetMorraValue(int nLeft, int nRight)
        {
            // The ints are cast to MORRA without any check, so a value outside the enum is kept as
            // is.
            this.nLeftMorra = (MORRA)nLeft;
            this.nRightMorra = (MORRA)nRight;
        }

        public void ClearAllChildren(GameObject obj)
        {
            if (obj == null)
                return;

            for (int i = 0; i < obj.transform.childCount; i++)
                NGUITools.Destroy(obj.transform.GetChild(i).gameObject);

            // Detaching leaves obj with no children right away, whenever the destroyed objects
            // actually disappear.
            obj.transform.DetachChildren();
        }



        /// <summary>
        /// 添加左边的孩子
        /// </summary>
        public void SetPkLeftPlayerData(int index, PkData data)
        {
            if (index < 0 || index >= pkData.Length)
            {
                Debug.Log("拖拽英雄的索引值超出0-3的范围 传入值为" + index);
                return;
            }

            // Fields are copied into the existing slot object, so the caller's PkData is not
            // shared with the slot.
            pkData[index].dbID = data.dbID;

            var dster = string.Format("Set1111111111111111111111111111111111pkData[{0}].dbID = {1};", index, data.dbID);
            Debug.Log(dster);
            pkData[index].heroID = data.heroID;
            pkData[index].heroName = data.heroName;
        }

        /// <summary>
        /// 回去左边的孩子
        /// </summary>
        public PkData GetPkLeftPlayerData(int index)
        {
            if (index < 0 || index >= pkData.Length)
            {
                Debug.Log("拖拽英雄的索引值超出0-3的范围 传入值为" + index);

                return null;
            }

            // Returns the stored slot object itself, so changes the caller makes show up in the
            // manager.
            return pkData[index];
        }

        public PkData[] GetPKData()
        {
            // Returns the internal array, not a copy.
            return pkData;
        }

        public void SetInitializePKData( int index )
        {
            // There is no bounds check here: index must be 0 to 2, and Init must already have
            // filled the slot.
            pkData[ index ].dbID = -1;
            pkData[ index ].heroID = -1;
            pkData[ index ].heroName = null;
        }
    }
}
