/*
 * Builds a rotating banner strip on the main UI, with one indicator dot per banner. Start gathers
 * the banners whose conditions hold and creates a clickable picture item for each. When there are
 * at least two, it calls AutoScrollBanner every 5 seconds after a 1-second delay. Auto-scrolling
 * moves back and forth one banner per tick, and bannerIdx tracks the shown page. Manual dragging
 * updates bannerIdx and the dots through the centering callback set in Awake, so the next
 * automatic step continues from where the user stopped. Clicking an item opens a panel chosen by
 * the item's name.
 */
using System.Collections.Generic;
using UnityEngine;


public class MainUIBanner:MonoBehaviour
{
    //亮点集合
    List<GameObject> pointList = new List<GameObject>();
    //图片集合
    private List<GameObject> itemList = new List<GameObject>();
    //亮点布局
    private UIGrid lightsGrid;
    //滚动布局
    private UIGrid pageGrid;
    UICenterOnChild centerGrid;
    UIPanel scrollPanel;
    private List<BannerDataVo> bannerList = new List<BannerDataVo>();
    /// <summary>
    /// Current sweep direction; AutoScrollBanner flips it at either end of the list.
    /// </summary>
    bool isRight = false;//向右移动
    /// <summary>
    /// Index of the banner on screen. It is shared by the centering callback, AutoScrollBanner and
    /// ShowLightPoint.
    /// </summary>
    int bannerIdx = 0;

    private void Awake()
    {
        lightsGrid = TransformHelper.FindChild<UIGrid>(transform, "points");
        pageGrid = TransformHelper.FindChild<UIGrid>(transform, "pageGrid");
        centerGrid = pageGrid.GetComponent<UICenterOnChild>();
        scrollPanel = TransformHelper.FindChild<UIPanel>(transform, "ScrollView");
        scrollPanel.depth = 110;
        // All dots start hidden. CreateItems re-enables one per banner, so "points" needs at least
        // as many children as there are banners.
        for (int i = 0; i < lightsGrid.transform.childCount; i++)
        {
            Transform p = lightsGrid.transform.GetChild(i);
            if (p != null)
            {
                pointList.Add(p.gameObject);
                p.gameObject.SetActive(false);
            }
            else
            {
                Debug.LogError(i + " ---是空 ");
            } 
        }

        // Runs when UICenterOnChild centres a child. It matches the centred object's name against
        // btnName, which CreateItems gave each item, to recover the index and light only that dot.
        centerGrid.centerSignal = ()=>
        {
            for (int i = 0; i < bannerList.Count; i++)
            {
                if (bannerList[i].btnName == centerGrid.mCenteredObject.name)
                {
                    bannerIdx = i;
                    TransformHelper.FindChild(pointList[i].transform, "light").SetActive(true);
                }
                else
                {
                    TransformHelper.FindChild(pointList[i].transform, "light").SetActive(false);
                }
            }
        };
    }

    void Start()
    {
        GetData();
        CreateItems();
        //标签过多进行轮播
        if (bannerList.Count > 1)
        {
            InvokeRepeating("AutoScrollBanner", 1f, 5f);
        }

        
    }

    private void OnDestroy()
    {
        CancelInvoke("AutoScrollBanner");
    }

    void CreateItems()
    {
        for (int i = 0; i < bannerList.Count; i++)
        {
            GameObject item = GameTools.AddChild(pageGrid.gameObject, UI.MainUIItem);
            item.GetComponent<UI2DSprite>().sprite2D = HotResources.Load<SpriteRenderer>(@"UI/MainUI/picture/" + bannerList[i].pictureName).sprite; 
            item.name = bannerList[i].btnName;
            // The dot at the same index as the banner is made visible, tying dot order to
            // bannerList order.
            pointList[i].SetActive(true);
            UIEventListener.Get(item).onClick = BtnClick;
        }
        lightsGrid.Reposition();
        pageGrid.Reposition();
        // Centres the first item once the grid is laid out, so the strip starts aligned on a page.
        centerGrid.Recenter();//修改为手动居中
    }

    /// <summary>
    /// 轮播效果
    /// </summary>
    void AutoScrollBanner()
    {
        if (bannerList.Count <= 1) return;
        // With 3 banners the index runs 0,1,2,1,0,1 and so on. At index 0 while heading left, the
        // direction flips to right. At index 2 while heading right, it flips to left.
        if (bannerIdx == 0 && !isRight ||
            (bannerIdx == bannerList.Count - 1 && isRight))//到达两端折返
        {
            isRight = !isRight;
        }


        if (isRight)//向右
        {
            bannerIdx++;
            // Pages are 230 units apart, so index 2 targets x = -460. The clip offset moves
            // opposite to the panel so the visible window follows the content.
            EnumCoroutine.Instance.ToMove(scrollPanel.transform.localPosition, new Vector3(bannerIdx*-230, 0, 0), 0.8f, 0, (Vector3 pos) =>
            {
                if (scrollPanel != null)
                {
                    scrollPanel.clipOffset = -pos;
                    scrollPanel.transform.localPosition = pos;
                }
            }, () =>
            {
                ShowLightPoint(bannerIdx);
            });
        }
        else//向左
        {
            bannerIdx--;
            var coroutine = EnumCoroutine.Instance.ToMove(scrollPanel.transform.localPosition, new Vector3(bannerIdx * -230, 0, 0), 0.8f, 0, (Vector3 pos) =>
            {
                if (scrollPanel != null)
                {
                    scrollPanel.clipOffset = -pos;
                    scrollPanel.transform.localPosition = pos;
                }
            }, ()=>
            {
                ShowLightPoint(bannerIdx);
            });
        }
    }

    /// <summary>
    /// 高亮显示当前pictrue指示器
    /// </summary>
    /// <param name="_idx">传入的element队列固定，无论如何变化始终表示一个element，所以根据elment的返回值可以知道当前是第几个窗口</param>
    private void ShowLightPoint(int _idx)
    {
        // Unity's destroyed-object check makes this a no-op if the banner is gone when the tween
        // finishes.
        if (this != null)
        {
            for (int i = 0; i < pointList.Count; i++)
            {
                if (i == _idx)
                    TransformHelper.FindChild(pointList[i].transform, "light").SetActive(true);
                else
                    TransformHelper.FindChild(pointList[i].transform, "light").SetActive(false);


            }
        }
    }
    void BtnClick(GameObject obj)
    {
        // Item names come from btnName in GetData; unknown names do nothing.
        switch (obj.name)
        {
            case "leijidengluBtn":
                {
                    GameTools.OpenPanelIDManage(PANEL_ID.Act_Login_Reward_Panel);
                }
                break;
            case "jianianhuaBtn":
                {
                    GameTools.OpenPanelIDManage(PANEL_ID.CarnivalActivityPanel);
                }
                break;
            case "stepupBtn":
                {
                    GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.UpgradeGiftActivityPanel);
                }
                break;
            default:
                break;
        }
    }

    void GetData()
    {
        // The order of the Adds sets both the display order and each banner's dot index.
        bannerList = new List<BannerDataVo>();
        //开启并在活动期间
        if (Singleton<DataPool>.Instance.roleInfo.level >= GameTools.GetConstForClientValue(81)
            && GameTools.GetRubyView(RubyType.ACT_LOGIN_REWARD_IS_OPEN))
        {
            BannerDataVo data = new BannerDataVo();
            data.btnName = "leijidengluBtn";
            data.pictureName = "tb_main_leijidenglu";
            bannerList.Add(data);
        }
        if (GameTools.GetIntervalDay() <= 7)
        {
            BannerDataVo data = new BannerDataVo();
            data.btnName = "jianianhuaBtn";
            data.pictureName = "tb_main_jianianhua";
            bannerList.Add(data);
        }
        {
            bool isOpen = true;
            if (isOpen)
            {
                BannerDataVo data = new BannerDataVo();
                data.btnName = "stepupBtn";
                data.pictureName = "tb_main_stepup";
                bannerList.Add(data);
            }
        }
    }
}


/// <summary>
/// Pairs a picture under UI/MainUI/picture/ with the item name used for click routing and for
/// matching the centred object.
/// </summary>
public class BannerDataVo
{ 
    public string pictureName;
    public string btnName;
}
