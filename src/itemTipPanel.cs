/*
 * Fills a tooltip for an item, skill or ship equipment. Create sets the name and description,
 * picks the title and icon loader by TipsType, and shows each optional row only when its text is
 * non-empty. colseTip and DeletPanel both destroy the panel.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System;

public class itemTipPanel : MonoBehaviour
{
    public UILabel levelLab;
    public UILabel nameLab;
    public UILabel usingLevelLab;
    public UILabel jobLab;
    public UILabel typeLab;
    public UILabel miaoShuLab;
    public UILabel fujiaLab;
    public UI2DSprite icon;
    public UI2DSprite uiQuality;
    public GameObject itemTitle;
    public GameObject skillTitle;

    public GameObject fuJia;
    public UILabel numlabe;

    void Start()
    {
        levelLab.gameObject.SetActive(false);
    }

    public void colseTip()
    {
        NGUITools.Destroy(gameObject);
    }

    public void DeletPanel()
    {
        NGUITools.Destroy(gameObject);
    }

    public void Create(string nameLab1, string typeLab1, string miaoShuLab1, string fujiaLab1, int id, int quality, TipsType tipsType, string usingLevelLab1 = "", string jobLab1 = "", string numlabe1="")
    {
        nameLab.text = nameLab1;
        miaoShuLab.text = miaoShuLab1;
        // Turns literal backslash-n sequences from the data into real line breaks, replacing the
        // assignment just above.
        miaoShuLab.text = miaoShuLab1.Replace("\\n", "\n");

        // A quality of -1 leaves the quality icon untouched.
        if (quality != -1) GameTools.ShowQualityIcon(uiQuality, quality);
        // Any other TipsType leaves both titles and the icon as they were.
        switch (tipsType)
        {
            case TipsType.item:
                skillTitle.SetActive(false);
                itemTitle.SetActive(true);
                GameTools.ShowItemIcon(icon, id);
                break;
            case TipsType.skill:
                skillTitle.SetActive(true);
                itemTitle.SetActive(false);
                GameTools.ShowMotherSkillPicIcon(icon, id);
                break;
            case TipsType.ship_equip:
                skillTitle.SetActive(false);
                itemTitle.SetActive(true);
                GameTools.ShowShipEquipIcon(icon, id);
                break;
        }


        // Null or empty hides the row; otherwise the text goes on the child named Label, not on
        // the row's own label.
        if (typeLab1 == "" || typeLab1 == null)
            typeLab.gameObject.SetActive(false);
        else
        {
            typeLab.gameObject.SetActive(true);
            typeLab.transform.Find("Label").GetComponent<UILabel>().text = typeLab1;
        }

        if (usingLevelLab1 == "" || usingLevelLab1 == null)
            usingLevelLab.gameObject.SetActive(false);
        else
        {
            usingLevelLab.gameObject.SetActive(true);
            usingLevelLab.transform.Find("Label").GetComponent<UILabel>().text = usingLevelLab1;
        }
        if (jobLab1 == "" || jobLab1 == null)
            jobLab.gameObject.SetActive(false);
        else
        {
            jobLab.gameObject.SetActive(true);
            jobLab.transform.Find("Label").GetComponent<UILabel>().text = jobLab1;
        }

        // Extra text fills fujiaLab but shows or hides the fuJia container, not the label itself.
        if (fujiaLab1 != "" && fujiaLab1 != null)
        {
            fujiaLab.text = fujiaLab1;
            fuJia.SetActive(true);
        }
        else
        {
            fuJia.SetActive(false);
        }


        // The count shows only when a non-empty string is passed; the default empty string hides
        // it.
        if (numlabe1 != "" && numlabe1 != null)
        {
            numlabe.gameObject.SetActive(true);
            numlabe.text = numlabe1;
        }
        else
        {
            numlabe.gameObject.SetActive(false);
        }
    }
}
