/*
 * Offers a choice of tower events and reports the picked event id to the owning TowerItem.
 * TowerItem.GetEvent creates this panel and passes [owner, event ids]. Picking an event calls the
 * owner's requestGetEventSignal and destroys the panel.
 */
using elmelin.thanos;
using System.Collections.Generic;
using UnityEngine;

public class TowerGetEventItem : DragItemPanel
{
	public TowerItem owner;
	public List<int> curEventId;

	public System.Action<int,int> curChoseIndexChangeSignal;

	public List<GameObject> btns;
	public List<UI2DSprite> icons;
    public selectManager mgr;
	public List<UILabel> descs;

	void Start()
	{
		btns.ForEach(t=>UIEventListener.Get(t.gameObject).onClick += BtnClick);
	}

	public void BtnClick(GameObject btn)
	{
        if (owner.requestGetEventSignal != null)
            owner.requestGetEventSignal(curEventId[int.Parse(btn.name)]);
        Destroy(gameObject);
	}

	public override void InitModel (object curargs)
	{
		object[] args = (object[])curargs;
		owner = (TowerItem)args [0];
		curEventId = (List<int>)args [1];
		InitView ();
	}

    void OnEnable()
    {
    }

	void OnDisable()
    {
    }

	public void InitView()
    {
        // Needs at least icons.Count ids and labels; an id with no config entry leaves vo null.
        for (int i = 0; i < icons.Count; i++)
        {
            GameTools.ShowTowerEventIcon(icons[i], curEventId[i]);
            CfgTowerEventVo vo = StaticDataPool.cfgTowerEventVoDataPool.configs.Find(t => t.id == curEventId[i]);
            descs[i].text = vo.desc;
        }
    }
}
