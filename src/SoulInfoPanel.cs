/*
 * Shows a side-by-side soul roster each time it is enabled. The left side has the player's
 * nickname and cached souls, and the right side has the enemy name, or text 3116 for battle types
 * 1 and 3, with the enemy battle units. Both grids are padded to maxSoulUseNum entries and spawned
 * by SpawnDragItems coroutines, and the back button hides the panel.
 */
using System.Collections;
using UnityEngine;
using com.lorlatra.battlemodule;

public class SoulInfoPanel : MonoBehaviour
{
    public UILabel labNameLeft;
    public UILabel labNameRight;
    public UIGrid gridLeft;
    public UIGrid gridRight;
    public GameObject btnBack;

    private void OnEnable()
    {
        InitLabel();
        InitGrid();
        AddBtnOnClick();
    }

    void AddBtnOnClick()
    {
        // Assigning with = replaces any earlier handler, so enabling the panel repeatedly does not
        // stack click calls.
        UIEventListener.Get(btnBack).onClick = BtnOnClick;
    }

    void BtnOnClick(GameObject go)
    {
        string tempName = go.name;
        switch (tempName)
        {
            case "btn_back":
                this.gameObject.SetActive(false);
                break;
        }
    }


    void InitLabel()
    {
        labNameLeft.text = Singleton<RoleModel>.Instance.nickname;
        if (DataPool.shareFightData.readyFightModel.battleType == 1 ||DataPool.shareFightData. readyFightModel.battleType == 3)
            labNameRight.text = GameTools.GetErrCodeText(3116);
        else
            labNameRight.text = DataPool.shareFightData.readyFightModel.enemyName;
    }


    void InitGrid()
    {
        AddLeftGrid();
        AddRightGrid();
    }

    public static int GetMatrixIndex(int row, int column)
    {
        // Gives a row-major index, so with 5 columns, row 2 column 3 gives 2*5+3 = 13.
        return row * com.lorlatra.battlemodule.GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM + column;
    }

    void AddLeftGrid()
    {
        string itemStr = FixTool.GetArrStringToString(UI.DragItem.battlePrePath, "/", UI.DragItem.SoulInfoItem);
        ArrayList dataList = new ArrayList();

        var cacheSoul = DataPool.shareFightData.persistentData.getListCacheSoul();

        for (var i = 0; i < cacheSoul.Count; i++)
        {
            // Each left entry is {soul, index}, and padding adds {null, index}, so 3 cached souls
            // with a maximum of 6 give entries 0-2 filled and 3-5 empty.
            dataList.Add(new object[] { cacheSoul[i], i });
        }


        for (var i = cacheSoul.Count; i < SystemDataContant.maxSoulUseNum; i++)
        {
            dataList.Add(new object[] { null, i });
        }
        
        // The coroutine runs on GameMain, so it keeps going even if this panel is deactivated
        // before spawning finishes.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(gridLeft, dataList, itemStr));
    }

    void AddRightGrid()
    {
        string itemStr = FixTool.GetArrStringToString(UI.DragItem.battlePrePath, "/", UI.DragItem.SoulEnemyInfoItem);
        ArrayList dataList = new ArrayList();
        var data = DataPool.shareFightData.enemyBattleUnits;

        for (var i = 0; i < data.Count; i++)
        {
            dataList.Add(new object[] { data[i] });
        }

        // Right entries carry no index, and padding adds a one-element array holding null.
        for (var i = data.Count; i < SystemDataContant.maxSoulUseNum; ++i)
            dataList.Add(new object[1]);

        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(gridRight, dataList, itemStr));
    }
}
