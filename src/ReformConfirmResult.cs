/*
 * Shows a soul's stats before and after reform in four pairs of labels. The previous values come
 * from inithP through inithP4 and the current ones from getHeroAttribute, and each before label
 * sits next to its current value. soul and the four previous values must be set before the panel
 * is enabled, because OnEnable draws the view right away. Tapping the zezhao overlay hides the
 * panel.
 */
using Boomlagoon.JSON;
using com.torlebex.xxjn.proto;
using com.ootii.Messages;
using Gen.Game.Data;
using UnityEngine;


public class ReformConfirmResult : PanelUnit
{
	
	/// <summary>
	/// Previous values shown in the hp, attack, defence and light-resist labels, in that order.
	/// </summary>
	public int inithP;
	public int inithP2;
	public int inithP3;
	public int inithP4;

	public CacheSoul soul;
	public GameObject zezhao;

	public UILabel initHp;
	public UILabel curHp;
	public UILabel initAtk;
	public UILabel curAtk;
	public UILabel initDef;
	public UILabel curDef;
	public UILabel initLightResist;
	public UILabel curLightResist;

	public override void InitWidget()
	{
		zezhao = mRoot.transform.Find("zezhao").gameObject;
		UIEventListener.Get(zezhao).onClick += BtnClick;

		initHp=mRoot.transform.Find ("Sprite/GameObject/shengmingText").gameObject.GetComponent<UILabel>();
		curHp=mRoot.transform.Find ("Sprite/GameObject/shengmingText/number").gameObject.GetComponent<UILabel>();
		initAtk=mRoot.transform.Find ("Sprite/GameObject/gongjiText").gameObject.GetComponent<UILabel>();
		curAtk=mRoot.transform.Find ("Sprite/GameObject/gongjiText/number").gameObject.GetComponent<UILabel>();
		initDef=mRoot.transform.Find ("Sprite/GameObject/fangyuText").gameObject.GetComponent<UILabel>();
		curDef=mRoot.transform.Find ("Sprite/GameObject/fangyuText/number").gameObject.GetComponent<UILabel>();
        initLightResist = mRoot.transform.Find("Sprite/GameObject/light_resist_Text").gameObject.GetComponent<UILabel>();
        curLightResist = mRoot.transform.Find("Sprite/GameObject/light_resist_Text/number").gameObject.GetComponent<UILabel>(); 
	}


	public override void OnEnable()
	{

		InitView();
	}
	private void BtnClick(GameObject goObj)
	{
		switch (goObj.name)
		{
			case "zezhao":
				Hide();
				break;

			default:
				break;
		}
	}

	public void InitView()
	{
		initHp.text = GameTools.GetErrCodeText (3103,new string[]{inithP.ToString()});
		initAtk.text = GameTools.GetErrCodeText (3104,new string[]{inithP2.ToString()});
		initDef.text = GameTools.GetErrCodeText (3105,new string[]{inithP3.ToString()});
        initLightResist.text = GameTools.GetErrCodeText(3102, new string[] { inithP4.ToString() });
        
        
        // Indexes 7 to 10 of the attribute list supply the current hp, attack, defence and light
        // resist. The list is fetched again for each label.
        curHp.text = FixTool.GetArrStringToString(new string[]{"  \u007F"+Singleton<DataPool>.Instance.getHeroAttribute(soul.id)[7]});
     curAtk.text = FixTool.GetArrStringToString(new string[]{"  \u007F"+Singleton<DataPool>.Instance.getHeroAttribute(soul.id)[8]});
		curDef.text = FixTool.GetArrStringToString(new string[]{"  \u007F"+Singleton<DataPool>.Instance.getHeroAttribute(soul.id)[9]});
        curLightResist.text = FixTool.GetArrStringToString(new string[] { "  \u007F" + Singleton<DataPool>.Instance.getHeroAttribute(soul.id)[10] });
    }




}
