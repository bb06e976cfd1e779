/**
 * 文件名:   RulePanel.cs
 * 日期:     2015-06-10
 * 描述:     一个通用的规则界面,需要展示多张图片内容,并可翻页查看. 可用于试炼之境/钻石召唤/仙石兑换/载具挑战等
 */
using UnityEngine;

/// <summary>
/// Rule viewer: clicking mark destroys it, the page label follows the centered grid child, and each
/// sprite is loaded from the prefix plus its index.
/// </summary>
public class RulePanel : MonoBehaviour
{

    /// <summary>
    /// Placed after ResourcePath.Icon.carrierBattleRuleSpritePath and a slash, followed by the
    /// index from 0, e.g. prefix rule gives .../rule0, .../rule1.
    /// </summary>
    public string strSprPrefix;
    // 需要填入显示的图片资源
    // 如果图片资源是"./rule/1.jpg"到"./rule/3.png",则填入: ./rule/
    // 即图片资源存放路径到"_"或"数字"为止
    public UI2DSprite[] sprSteps;								// 内容图片
    public GameObject mark;										// 标记(用于查看一个界面的开始与结束)
    public UICenterOnChild centerOnChild;
    public UILabel labPage;											// 当前页数

    private void Start()
    {
        UIEventListener.Get(mark).onClick += (p_go) =>
        {
            Destroy(gameObject);
        };

		UIGrid gridPage = centerOnChild.GetComponent<UIGrid>();
        // The label starts at page 1; after that the centered child's name is used as the page
        // number, so grid children should be named 1, 2, ... in order.
        labPage.text = FixTool.GetArrStringToString(new string[] { "1/", gridPage.transform.childCount.ToString() });
        centerOnChild.centerSignal = () =>
        {
            labPage.text = FixTool.GetArrStringToString(new string[] { centerOnChild.mCenteredObject.name, "/", gridPage.transform.childCount.ToString() });
        };

        SetStepSprite();
    }

    private void SetStepSprite()
    {
        // An empty prefix is only logged, and loading still goes ahead.
        if (strSprPrefix == null || strSprPrefix.Equals(""))
        {
            Debug.LogError("-- silent -- 这个 脚本 RulePanel 的 strSprPrefix 不能为空值！！！");
        }

		string strHK = "";
		// For the HK version, _HK is added after the index, e.g. .../rule2_HK.
		if(Countries_Version.HK != GameMainConfig.Instance.countries_version)
		{

		}
		else
		{
			strHK = "_HK";
		}
        for (int i = 0; i < sprSteps.Length; i++)
        {
			string path = FixTool.GetArrStringToString(new string[] { FixTool.GetArrStringToString(new string[] { ResourcePath.Icon.carrierBattleRuleSpritePath, "/", strSprPrefix, i.ToString()}),strHK});
            sprSteps[i].sprite2D = FixTool.LoadSprite(path);
        }
    }
}
