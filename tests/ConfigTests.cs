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
}
