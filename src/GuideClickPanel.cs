/*
 * Overlay for a guide step that points at a button. Show places the dialog box and arrow at
 * offsets taken in that button's local space, picks an npc or hero icon and binds the skip
 * buttons. skipBtnHk appears after 1.5 seconds. Skipping asks for confirmation, then flags the
 * guide manager and finishes the current task.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class GuideClickPanel : MonoBehaviour 
{
    public GameObject showContent;
    public Transform tsDialog;
    public UILabel txtDialog;
    public Transform tsArrow;
    public GameObject skipBtn;
    public GameObject skipBtnHk;//长时间没点击

    public StaticGuideVo guideVo;
    private UI2DSprite m_heroIcon;
    private GameObject m_npc;
    private UILabel m_nameTxt;
    private float mark = 0;
	// Use this for initialization
    void Awake()
    {
        m_nameTxt = TransformHelper.FindChild<UILabel>(transform, "RoleNameText");
        m_npc = TransformHelper.FindChild(transform, "npc");
        m_heroIcon = TransformHelper.FindChild<UI2DSprite>(transform, "heroicon");
        if (skipBtnHk != null)
            skipBtnHk.SetActive(false);
    }

    void Update() 
    {
        // Uses scaled deltaTime, so the 1.5 second delay stretches when the time scale drops.
        mark += Time.deltaTime;
        if (mark > 1.5f && skipBtnHk != null && !skipBtnHk.activeSelf)
        {
            // Once the button is shown, the activeSelf check stops further triggers until Show
            // hides it again.
            mark = 0;
            if (skipBtnHk != null)
                skipBtnHk.SetActive(true);
        }
	}

    public void Create(GameObject btn, StaticGuideVo vo)
    {
        Show(btn, vo);
	}

    private void Show(GameObject guideBtn, StaticGuideVo vo)
    {
        mark = 0;
        if (skipBtnHk != null)
            skipBtnHk.SetActive(false);
        skipBtn.SetActive(false);
		guideVo = vo;
        txtDialog.text = vo.Desc;
        int heroId = vo.guideHeroId;
        if (heroId == 0)
            heroId = vo.guideHeroId;
        ConfigHeroVo heroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(heroId);
        if (heroVo != null)
        {
            m_nameTxt.text = heroVo.name;
        }
        // The offset is in the button's local space: it goes to world space, then into this
        // panel's local space, so an offset of (100, 50) follows the button's position and scale.
        Vector3 dialogPos = guideBtn.transform.TransformPoint(new Vector3(vo.PosDialogX, vo.PosDialogY, 0));
        Vector3 localPos = transform.InverseTransformPoint(dialogPos);
        tsDialog.transform.localPosition = localPos;
        // An empty Desc hides the dialog box.
        tsDialog.gameObject.SetActive(vo.Desc != "");
        //箭头本地坐标转换为父对象相对坐标（父对象为遮罩）
        Vector3 arrowPos = guideBtn.transform.TransformPoint(new Vector3(vo.PosArrowsX, vo.PosArrowsY, 0));
        tsArrow.transform.localPosition = transform.InverseTransformPoint(arrowPos);
        // IsUp equal to 1 turns the arrow 180 degrees, and any other value keeps it unrotated.
        bool isUp = vo.IsUp == 1 ? true : false;
        tsArrow.localRotation = isUp ? Quaternion.Euler(new Vector3(0, 0, 180)) : Quaternion.Euler(Vector3.zero);
        
        // A guideHeroId of 0 shows the npc, and any other id shows that hero's icon.
        m_npc.gameObject.SetActive(vo.guideHeroId == 0);
        m_heroIcon.gameObject.SetActive(vo.guideHeroId != 0);
        GameTools.ShowSoulQIcon(m_heroIcon, vo.guideHeroId);

        UIEventListener.Get(skipBtn).onClick += BtnClick;
        if (skipBtnHk != null)
            UIEventListener.Get(skipBtnHk).onClick += BtnClick;
	}
	
	public void BtnClick( GameObject obj )
	{
		GameObject panelObj = Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("txtSureSkipGuide"), SkipGuide, null, null, null, ConfirmButtonType.TwoButton);
        UIPanel panel = panelObj.GetComponent<UIPanel>();
         if (panel != null)
		{
             // NGUI draws panels with higher depth on top, so the confirm dialog sits over
             // lower-depth panels.
             panel.depth = 1200;
		}
	}

    private void SkipGuide(object obj)
    {
        // Removes the handlers added in Show before finishing the task, so later clicks cannot
        // reopen the confirm dialog.
        if (skipBtn != null)
            UIEventListener.Get(skipBtn).onClick -= BtnClick;
        if (skipBtnHk != null)
            UIEventListener.Get(skipBtnHk).onClick -= BtnClick;
        // The flag is set before FinishTask, so FinishTask already sees it.
        GameMain.Instance.systemGuideMgr.StartSkipGuide = true;
         
        GameMain.Instance.systemGuideMgr.current.FinishTask();
    }
}
