using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

[Collection("Player")]
public class ConfigTests
{
    // A table loads from Resources/Data through FixTool (header skipped); rows are found by id, an
    // unknown id gives null.
    [Fact]
    public void SignInTableLooksUpRowsById()
    {
        ConfigSignInPool pool = new ConfigSignInPool();
        pool.AddData(FixTool.LoadData("Data/cfg_sign_in"));

        Assert.Equal(60, pool.getList().Count);
        CfgSignInVo vo = pool.GetConfigSignInVo(302);
        Assert.Equal(3, vo.month);
        Assert.Equal(2, vo.day);
        Assert.Equal("{\"items\":[{\"id\":10102,\"num\":2}]}", vo.reward);
        Assert.Null(pool.GetConfigSignInVo(99));
    }

    // Carnival tables of 14 columns have no second condition (-1); tables of 15 read it from
    // column 2 and shift every later column by one.
    [Fact]
    public void CarnivalTablesOf14And15ColumnsReadTheSameFields()
    {
        Config_Carnival_All_Pool atk = new Config_Carnival_All_Pool();
        atk.AddData(FixTool.LoadData("Data/cfg_carnival_arena_atk_num"), 14);
        Config_Carnival_All_Pool equip = new Config_Carnival_All_Pool();
        equip.AddData(FixTool.LoadData("Data/cfg_carnival_equip_quality_num"), 15);

        Cfg_Carnival_All a = atk.GetStaticDataVoById(2);
        Cfg_Carnival_All e = equip.GetStaticDataVoById(2);
        Assert.Equal(-1, a.condition2);
        Assert.Equal(3, e.condition2);
        Assert.Equal(2000, a.gold);
        Assert.Equal(2000, e.gold);
        Assert.Equal(20, a.score);
        Assert.Equal(20, e.score);
        Assert.Null(atk.GetStaticDataVoById(4));
    }

    // GameMain's start loads the login tables; mStart fills every pool from Resources, resolving
    // text cells through cfg_errcode, and then loads the nine plot files in the background.
    [Fact]
    public void StartFillsEveryTable()
    {
        Player.Reset();
        GameMain.Instance = new GameObject("GameMain").AddComponent<GameMain>();
        StaticDataPool.LoadLoginDataText();
        StaticDataPool.mStart();
        for (int i = 0; i < 600 && !PlotNodeManager.Instance.InitData("6202"); i++)
        {
            Player.Step();
            Thread.Sleep(1);
        }

        foreach (FieldInfo field in typeof(StaticDataPool).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            // configMedicalOpenPool is declared but never loaded.
            if (field.Name != "configMedicalOpenPool")
                Assert.True(field.GetValue(null) != null, field.Name);
        }
        Assert.True(PlotNodeManager.Instance.InitData("1205"));
        Assert.Equal("Aria", StaticDataPool.configHeroPool.GetConfigHeroVo(3101).name);
        Assert.Null(StaticDataPool.configHeroPool.GetConfigHeroVo(9999));
        Assert.Equal(1000, GameTools.GetConstForClientValue(13));
        Assert.Equal(-1, GameTools.GetConstForClientValue(9999));
    }

    // An item's value2 cell holds quoted JSON: the quotes are cut and the JSON parses on demand.
    [Fact]
    public void ItemJsonCellParses()
    {
        StaticDataPool.configErrorCodePool = new ConfigErrorCodePool();
        StaticDataPool.configErrorCodePool.AddData(FixTool.LoadData("Data/cfg_errcode"));
        ConfigItemPool pool = new ConfigItemPool();
        pool.AddData(FixTool.LoadData("Data/cfg_item"));

        ConfigItemVo gift = pool.GetConfigItemVo(10106);
        Assert.Equal("Supply Gift", gift.name);
        Assert.StartsWith("{", gift.value2);
        Assert.Equal(1000, gift.Value2Json["gold"].AsInt);
        Assert.Equal(10102, gift.Value2Json["items"][0]["id"].AsInt);
        Assert.Null(pool.GetConfigItemVo(99999));
    }
}
