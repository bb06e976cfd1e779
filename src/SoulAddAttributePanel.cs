/*
 * Lists the stat bonuses a soul gets from two sources, a data level and a medical chapter. Awake
 * finds the label groups and layout roots by child name and hides every layout. InitUI then
 * fetches both bonus lists for the soul and shows the layout matching which lists exist, filling
 * two copies of each label group with the same values.
 */
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using UnityEngine;

public class SoulAddAttributePanel : MonoBehaviour
{
    private GameObject m_yuehuiObj1, m_yuehuiObj2, m_medicalObj1, m_medicalObj2,m_allObj,m_onlyDataObj,m_onlyMedicalObj;
    private HeroDetailModel model;
    private List<int> dataBuffList;
    private List<CfgMedicalVo> medicalList;

    void Awake()
    {
        m_yuehuiObj1 = TransformHelper.FindChild(transform, "tipparent_data1");
        m_yuehuiObj2 = TransformHelper.FindChild(transform, "tipparent_data2");
        m_medicalObj1 = TransformHelper.FindChild(transform, "tipparent_medical1");
        m_medicalObj2 = TransformHelper.FindChild(transform, "tipparent_medical2");
        m_allObj = TransformHelper.FindChild(transform, "all");
        m_onlyDataObj = TransformHelper.FindChild(transform, "only_data");
        m_onlyMedicalObj = TransformHelper.FindChild(transform, "only_medical");

        m_allObj.SetActive(false);
        m_onlyDataObj.SetActive(false);
        m_onlyMedicalObj.SetActive(false);
        GameObject closeBtn = TransformHelper.FindChild(transform, "closehpbtn");

        UIEventListener.Get(closeBtn).onClick = null;
        // Closing destroys the whole panel object rather than hiding it.
        UIEventListener.Get(closeBtn).onClick += (GameObject obj) =>
        {
            Destroy(gameObject);
        };
    }

    public void InitUI(HeroDetailModel _model)
    {
        model = _model;
        dataBuffList = Singleton<DatadetailManager>.Instance.GetDataSoulBuffs(model.soul.soulId);
        medicalList = Singleton<MedicalManager>.Instance.GetSoulMedicalCfgs(model.soul.soulId);

        // A null list marks a missing source; when both are null, all three layouts stay hidden.
        if(dataBuffList == null && medicalList != null)
        {
            ShowMedicalLabels();
            m_onlyMedicalObj.SetActive(true);

        } else if (dataBuffList != null && medicalList == null)
        {
            ShowDataLabels();
            m_onlyDataObj.SetActive(true);

        } else if (dataBuffList != null && medicalList != null)
        {
            ShowMedicalLabels();
            ShowDataLabels();
            m_allObj.SetActive(true);
        }
    }

    private void ShowMedicalLabels()
    {
        int level = DataPool.medicalManager.GetSoulMedicalChapter(model.soul.soulId);
        int attr = 0;
        // The loop runs once per child label, and each label shows the running total of attrNum:
        // values 5, 5 and 10 give 5, 10 and 20 for tiers 1 to 3.
        for (int i = 0; i < m_medicalObj1.transform.childCount; i++)
        {
            attr += medicalList[i].attrNum;
            UILabel label = m_medicalObj1.transform.GetChild(i).GetComponent<UILabel>();
            label.text = string.Format(LanguageMgr.Get("txtTotalDamageIncreased"), i + 1, model.heroVo.name, attr);
            // Tiers past the unlocked chapter get the gradient; with level 2, labels for tiers 3
            // and up are styled that way.
            label.applyGradient = level < i + 1;
        }
        // attr restarts from zero for the second label group.
        attr = 0;
        for (int i = 0; i < m_medicalObj2.transform.childCount; i++)
        {
            attr += medicalList[i].attrNum;
            UILabel label = m_medicalObj2.transform.GetChild(i).GetComponent<UILabel>();
            label.text = string.Format(LanguageMgr.Get("txtTotalDamageIncreased"), i + 1, model.heroVo.name, attr);
            label.applyGradient = level < i + 1;
        }
    }

    private void ShowDataLabels()
    {
        int level = Singleton<DatadetailManager>.Instance.GetDataLevel(model.soul.soulId);
        for (int i = 0; i < m_yuehuiObj1.transform.childCount; i++)
        {
            UILabel label = m_yuehuiObj1.transform.GetChild(i).GetComponent<UILabel>();
            // Data bonuses begin at level 2, so child i describes level i + 2 and reads
            // dataBuffList[i]. The first child reads "2LV- " followed by the name and the first
            // buff value.
            label.text = (i + 2) + "LV- " + model.heroVo.name + string.Format(LanguageMgr.Get("txtTotalAscendingVitality"), dataBuffList[i]);
            // The gradient marks levels not yet reached: with data level 3, children for levels 4
            // and up get it.
            label.applyGradient = level < i + 2;
        }
        for (int i = 0; i < m_yuehuiObj2.transform.childCount; i++)
        {
            UILabel label = m_yuehuiObj2.transform.GetChild(i).GetComponent<UILabel>();
            label.text = (i + 2) + "LV- " + model.heroVo.name + string.Format(LanguageMgr.Get("txtTotalAscendingVitality"), dataBuffList[i]);
            label.applyGradient = level < i + 2;
        }
    }
}
