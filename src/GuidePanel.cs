/*
 * Shows the Desc of the guide entry for DataPool's current guideId and destroys itself on any
 * click on its own object.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class GuidePanel : MonoBehaviour 
{
	public UILabel txtDesc;
	
	// Use this for initialization
	void Start () 
	{
		UIEventListener.Get(this.gameObject).onClick = BtnClick;
		
		StaticGuideVo sgv = StaticDataPool.staticStaticGuideVoPool.GetVoData( Singleton<DataPool>.Instance.guideId );
		
		txtDesc.text = sgv.Desc;
	}
	
	private void BtnClick( GameObject goObj )
	{
		GameObject.Destroy(this.gameObject);
	}
}
