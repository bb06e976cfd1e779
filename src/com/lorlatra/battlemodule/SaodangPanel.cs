/*
 * Lets the player choose how many times to run one unit and checks ship durability, energy and the
 * count from Util.GetFuBenSaoDangJuan before sending SweepEctypePacket. The opener sets
 * ectypeUnitInfo, diff and shipDbId. OnEnable resets the count to 1, and InitView wires the
 * reduce, add and max buttons. Each button goes through the curChoseSaoDangNum setter, so
 * OncurChoseSaoDangNumChange recolours the cost labels. The reply opens SaoDangResutlPanel with
 * the rewards, broadcasts an energy signal and closes this panel.
 */
using System;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Math = System.Math;
using DG.Tweening;


namespace com.lorlatra.battlemodule
{
    /*
     * 关卡信息界面 副本
     */
    public class SaodangPanel : BaseSaoDangPanel
    {
        //将要扫荡的副本id
        public EctypeUnitInfo ectypeUnitInfo;
        public mlevel diff;
        public long shipDbId;

        /// <summary>
        /// Lower bound of the count: the slider clamp and the reduce button never go below it, and
        /// OnEnable resets the count to it.
        /// </summary>
        private const int _defaultSaoDangNum = 1;

        protected override void OnAddListener()
        {
            base.OnAddListener();

            GameMain.Instance.evt.AddListener((int)GameMain.LogicEvent.SweepEctypeResponse, SweepEctypeResponseHandler);
            // After energy is bought, the panel reruns OnEnable, which resets the count to 1 and
            // redraws everything.
            Messenger.AddListener<int>(NotiConst.gameModel_BuyEnergy.ToString(), buyEnergyOK);
        }

        protected override void OnRemoveListener()
        {
            base.OnRemoveListener();
            GameMain.Instance.evt.RemoveListener((int)GameMain.LogicEvent.SweepEctypeResponse, SweepEctypeResponseHandler);
            Messenger.RemoveListener<int>(NotiConst.gameModel_BuyEnergy.ToString(), buyEnergyOK);
        }

        private void buyEnergyOK(int num)
        {
            OnEnable();
        }

        public override void OnEnable()
        {
            curChoseSaoDangNum = _defaultSaoDangNum;
            // Refreshes the labels directly as well as through the setter's signal.
            OncurChoseSaoDangNumChange(curChoseSaoDangNum);
            // Places the slider at count divided by leftChallengeNum, e.g. 1/5 = 0.2; if that
            // fires OnSliderChangeHandler, (int)(0.2 * 5) maps back to 1.
            mRoot.transform.Find("GameObject/bg/sweepSlider").GetComponent<UISlider>().value = (float)curChoseSaoDangNum / ectypeUnitInfo.leftChallengeNum;

            InitView();
        }

        public override void OnSliderChangeHandler()
        {
            var value = mRoot.transform.Find("GameObject/bg/sweepSlider").GetComponent<UISlider>().value;

            // Truncates slider position times leftChallengeNum and then clamps to
            // 1..leftChallengeNum; e.g. value 0.5 with 7 left gives (int)3.5 = 3, and value 0
            // gives 0, which clamps to 1.
            var num = (int)((value / 1) * ectypeUnitInfo.leftChallengeNum);

            //clamp int
            curChoseSaoDangNum = Mathf.Clamp(num, _defaultSaoDangNum, ectypeUnitInfo.leftChallengeNum);
        }

        public override void OnSaoDanBtnClick(GameObject saoDangBtn)
        {
            Ship shipData = Singleton<ShipMgr>.Instance.GetByDBID(shipDbId); 
            // Checks run in the order durability, energy, item count, and the first failure ends
            // the click; an energy shortfall opens the buy flow instead of a tip.
            if (!(shipData.durable > 0))
            {
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1073), 0);
                return;
            }

            // Cost scales with the count; e.g. 3 runs at 6 energy each need 18.
            int energyCost = curChoseSaoDangNum * ectypeUnitInfo.vo.energy;
            if (Singleton<DataPool>.Instance.roleInfo.energy < energyCost)
            {
                GameTools.BuyEnergy();
                return;
            }

            if (Util.GetFuBenSaoDangJuan() < curChoseSaoDangNum)
			{
                CfgConstVo extraTicketsCost = StaticDataPool.configConstPool.GetCfgConstVo((int)BattleExpeditionCommonConst.buySaoDangJuanNeedNum);
                // The shortfall is priced per missing unit at the configured value; e.g. holding 1
                // with 4 chosen at value 10 costs 30, and the confirm callback sends only if
                // diamond covers that.
                var _cost = ( curChoseSaoDangNum - Util.GetFuBenSaoDangJuan() ) * extraTicketsCost.value;
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8094, _cost.ToString()), (param) =>
                {
                    Debug.Log("DataPool.Instance.roleInfo.diamond"+Singleton<DataPool>.Instance.roleInfo.diamond);
                    if(Singleton<DataPool>.Instance.roleInfo.diamond < _cost)
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(10), 0);
                    }
                    else
                    {
                        RequestSaoDang();
                    }
                }, null);
            }
            else
            {
                RequestSaoDang();
            }
        }
        
        public void RequestSaoDang()
        {
            // Stores the unit, difficulty, ship and count in EctypeModel before sending, because
            // SaoDangResutlPanel reads them there after the reply and its retry button rebuilds
            // this panel from them.
            Singleton<EctypeModel>.Instance.saoDangEctypeUnitInfo = ectypeUnitInfo;
            Singleton<EctypeModel>.Instance.saoDangDiff = diff;
            Singleton<EctypeModel>.Instance.saoDangshipDbId = shipDbId;
            Singleton<EctypeModel>.Instance.saoDangNum = curChoseSaoDangNum;
            SweepEctypePacket packet = new SweepEctypePacket();
            packet.data.ectypeId = ectypeUnitInfo.ectypeId;
            packet.data.diff = (int) diff;
            packet.data.num = curChoseSaoDangNum;
            packet.data.ship_db_id = shipDbId;
            GameMain.Instance.Send(packet);
        }

        public void SweepEctypeResponseHandler(object arg)
        {
            Debug.Log(" SweepEctypeResponseHandler ");
            SweepEctypeResponse reponse = UnitySingleton<NetworkManager>.Instance.Parse<SweepEctypeResponse>(arg);
            // The rewards reach the result panel through the open callback; the energy broadcast
            // and the close of this panel follow right after the open call.
            var 扫荡奖励池 = reponse.reward;
			GameTools.OpenPanelID(PANEL_ID.SaoDangResutlPanel,(panel)=>{

				(panel as SaoDangResutlPanel).rewards = 扫荡奖励池;


		});

            Messenger.Broadcast(NotiConst.gameModel_energy_change_ruby_signal.ToString());
			GameTools.ClosePanelID(PANEL_ID.SaodangPanel);
        }

        public override void InitView()
        {
            base.InitView();

            //sprite dif star
            var dif = mRoot.transform.Find("GameObject/bg/starManager").GetComponent<selectManager>();
            // The star widget takes diff minus one, e.g. diff value 1 gives 0.
            dif.SetStar(((int)diff - 1));

            //name
            UILabel name = mRoot.transform.Find("GameObject/bg/name").GetComponent<UILabel>();
			name.text = ectypeUnitInfo.vo.desc;



            //name
            TransformHelper.FindChild<UILabel>(mRoot.transform, "chapterName").text = ectypeUnitInfo.vo.name;

            //times
            TransformHelper.FindChild<UILabel>(mRoot.transform, "timesNum").text = "Count:"+ ectypeUnitInfo.leftChallengeNum.ToString();

            //reduce add max
            GameObject reduceBtn = TransformHelper.FindChild(mRoot.transform, "reduceBtn");
            // onClick is cleared before the lambda is added because InitView runs on every
            // OnEnable; without the reset, each enable would stack another handler and one click
            // would change the count several times.
            UIEventListener.Get(reduceBtn).onClick = null;
            UIEventListener.Get(reduceBtn).onClick += (GameObject obj) =>
            {
                if (curChoseSaoDangNum > _defaultSaoDangNum)
                {
                    curChoseSaoDangNum--;
                }
            };
            GameObject addBtn = TransformHelper.FindChild(mRoot.transform, "addBtn");
            UIEventListener.Get(addBtn).onClick = null;
            UIEventListener.Get(addBtn).onClick += (GameObject obj) =>
            {
                // Add stops at leftChallengeNum and reduce stops at 1, matching the slider clamp;
                // max jumps straight to leftChallengeNum.
                if (curChoseSaoDangNum < ectypeUnitInfo.leftChallengeNum)
                {
                    curChoseSaoDangNum++;
                }
            };
            GameObject maxBtn = TransformHelper.FindChild(mRoot.transform, "maxBtn");
            UIEventListener.Get(maxBtn).onClick = null;
            UIEventListener.Get(maxBtn).onClick += (GameObject obj) =>
            {
                curChoseSaoDangNum = ectypeUnitInfo.leftChallengeNum;
            };
        }
       
        public override void OncurChoseSaoDangNumChange(int saoDangNum)
        {
            // Each count change rewrites the count labels and the energy cost. The energy label
            // turns green when roleInfo.energy covers count times vo.energy, and the item label
            // turns green when Util.GetFuBenSaoDangJuan is at least the count; otherwise they turn
            // red.
            TransformHelper.FindChild<UILabel>(mRoot, "sweepIndex").text = saoDangNum + "";


            var energyCost = saoDangNum * ectypeUnitInfo.vo.energy;
            mRoot.transform.Find("GameObject/bg/tiliConsume/Label").GetComponent<UILabel>().text = energyCost + "";
            mRoot.transform.Find("GameObject/bg/usesweepCard").GetComponent<UILabel>().text = saoDangNum + "";

            var energyCheckBool = Singleton<DataPool>.Instance.roleInfo.energy >= energyCost;
            mRoot.transform.Find("GameObject/bg/tiliConsume/Label").GetComponent<UILabel>().color = energyCheckBool ? Color.green : Color.red;
            var FuBenSaoDangJuanBool = Util.GetFuBenSaoDangJuan() >= saoDangNum;
            mRoot.transform.Find("GameObject/bg/usesweepCard").GetComponent<UILabel>().color = FuBenSaoDangJuanBool ? Color.green : Color.red;
        }
    }
}
