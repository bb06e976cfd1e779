/*
 * Drives the cheer-friend formation. AskZhuZhenFriendList sends a GetCheerListPacket, and the
 * reply reaches Response_GetCheerList through the listener Init registers on event 2098. That
 * handler stores the friend list in FightModel, then opens the selection panel, or shows a tip if
 * the list is empty. SetZhuZhengFomation swaps the grid saved in the shared PersistentModel over
 * to the chosen friend's souls, and ReSetZhuZhenFomation strips those friend cells out again. Init
 * must run before any request; Release removes the same listener.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class FightCtrl : Singleton<FightCtrl>
{
    public void Init() {
        GameMain.Instance.evt.AddListener(2098, Response_GetCheerList);
    }
    
    public void Release()
    {
        GameMain.Instance.evt.RemoveListener(2098, Response_GetCheerList);
    }

    public PersistentModel persistentData
    {
        get
        {
            return DataPool.shareFightData.persistentData;
        }
    }
    
    //构建使用阵坐
    public void SetZhuZhengFomation(long friend_dbId)
    {
        CloseZhuZhenSoulPanel();
        // This is written before the Find below, which matches friends against this field rather
        // than against the parameter.
        Singleton<FightModel>.Instance.curZhuZheng_friendbId = friend_dbId;

        
        var persistent_data = DataPool.shareFightData.persistentData;
        var readyFightModel = DataPool.shareFightData.readyFightModel;
        // Walks every cell, column by column and each column bottom to top; a dbId of
        // long.MinValue marks an empty cell, which is skipped. Non-friend heroes are handed back
        // to readyFightModel before their cell is reset, while friend cells from an earlier pick
        // are reset without being returned.
        for (int i = 0; i < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; i++)
        {
            for (int j = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; j >= 0; j--)
            {
                if (persistent_data.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(j, i)].dbId == long.MinValue)
                {
                    continue;
                }
                if (persistent_data.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(j, i)].isFriend)
                { }
                else
                {
                    readyFightModel.AddOneHero(persistent_data.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(j, i)].dbId);
                }
                persistent_data.ResetMarixUnit(j, i);
            }
        }
        


        // friend_dbId is expected to match an rid in the list that Response_GetCheerList stored;
        // the entry found is used directly.
        CheerFriendInfoUnit cheerUnit = Singleton<FightModel>.Instance.zhuzheng_friends.Find(t => t.rid == Singleton<FightModel>.Instance.curZhuZheng_friendbId);



        for (int i = 0; i < cheerUnit.soulUnit.Count; i++)
        {
            var unit = cheerUnit.soulUnit[i];
            // Souls fill the cleared grid column by column: with GRID_ROW_NUM of 3, index 4 lands
            // at row 1, column 1. The final true marks the cell as a friend cell, which is what
            // ReSetZhuZhenFomation looks for.
            int row = i % GlobalFightConfig.MapConfig.GRID_ROW_NUM;
            int column = i / GlobalFightConfig.MapConfig.GRID_ROW_NUM;
            persistent_data.SetMatrixUnit(row, column, unit.soulDbId, (int)unit.soulId, true);
        }
    }

    //重设自己的阵型
    public void ReSetZhuZhenFomation()         
    {
        CloseZhuZhenSoulPanel();
        // Zero clears the chosen friend; only cells flagged isFriend are reset, and all other
        // cells stay as they are.
        Singleton<FightModel>.Instance.curZhuZheng_friendbId = 0;


        var persistent_data = DataPool.shareFightData.persistentData;
        for (int i = 0; i < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; i++)
        {
            for (int j = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; j >= 0; j--)
            {
                if (persistent_data.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(j, i)].isFriend)
                {
                    persistent_data.ResetMarixUnit(j, i);
                }
            }
        }
    }

    /// <summary>
    /// 显示助战的灵魂选择
    /// </summary>
    public void ShowZhuZhengSoulPanel() {
        var panel =   Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Towerp_zhuzhanPanel] as Towerp_zhuzhanPanel;
        panel.Show();
    }

    /// <summary>
    /// 关闭助战界面
    /// </summary>
    public void CloseZhuZhenSoulPanel() {
        var panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.Towerp_zhuzhanPanel] as Towerp_zhuzhanPanel;
        panel.Hide();
    }
    /// <summary>
    /// 走查助战的阵型
    /// </summary>
    public void AskZhuZhenFriendList() {
        GetCheerListPacket packet = new GetCheerListPacket();
        GameMain.Instance.Send(packet);
    }


    /// <summary>
    /// 返回
    /// </summary>
    /// <param name="arg"></param>
    public void Response_GetCheerList(object arg)
    {
        var packet = UnitySingleton<NetworkManager>.Instance.Parse<GetCheerListResponse>(arg);

        // The reply replaces any earlier list even when it is empty; an empty list shows the tip
        // for error code 2137 instead of the panel.
        Singleton<FightModel>.Instance.zhuzheng_friends = packet.unit;

        if (packet.unit.Count > 0)
        {
            ShowZhuZhengSoulPanel();
        }
        else {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2137),0,false);
        }
    }
    
}
