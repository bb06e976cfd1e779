/// <summary>
/// 特殊buffid
/// </summary>
public class SpecialBuffIds
{
    /// <summary>
    /// Values are not contiguous; ids fixed by config data must not be renumbered.
    /// </summary>
    public const int Zdjk1 = 54; //战斗灵装-精锐战盔·1
    public const int Zdjk2 = 55; //战斗灵装-精锐战盔·2
    public const int Zdjk3 = 56; //战斗灵装-精锐战盔·3
    public const int Dxpf1 = 58; //龙鳞·蔽风·1
    public const int Dxpf2 = 59; //龙鳞·蔽风·2
    public const int Dxpf3 = 60; //龙鳞·蔽风·3
    public const int Jdzq1 = 64; //精锐战戟·1
    public const int Jdzq2 = 65; //精锐战戟·2
    public const int ShouHuZhiMi1 = 69; //守护之秘·1
    public const int ShouHuZhiMi2 = 70; //守护之秘·2
    public const int ShouHuZhiMi3 = 71; //守护之秘·3
    /// <summary>
    /// Buff ids form their own id space, separate from SpecialSkillIds, which reuses 54 to 71 and
    /// 128 to 130 for different meanings.
    /// </summary>
    public const int HanShuangHuJia1 = 128; //寒霜护甲·1
    public const int HanShuangHuJia2 = 129; //寒霜护甲·2
    public const int HanShuangHuJia3 = 130; //寒霜护甲·3
    public const int HanShuangFengYin1 = 131; //寒霜封印·1
    public const int HanShuangFengYin2 = 132; //寒霜封印·2
    public const int HanShuangFengYin3 = 133; //寒霜封印·3

}
