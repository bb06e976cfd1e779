/*
 * Shows a guide line letter by letter. Create stores the guide data, and Show splits its Desc on
 * '#' into a speaker id and the text. PlayWord writes the growing prefix to txtRole when the id is
 * 0 and to txtOther otherwise. The listener for event 2010 is added in Start and removed in
 * OnDestroy.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class DialogGuidePanel : MonoBehaviour
{
	public UILabel txtOther;
	public UI2DSprite bgOther;
	public UI2DSprite iconOther;
	
	public UILabel txtRole;
	public UI2DSprite bgRole;
	public UI2DSprite iconRole;
	
	public UI2DSprite bg;
	
	private int id = 1;
	
	private StaticGuideVo guideVo;
	
	private string word;
	private int wordIndex = 0;
	
	private int playSpeed = 0;
	
	// Use this for initialization
	void Start () 
	{ 
		GameMain.Instance.evt.AddListener(2010, OnGuide);
		
		UIEventListener.Get(this.gameObject).onClick = BtnClick;
	}
	
	private void BtnClick(GameObject goObj)
	{
		if( wordIndex < word.Length )
		{
			// Clicking while text is still appearing sets the index to the last character and
			// calls PlayWord once.
			wordIndex = word.Length - 1;
			PlayWord(0);
		}
	}
	
	private void OnGuide(object obj)
	{
		if( guideVo!=null && guideVo.id != Singleton<DataPool>.Instance.guideId  )
		{
			StaticGuideVo sgv = StaticDataPool.staticStaticGuideVoPool.GetVoData(Singleton<DataPool>.Instance.guideId);
		}
	}
	
	public void Create( StaticGuideVo pram )
	{	
		guideVo = pram;
		
		Show();
	}
	
	private void Show()
	{
		if(guideVo!=null)
		{
			// RemoveEmptyEntries drops blank pieces, so "0##Hi" still gives id 0 and the word
			// "Hi".
			string[] strs = guideVo.Desc.Split("#"[0],System.StringSplitOptions.RemoveEmptyEntries);
			id = int.Parse(strs[0]);
			word = strs[1];
		}
	}
	
	//根据文字扫描文字
	private bool PlayWord(float tm)
	{		
		//逐字显示
		playSpeed++;
		// Text only advances on every fourth call, which slows the reveal to a quarter of the call
		// rate.
		if( playSpeed == 4 )
		{
			playSpeed = 0;
			
			if( id == 0 )
				txtRole.text = word.Substring(0,wordIndex);
			else
				txtOther.text = word.Substring(0,wordIndex);
			wordIndex++;
		}
		return false;
	}
	
	private void OnDestroy()
	{
		GameMain.Instance.evt.RemoveListener(2010, OnGuide);
	}
}
