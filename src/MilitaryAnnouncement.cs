/*
 * Scrolls military announcement banners right to left across a top panel, taking messages from a
 * shared queue. Update spawns the next banner only after the previous one has fully entered the
 * panel (isOver), checking at most once per next_spawn_interval seconds. Each banner moves every
 * frame and is destroyed once its right edge passes the panel's left edge. dic records message
 * times already shown while enabled, so a repeated time is dropped. OnDisable destroys the
 * banners, kills the tweens and clears dic and the current unit.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class MilitaryAnnouncement : MonoBehaviour {

	[Header("横幅移动速度")]
	public float speed = 1;
	[Header("下一个横幅生成的间隔")]
	public float next_spawn_interval=0.1f;
	[Header("背景变透明时间")]
	public float trans_time=0.5f;
	[Header("背景变透明时间")]
	public float alpha=0.5f;
	public float local_x_max{ get; set;}
	public float local_x_min{ get; set;}
	public UIPanel top_msg_panel;

	public List<ScrollAnnouncementUnit> cur_units=new List<ScrollAnnouncementUnit>();
	public ScrollAnnouncementUnit cur_chat_unit=null;
	private float timer{ get; set;}
	private DG.Tweening.Tween totrans = null;
	private DG.Tweening.Tween totrans2 = null;
	private bool isTransparent=true;

	void OnEnable(){
		// NGUI corners run bottom-left, top-left, top-right, bottom-right, so indices 0 and 3 give
		// the panel's left and right x in local space.
		local_x_min = top_msg_panel.localCorners [0].x;
		local_x_max = top_msg_panel.localCorners [3].x;
		timer = 0;
		isTransparent = true;
	}

	void OnDisable(){
		// All banners are destroyed and dropped from the list.
		if (cur_units != null && cur_units.Count > 0) {
			for (int i = cur_units.Count-1; i >=0; i--) {
				cur_units [i].OnDestroy ();
			}	
			cur_units.Clear ();
		}
		if (totrans != null && totrans.IsActive())
			totrans.Kill(false);
		if (totrans2 != null && totrans2.IsActive())
			totrans2.Kill(false);
		dic.Clear ();
		cur_chat_unit = null;
	}

	private Dictionary<int,string> dic = new Dictionary<int, string>();
	public void SpawnNewChatUnit(){

		// The message is dequeued even when its time is a duplicate, so a duplicate is discarded
		// rather than retried.
		MilitaryManager.MilitaryMessage mes = DataPool.mMilitaryManager.mainData.militaryMessage.Dequeue ();
		if (!dic.ContainsKey (mes.time)) {
			CfgForcesWarAnnouncementVo vo = StaticDataPool.staticCfgForcesWarAnnouncementVoPool.GetStaticDataVo (mes.id);
			string[] str=mes.content.Split(',');
			cur_chat_unit = new ScrollAnnouncementUnit (this, GameTools.GetReplaceStriing (vo.content, str));
			cur_units.Add (cur_chat_unit);
			dic.Add (mes.time,mes.content);
			// Records the client-side server time under a key built from the stored prefix and the
			// role id.
			PlayerPrefs.SetInt (FixTool.GetArrStringToString(new string[]{DataPool.mMilitaryManager.mainData.strPlayerPrefsKeylastTimeMilitaryPlayMsg,Singleton<DataPool>.Instance.acountInfo.rolerId.ToString()}), GameTools.GetServerTimeToCliend ());
		} 
	}

	void Update () {
		if (cur_chat_unit == null)
			{
				// Counts down with RealTime.deltaTime, and a new check happens each time the timer
				// drops below zero.
				if ((timer-=RealTime.deltaTime)<0)
				{
					timer=next_spawn_interval;
					if (DataPool.mMilitaryManager.mainData.militaryMessage.Count > 0)
					{
						if (isTransparent) {
							if (totrans != null && totrans.IsActive())
								totrans.Kill(false);
							isTransparent = false;
							SpawnNewChatUnit();	

						}
						else {
							if (totrans2 != null && totrans2.IsActive())
								return;
							SpawnNewChatUnit();	

						}
					}
				}	
			} else
			{
				if (cur_chat_unit.isOver)
				{
					cur_chat_unit = null;
				}
			}

			if (cur_units != null && cur_units.Count > 0)
			{
				// Walking backwards keeps RemoveAt from skipping the element that shifts into the
				// removed slot.
				for (int i = cur_units.Count-1; i >=0; i--) {
					cur_units [i].Update ();
					if (cur_units [i].reallyOver) {
						cur_units [i].OnDestroy ();
						cur_units.RemoveAt (i);
						}
				}

				// The panel returns to the transparent state once every banner has scrolled off.
				if(!isTransparent && cur_units.Count == 0) {
					isTransparent = true;
				}
			}
	}
	public class ScrollAnnouncementUnit
	{
		public MilitaryAnnouncement owner;
		public GameObject chatBar;
		public ScrollAnnouncementUnit(MilitaryAnnouncement owner,string str){
			this.owner=owner;
			chatBar=GameTools.AddChild (owner.top_msg_panel.gameObject,UI.DragItem.prePath + "/" + UI.DragItem.top_chat_Item);
			// Each banner starts with its left edge at the panel's right edge, fully outside the
			// view.
			chatBar.transform.localPosition=new Vector3(owner.local_x_max,0,0);
			chatBar.GetComponent<UILabel> ().text =str;
		}
		public bool isOver {
			get {
				// The banner's right end has reached the panel's right edge, so it is fully
				// visible; for example, x_max 300, width 200 and x 100 gives 300 <= 300.
				return chatBar.transform.localPosition.x + chatBar.GetComponent<UIWidget>().width <= owner.local_x_max;
			}
		}
		public bool reallyOver {
			get {
				return chatBar.transform.localPosition.x+ chatBar.GetComponent<UIWidget>().width <= owner.local_x_min;
			}
		}
		public void Update(){
			// Moves left by speed local units per unscaled second.
			chatBar.transform.localPosition += Vector3.right * -1 * owner.speed*RealTime.deltaTime;
		}
		public void OnDestroy(){
			NGUITools.Destroy (chatBar);
		}
	}
}
