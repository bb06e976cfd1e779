/*
 * Shows the skills of the soul held by HeroDetailModel as a scrolling grid. Each enable hides the
 * unlock popup, subscribes to three server responses and rebuilds the grid, and each disable
 * unsubscribes. Items are spawned by a coroutine from one data row per skill, then renamed
 * "jineng0", "jineng1" and so on, and the scroll view is reset. Skill-level, soul-level and
 * upgrade responses make every item refresh itself. A skill-level response may first show the
 * unlock popup with a name held by SoulCtrl.
 */
using System;
using System.Collections;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class HeroSkillView : MonoBehaviour
{
    public UIScrollView scrollView;
    public UIGrid grid;

    public GameObject lockSkillPanel;//新解锁的技能时

    /// <summary>
    /// Fetched from the facade's model map on every access; soul reads through it each time.
    /// </summary>
    public HeroDetailModel heroModel
    {
        get { return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel; }
    }

    public CacheSoul soul { get { return heroModel.soul; } }

    void OnEnable()
    {
        GameMain.Instance.evt.AddListener((int)ProtoIndexes.UPSOULSKILLLV_Response, on_soulskill_up);
        GameMain.Instance.evt.AddListener((int)ProtoIndexes.UP_SOUL_LEVEL_RESPONSE, RESPONSE_UPSOULLV);
        GameMain.Instance.evt.AddListener((int)ProtoIndexes.SoulUpgradeResponse, resp_upgradeSoul);
        lockSkillPanel.SetActive(false);
        Create();
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexes.SoulUpgradeResponse, resp_upgradeSoul);
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexes.UPSOULSKILLLV_Response, on_soulskill_up);
        GameMain.Instance.evt.RemoveListener((int)ProtoIndexes.UP_SOUL_LEVEL_RESPONSE, RESPONSE_UPSOULLV);
    }

    public void Create()
    {
        ConfigHeroVo heroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(soul.soulId);
        ArrayList dataList = new ArrayList();
        // The first row pairs the soul's database id with the skill count, the rest with 1 to
        // count-1; e.g. 4 skills give (id, 4), (id, 1), (id, 2), (id, 3).
        dataList.Add(new object[] { soul.id, heroVo.skill_ids.Length });
        for (int i = 0; i < heroVo.skill_ids.Length - 1; i++)
        {
            dataList.Add(new object[] { soul.id, i + 1 });
        }
        Debug.Log(dataList.Count);
        string spawnedItemPath = UI.DragItem.prePath + "/" + UI.DragItem.mSoulSkillGrid;
        // The callback renames every grid child by position and resets the scroll view; the
        // coroutine is started on GameMain rather than on this view.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, dataList, spawnedItemPath, 1, (dragItemPanel) =>
        {
            for (int i = 0; i < grid.transform.childCount; i++)
            {
                grid.GetChild(i).gameObject.name = "jineng" + i;
            }
            scrollView.ResetPosition();
        }));
        // Invoke finds the method by its string name, so this string must match
        // CalcGridChildPosition exactly.
        Invoke("CalcGridChildPosition", 0.05f);
    }

    void on_soulskill_up(object obj)
    {
        // The popup shows once per raised flag: SoulCtrl's bViewLockSkill is cleared before the
        // skill name is set and the panel is activated.
        if (Singleton<SoulCtrl>.Instance.bViewLockSkill)
        {
            Singleton<SoulCtrl>.Instance.bViewLockSkill = false;
            lockSkillPanel.GetComponent<UnLockSkillPanel>().SetSkillName(Singleton<SoulCtrl>.Instance.bUnLockSkillName);
            lockSkillPanel.SetActive(true);
        }
        foreach (Transform child in grid.transform)
        {
            child.GetComponent<mSoulSkillDescription2>().FreshView();
        }
    }

    /// <summary>
    /// Rebuilds the whole grid from scratch through Create.
    /// </summary>
    public void OnUpdate(RoleModel roleModel)
    {
        Create();
    }

    private void RESPONSE_UPSOULLV(object obj)
    {
        foreach (Transform child in grid.transform)
        {
            child.GetComponent<mSoulSkillDescription2>().FreshView();
        }
    }
    private void resp_upgradeSoul(object obj)
    {
        foreach (Transform child in grid.transform)
        {
            child.GetComponent<mSoulSkillDescription2>().FreshView();
        }
    }

    void CalcGridChildPosition()
    {
        int i_moveIndex = 0;
        float cellHeight = grid.cellHeight;
        for (int i = 0; i < grid.transform.childCount; i++)
        {
            Transform child = grid.transform.GetChild(i);
            mSoulSkillDescription2.CurState curState = child.GetComponent<mSoulSkillDescription2>().curState;
            if (curState == mSoulSkillDescription2.CurState.canRemoveLock_butNotRevmove)
            {
                i_moveIndex = i;
                break;
            }
        }
        i_moveIndex = 0; // 其实这个代码也是不需要了的
        float posY = scrollView.transform.localPosition.y;
        float maxPosY = scrollView.panel.clipOffset.y;

        // Moving the scroll view up by dY while lowering the clip offset by the same dY shifts the
        // content shown inside the panel while the clip region stays where it is on screen.
        float dY = i_moveIndex * cellHeight;
        posY += dY;
        maxPosY -= dY;
        scrollView.transform.localPosition = new Vector3(scrollView.transform.localPosition.x, posY, scrollView.transform.localPosition.z);
        scrollView.panel.clipOffset = new Vector2(scrollView.panel.clipOffset.x, maxPosY);
    }
}
