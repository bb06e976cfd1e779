/*
 * Confirmation box whose text is chosen by tip type through GameTools.GetErrCodeText, filled with
 * the given strings; the button runs the stored callback and then destroys the box.
 */
using UnityEngine;

public class TipsSecretary : MonoBehaviour
{

    public enum TipsSecretaryType
    {
        tip_one_diamond_build,
        tip_ten_diamond_build,
        tip_mother_ship_skill_unlock,
		tip_morra_pk_win,
		tip_morra_pk_equal,
		tip_morra_pk_lose,
    }

	public UILabel labTipsText;
	
	public GameObject btnYes;
	
	public System.Action btnCallBack = null;
	void Start () 
	{
		UIEventListener.Get(btnYes).onClick+=BtnOnClick;
	}

	void Update () 
	{
	
	}
	
	public void InitView(TipsSecretaryType tipType, System.Action callBackTemp, params string[] str)
	{
		btnCallBack = callBackTemp;
		string textStr = "";
		// A type with no case leaves the label empty.
		switch (tipType)
		{
		case TipsSecretaryType.tip_one_diamond_build:
			textStr = GameTools.GetErrCodeText(3049, str);
			break;
		case TipsSecretaryType.tip_ten_diamond_build:
			textStr = GameTools.GetErrCodeText(3050, str);
			break;
		case TipsSecretaryType.tip_mother_ship_skill_unlock:
			textStr = GameTools.GetErrCodeText(3051, str);
			break;
		case TipsSecretaryType.tip_morra_pk_win:
			textStr = GameTools.GetErrCodeText(3069, str);
			break;
		case TipsSecretaryType.tip_morra_pk_equal:
			textStr = GameTools.GetErrCodeText(3070, str);
			break;
		case TipsSecretaryType.tip_morra_pk_lose:
			textStr = GameTools.GetErrCodeText(3071, str);
			break;
		}
		labTipsText.text = textStr;
	}
	
	private void BtnOnClick(GameObject go)
	{
		string name = go.name;
	
		// Only an object named quxiaoB reacts, so btnYes must carry that name.
		switch(name)
		{
			case "quxiaoB":
				if (btnCallBack != null) btnCallBack();
				Destroy(gameObject);
				break;
		}
		
	}
	
	
}
