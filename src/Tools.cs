/// <summary>
/// Finds a hero's ConfigBingZhongVo by parsing the first comma-separated id in its dogface field
/// and matching bingzhong_Id; int.Parse throws if that entry is not a number.
/// </summary>
public class Tools {

    public static ConfigBingZhongVo GetBingZhongVoByHeroId(int heroId)
    {
        ConfigHeroVo configHeroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(heroId);

        int bingZhongId = int.Parse(configHeroVo.dogface.Split(',')[0]);



        ConfigBingZhongVo vo = StaticDataPool.configBingZhongPool._datapool.Find(t => t.bingzhong_Id == bingZhongId);


        return vo;       
    }

    
}
