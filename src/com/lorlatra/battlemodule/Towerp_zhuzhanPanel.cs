/*
 * Shows the cheer-support panel. Each time it is enabled it displays the remaining cheer count and
 * spawns one drag item per friend in `FightModel.zhuzheng_friends`. The close button asks
 * `FightCtrl` to close the panel.
 */
using UnityEngine;
using System.Collections;

using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
	public class Towerp_zhuzhanPanel:PanelUnit
	{
		public UILabel zhuZhengLabel{
			get{ return basePanel.label [0];}
		}

		public UIGrid zhuZhengGrid{
			get{ return basePanel.grid [0];}
		}

		public GameObject closeBtn{
			get{ return basePanel.btns [0];}
		}
				
		public override void InitWidget ()
		{
			UIEventListener.Get (closeBtn).onClick = OnClick;
		}

		public override void OnEnable ()
		{
			InitView ();
		}
				
		#region 点击事件
		public void OnClick(GameObject btn)
		{
			Singleton<FightCtrl>.Instance.CloseZhuZhenSoulPanel ();
		}
		#endregion

		void InitView()
		{	
			// Remaining uses equal the limit minus `cheerNum`: with a limit of 5 and 2 used, the
			// label reads `"3/5"`.
			zhuZhengLabel.text = (SystemDataContant.maxCheerNum - Singleton<TowerModel>.Instance.cheerNum).ToString() + "/" + SystemDataContant.maxCheerNum;
			ArrayList list = new ArrayList ();
			foreach(CheerFriendInfoUnit unit in Singleton<FightModel>.Instance.zhuzheng_friends)
				list.Add(new object[]{unit.rid});
			string pre = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_ZhuZhengSoulGrid;
			GameMain.Instance.StartCoroutine (GameTools.SpawnDragItems (basePanel.grid [0], list, pre,1));
		}


	}
}
