/*
 * Sends SweepEventPacket with the current count. When SweepEventResponse arrives, the panel hides
 * itself and opens SaoDangResutlPanel with the reply's rewards. Unlike SaodangPanel, it keeps the
 * count across enables, leaves the slider handler empty and sends without checking durability,
 * energy or items.
 */
using System;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Math = System.Math;
using DG.Tweening;


namespace com.lorlatra.battlemodule
{
    public class SaodangPanelV2 : BaseSaoDangPanel
    {
        /// <summary>
        /// Set by the opener; its decimal text becomes the sprite name in InitView, e.g. 2 selects
        /// sprite "2".
        /// </summary>
        public int index = 0;

        public override void OnEnable()
        {
            OncurChoseSaoDangNumChange(curChoseSaoDangNum);

            InitView();
        }

        protected override void OnAddListener()
        {
            base.OnAddListener();

            GameMain.Instance.evt.AddListener((int)GameMain.LogicEvent.SweepEventResponse, SweepEctypeResponseHandler);
        }

        protected override void OnRemoveListener()
        {
            base.OnRemoveListener();
            GameMain.Instance.evt.RemoveListener((int)GameMain.LogicEvent.SweepEventResponse, SweepEctypeResponseHandler);
        }

        /// <summary>
        /// Empty, so moving the slider never changes the count on this panel.
        /// </summary>
        public override void OnSliderChangeHandler()
        {
        }

        public override void OnSaoDanBtnClick(GameObject saoDangBtn)
        {
            SweepEventPacket _packet = new SweepEventPacket();
            _packet.data.num = curChoseSaoDangNum;
            GameMain.Instance.Send(_packet);
        }

        public void SweepEctypeResponseHandler(object arg)
        {
            Debug.Log(" SweepEctypeResponseHandler ");
            SweepEventResponse reponse = UnitySingleton<NetworkManager>.Instance.Parse<SweepEventResponse>(arg);

            // Hides before the result panel opens; the rewards reach that panel through the open
            // callback.
            this.Hide();

            GameTools.OpenPanelID(PANEL_ID.SaoDangResutlPanel,(panel)=>{

				(panel as SaoDangResutlPanel).rewards = reponse.reward;

		    });
        }

        public override void InitView()
        {
            base.InitView();

            var label = mRoot.transform.Find("GameObject/bg/Sprite/name").GetComponent<UISprite>();
            label.spriteName = index + "";
        }
       
        public override void OncurChoseSaoDangNumChange(int saoDangNum)
        {
            mRoot.transform.Find("GameObject/bg/sweepIndexLabel/sweepIndex").GetComponent<UILabel>().text = saoDangNum + "";
        }
    }
}
