/*
 * Holds the count chosen on a panel and passes each change to subclasses. The curChoseSaoDangNum
 * setter fires curChoseSaoDangNumChangeSignal, and OnAddListener subscribes the abstract
 * OncurChoseSaoDangNumChange to that signal. InitWidget wires the slider, the action button and
 * the exit button under GameObject/bg, and subclasses supply the slider and button handlers.
 */
using System;
using com.torlebex.xxjn.proto;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
	 public abstract class BaseSaoDangPanel : PanelUnit
     {  
         /// <summary>
         /// Writing this field directly skips the change signal, so go through curChoseSaoDangNum
         /// when the labels must refresh.
         /// </summary>
         public int _curChoseSaoDangNum = 0;

         public int curChoseSaoDangNum
         {
             get { return _curChoseSaoDangNum; }
             set
             {
                 // The value is stored before the signal fires, so handlers that read
                 // curChoseSaoDangNum see the new value; the signal fires even when the value is
                 // unchanged.
                 _curChoseSaoDangNum = value;
                 if (curChoseSaoDangNumChangeSignal != null) curChoseSaoDangNumChangeSignal(value);
             }
         }

         public Action<int> curChoseSaoDangNumChangeSignal;

         public override void InitWidget()
         {
             EventDelegate.Add(mRoot.transform.Find("GameObject/bg/sweepSlider").GetComponent<UISlider>().onChange, OnSliderChangeHandler);


             UIEventListener.Get(mRoot.transform.Find("GameObject/bg/btn").gameObject).onClick += OnSaoDanBtnClick;
             UIEventListener.Get(mRoot.transform.Find("GameObject/bg/exit").gameObject).onClick += OnExitBtnClick;
         }

         protected override void OnAddListener()
         {
             curChoseSaoDangNumChangeSignal += OncurChoseSaoDangNumChange;
         }

         protected override void OnRemoveListener()
         {
             curChoseSaoDangNumChangeSignal -= OncurChoseSaoDangNumChange;
         }

         public abstract void OnSliderChangeHandler();
         public abstract void OnSaoDanBtnClick(GameObject saoDangBtn);

         public void OnExitBtnClick( GameObject extiBtn )
         {
             this.Hide();
         }

         public abstract void OncurChoseSaoDangNumChange(int saoDangNum);

         public virtual void InitView()
         {
             // Subclasses call base.InitView first and then fill their own widgets.
             mRoot.transform.Find("GameObject/bg/sweepCard").GetComponent<UILabel>().text = Util.GetFuBenSaoDangJuan() + "";
         }
     }

}
