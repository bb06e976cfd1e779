/*
 * Shows one chapter card of a soul's medical content and decides whether it can be entered.
 * InitData stores the server record and chapter config and fetches a progress vector from the
 * medical manager. The vector's x is compared with the chapter number and its y gives the star
 * count. InitData then draws the card and rebinds the click. A click acts only when unlock is
 * true: it records the soul and config as the selected chapter, hides the money panel root and
 * opens the medical panel.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class MedicalChapterItem : MonoBehaviour
{ 
    private OneMedicalInfo medicalInfo;
    private CfgMedicalVo medicalCfg;
    private UIButton itemBtn;

    private UILabel m_titleTxt;
    private UILabel m_attrLabel;
    private UILabel m_condition1Txt;
    private UILabel m_condition2Txt;
    private UISprite m_offSprite;
    private UITexture m_chapterSp;
    private GameObject m_heartPos;
    private GameObject m_lockObj;

    /// <summary>
    /// Set by SetUI in every branch before any click can read it.
    /// </summary>
    private bool unlock = true;
   
    Vector3 starData;

    private void Awake()
    {
        itemBtn = this.GetComponent<UIButton>();
        m_titleTxt = TransformHelper.FindChild<UILabel>(transform, "title");
        m_attrLabel = TransformHelper.FindChild<UILabel>(transform, "AttrLabel");
        m_condition1Txt = TransformHelper.FindChild<UILabel>(transform, "condition1");
        m_condition2Txt = TransformHelper.FindChild<UILabel>(transform, "condition2");
        m_chapterSp = TransformHelper.FindChild<UITexture>(transform, "ChapterSp");
        m_heartPos = TransformHelper.FindChild(transform, "HeartPos");
        m_lockObj = TransformHelper.FindChild(transform, "Lock");
        m_offSprite = TransformHelper.FindChild<UISprite>(transform, "OffSprite");

    }

    public void InitData(OneMedicalInfo info, CfgMedicalVo cfg)
    {
        medicalInfo = info;
        medicalCfg = cfg;
        starData = DataPool.medicalManager.GetProgressData(medicalInfo.soulId, medicalInfo.rate);
        SetUI();

        // Clearing the handler first stops a reused card from stacking handlers when InitData runs
        // again.
        UIEventListener.Get(itemBtn.gameObject).onClick = null;
        UIEventListener.Get(itemBtn.gameObject).onClick += delegate (GameObject obj)
        {
            if (unlock == true)
            {
                DataPool.medicalManager.selectChapter = new SelectChapter()
                {
                    souldId = medicalInfo.soulId,
                    config = medicalCfg
                };

                var moneyPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MoneyPanel] as MainScene_MoneyPanel;
                if (moneyPanel != null)
                    moneyPanel.mRoot.SetActive(false);
                GameTools.OpenPanelIDManage(PANEL_ID.MedicalPanel);
            }
        };

    }

    void SetUI()
    {
        m_titleTxt.text = medicalCfg.chapter.ToString();
        m_attrLabel.text = string.Format(GameTools.GetErrCodeText(51884), medicalCfg.attrNum);
        var tex = HotResources.Load<Texture2D>(@"Icon/medical/" + medicalCfg.animation);
        m_chapterSp.mainTexture = tex;
        // Chapters before progress x, or any chapter once progress is (4,3), show as cleared with
        // three stars. For example, with progress (3,1), chapters 1 and 2 take this branch,
        // chapter 3 the last branch and chapter 4 the locked one.
        if (medicalCfg.chapter < starData.x || (starData.x == 4 && starData.y == 3))
        {
            unlock = true;
            SetStarSprite(3);
            m_offSprite.spriteName = "屬性ON";
            m_lockObj.SetActive(false);
        }
        else if (medicalCfg.chapter > starData.x)
        {
            unlock = false;
            SetStarSprite(0);
            m_offSprite.spriteName = "屬性OFF";
            m_lockObj.SetActive(true);
            m_condition2Txt.text = GameTools.GetErrCodeText(51886);
            m_condition2Txt.gameObject.SetActive(true);
            // Called only to fill the dungeon-condition label; its result is ignored here.
            CheckConditionOne();
        }
        else
        {
            // For the current chapter, stars come from y. It is open only if the dungeon condition
            // holds and timetype is not 2.
            SetStarSprite((int)starData.y);
            unlock = CheckConditionOne();

            if (medicalInfo.timetype == 2)
            {
                unlock = false;
                m_condition2Txt.text = GameTools.GetErrCodeText(51887);//活動結束
                m_condition2Txt.gameObject.SetActive(true);
            }
            else if (medicalCfg.chapter > starData.x)
            {
                unlock = false;
                m_condition2Txt.text = GameTools.GetErrCodeText(51886);//需要挑战先行章节
                m_condition2Txt.gameObject.SetActive(true);
            }
            else
            {
                m_condition2Txt.gameObject.SetActive(false);
            }
            m_lockObj.SetActive(!unlock);
            m_offSprite.spriteName = "屬性OFF";
        } 
    }

    bool CheckConditionOne()
    {
        bool isUnlock = true;
        // The condition holds once the highest attackable dungeon id reaches copyId. Otherwise the
        // label shows that dungeon's chapter and description, if the dungeon is found.
        if (com.lorlatra.battlemodule.Util.GetMaxCanAttackEctypeId() >= medicalCfg.copyId)
        { 
            m_condition1Txt.gameObject.SetActive(false);
        }
        else
        {
            isUnlock = false;
            StaticEctypeVo ectype = StaticDataPool.staticEctypePool.GetVoData((medicalCfg.copyId));
            if(ectype!=null)
            {
                m_condition1Txt.text = string.Format(GameTools.GetErrCodeText(51885), ectype.chapter_id.ToString(), ectype.desc);//攻略章节
                m_condition1Txt.gameObject.SetActive(true);
            }
        }
        return isUnlock;
    }

    /// <summary>
    /// Shows the first star hearts under HeartPos and hides the rest. For example, 2 with three
    /// children shows two.
    /// </summary>
    void SetStarSprite(int star)
    {
        for (int i = 0; i < m_heartPos.transform.childCount; i++)
        {
            if (star > i)
            {
                m_heartPos.transform.GetChild(i).gameObject.SetActive(true);
            }
            else
            {
                m_heartPos.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }
}
