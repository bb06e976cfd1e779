/*
 * A list entry for one group of servers. InitModel unpacks an object array of exactly three items:
 * the group index, the server array and the owning ServerListPanel. It then labels the entry, and
 * a click hands the index and the group back to that panel.
 */
using UnityEngine;

public class CurServerGroupUnit : DragItemPanel {

	public UILabel serverIndexLabel;
	public ServerListPanel parent;
	public int index;
	public SelectServerData.WsServerUnit[] group;

	public override void InitModel (object curargs)
	{
		object[] _args = (object[])curargs;
		index = (int)_args[0];
		group = (SelectServerData.WsServerUnit[])_args[1];
		parent = (ServerListPanel)_args[2];
		
		ShowServerInfo(index);
	}
	public void ShowServerInfo(int idx){
		// Index 0 gets its own fixed text (2212). Every other index is formatted into text 2211,
		// so index 3 shows text 2211 filled with "3".
		serverIndexLabel.text = idx == 0 ? GameTools.GetErrCodeText(2212) : GameTools.GetErrCodeText(2211,idx.ToString()); ;
	}

	public void OnClick(){
		parent.RresthCurSeverList(index,group);		
	}

}
