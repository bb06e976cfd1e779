/*
 * Shows one event difficulty entry with its rewards and its banned soul types, and starts a
 * challenge when its button is clicked. A challenge first checks the attack count in EventModel.
 * It then stores this entry as the current event unit and sends a GetEventEnemyPacket with the
 * model's event id and this entry's difficulty.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
public class EventItem : DragItemPanel
{
	public GameObject btnChalleng;

	public UIGrid grid;
	public UIGrid gridDisSoulType;

	public EventUnit eventUnit;
	public override void InitModel (object curargs)
	{
		object[] args = (object[])curargs;
		eventUnit = (EventUnit)args [0];
		InitView ();
	}

	void Start ()
	{
		UIEventListener.Get (btnChalleng).onClick += OnEventChallengClick;
	}

	public void OnEventSaoDangClick (GameObject go)
	{ 
		
	}

	public void OnEventChallengClick (GameObject go)
	{
		// With no attacks left, tip 8119 is shown and nothing is sent.
		if (Singleton<EventModel>.Instance.atkNum <= 0) {
			Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText (8119), 0, false);
		} else { 
			// The chosen unit is stored before sending so the reply handling can read it from
			// EventModel.
			Singleton<EventModel>.Instance.currEventUnitInfo = eventUnit;
			SendGetEventEnemy ();
		}
	}

	void SendGetEventEnemy ()
	{
		GetEventEnemyPacket packet = new GetEventEnemyPacket ();
		packet.data.event_id = Singleton<EventModel>.Instance.eventId;
		packet.data.difficult = eventUnit.difficult;
		GameMain.Instance.Send (packet);
	}

	public void InitView ()
	{
		InitRewardToGrid ();
		InitDisableSoulTypeToGrid ();
	}


	void InitRewardToGrid ()
	{
		CommonReward c = new CommonReward ();
		// Each of the two reward slots is added only when its item id is nonzero and its count is
		// positive; item type 1 means a card and any other value means an item.
		if (eventUnit.item_id_1 != 0 && eventUnit.item_num_1 > 0) {
			c.item.Add (new ItemDrop () {
				itemId=eventUnit.item_id_1,
				num=eventUnit.item_num_1,
				type=eventUnit.item_type_1==1?ItemDrop.DropItemType.DropItemType_Card:ItemDrop.DropItemType.DropItemType_Item
			});
		}
		if (eventUnit.item_id_2 != 0 && eventUnit.item_num_2 > 0) {
			c.item.Add (new ItemDrop () {
				itemId=eventUnit.item_id_2,
				num=eventUnit.item_num_2,
				type=eventUnit.item_type_2==1?ItemDrop.DropItemType.DropItemType_Card:ItemDrop.DropItemType.DropItemType_Item
			});
		}

		GameTools.ShowCommonReward (grid, c);
	}
	

	void InitDisableSoulTypeToGrid ()
	{
		//clear
		for (int i = 0; i < gridDisSoulType.transform.childCount; i++) {
			gridDisSoulType.transform.GetChild (i).gameObject.SetActive (false);
		}

		string disSoul = eventUnit.disable_soul_type;//"[2,3,4]";
		// Splitting on brackets, commas and spaces turns "[2,3,4]" into "2","3","4", which then
		// pick sprites "white_type2" and so on; entries beyond the grid's child count are dropped.
		string[] disArr = disSoul.Split (new char[]{ '[', ']', ',', ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
		for (int i = 0; i < disArr.Length; i++) {
			if (gridDisSoulType.transform.childCount > i) {
				gridDisSoulType.transform.GetChild (i).GetComponent<UISprite> ().spriteName = "white_type" + disArr [i];
				gridDisSoulType.transform.GetChild (i).gameObject.SetActive (true);
			}
			
		}
		// Asks the grid to lay out its children again now that the visible set has changed.
		gridDisSoulType.repositionNow = true;
	}
}
