/// <summary>
/// 特殊技能id
/// </summary>
public class SpecialSkillIds
{
    /// <summary>
    /// Tiered skills take consecutive ids, for example GTJT1 to GTJT3 are 41 to 43.
    /// </summary>
    public const int GTJT1 = 41; //棍套剑套·1
    public const int GTJT2 = 42; //棍套剑套·2
    public const int GTJT3 = 43; //棍套剑套·3
    public const int GTCJ1 = 44; //棍套长戟·1
    public const int GTCJ2 = 45; //棍套长戟·2
    public const int GTCJ3 = 46; //棍套长戟·3
    public const int GTYZ1 = 47; //棍套鸳枝·1
    public const int GTYZ2 = 48; //棍套鸳枝·2
    public const int GTYZ3 = 49; //棍套鸳枝·3
    /// <summary>
    /// Consecutive families abut, for example CCXJ3 is 54 and Dccj1 is 55, so inserting a tier
    /// means changing the neighbouring ids.
    /// </summary>
    public const int CCXJ1 = 52; //厚重双剑·1
    public const int CCXJ2 = 53; //厚重双剑·2
    public const int CCXJ3 = 54; //厚重双剑·3
    public const int Dccj1 = 55; //鸳枝连斩·1
    public const int Dccj2 = 56; //鸳枝连斩·2
    public const int Dccj3 = 57; //鸳枝连斩·3
    /// <summary>
    /// Shares its comment text with Dccj but has its own ids, 58 to 60; go by the id.
    /// </summary>
    public const int Grlc1 = 58; //鸳枝连斩·1
    public const int Grlc2 = 59; //鸳枝连斩·2
    public const int Grlc3 = 60; //鸳枝连斩·3
    public const int Hxzd1 = 61; //红玄棍甸·1
    public const int Hxzd2 = 62; //红玄棍甸·2
    public const int Smzj1 = 63; //双匕直击·1
    public const int Smzj2 = 64; //双匕直击·2
    public const int Smzj3 = 65; //双匕直击·3
    public const int Syzg1 = 66; //水月之光·1
    public const int Syzg2 = 67; //水月之光·2
    public const int Syzg3 = 68; //水月之光·3
    public const int Swmx1 = 69; //水月魅箫·1
    public const int Swmx2 = 70; //水月魅箫·2
    public const int Swmx3 = 71; //水月魅箫·3
    public const int Dclc1 = 72; //激怒棍舞·1
    /// <summary>
    /// Some families have only two tiers, so the next family starts right after tier 2.
    /// </summary>
    public const int Dclc2 = 73; //激怒棍舞·2
    public const int Zdzc1 = 74; //战地暴击·1
    public const int Zdzc2 = 75; //战地暴击·2
    public const int Zdzc3 = 76; //战地暴击·3
    public const int Lshj1 = 77; //落刹横击·1
    public const int Lshj2 = 78; //落刹横击·2
    public const int Lshj3 = 79; //落刹横击·3
    /// <summary>
    /// Gaps such as 85 to 87 and 94 to 95 are ids not listed here.
    /// </summary>
    public const int bwdbp1 = 80; //百味待饼偏·1
    public const int bwdbp2 = 81; //百味待饼偏·2
    public const int bwdbp3 = 82; //百味待饼偏·3
    public const int Ddhz1 = 83; //毒蛋毁猪·1
    public const int Ddhz2 = 84; //毒蛋毁猪·2
    public const int Zdsx1 = 88; //战地审讯·1
    public const int Zdsx2 = 89; //战地审讯·2
    public const int Zdsx3 = 90; //战地审讯·3
    public const int Jzsj1 = 91; //激战杀心·1
    public const int Jzsj2 = 92; //激战杀心·2
    public const int Jzsj3 = 93; //激战杀心·3
    public const int Yhnh1 = 96; //鱼鹤弩弧·1
    public const int Yhnh2 = 97; //鱼鹤弩弧·2
    public const int Yhnh3 = 98; //鱼鹤弩弧·3
    public const int Tsfj1 = 102; //天使俯降·1
    public const int Tsfj2 = 103; //天使俯降·2
    public const int Tsfj3 = 104; //天使俯降·3
    public const int Zsdj1 = 105; //长钩双刀·1
    public const int Zsdj2 = 106; //长钩双刀·2
    public const int HuoYanZhengJi1 = 107; //火焰征击·1
    public const int HuoYanZhengJi2 = 108; //火焰征击·2
    public const int HuoYanZhengJi3 = 109; //火焰征击·3
    public const int hybj1 = 113; //火焰冰肌·1
    public const int hybj2 = 114; //火焰冰肌·2
    public const int hybj3 = 115; //火焰冰肌·3
    public const int yhcs1 = 116; //金刚圆环·1
    public const int yhcs2 = 117; //金刚圆环·2
    public const int Gzdl1 = 118; //冠军斗篷·唯美·1
    public const int Gzdl2 = 119; //冠军斗篷·唯美·2
    public const int Gzdl3 = 120; //冠军斗篷·唯美·3
    public const int Grxj1 = 121; //感染像极·1
    public const int Grxj2 = 122; //感染像极·2
    public const int Grxj3 = 123; //感染像极·3
    public const int Hhzd1 = 124; //烘烤鼠灾·1
    public const int Hhzd2 = 125; //烘烤鼠灾·2
    public const int Hhzd3 = 126; //烘烤鼠灾·3
    public const int Hmzd1 = 127; //红萌追打·1
    public const int Hmzd2 = 128; //红萌追打·2
    /// <summary>
    /// The jump from 128 to 138 leaves 129 to 137 unlisted.
    /// </summary>
    public const int JuDuZhangQi1 = 138; //剧毒瘴气·1
    public const int JuDuZhangQi2 = 139; //剧毒瘴气·2
    public const int Sszg1 = 143; //水神之光·1
    public const int Sszg2 = 144; //水神之光·2
    public const int Sszg3 = 145; //水神之光·3
    public const int Ssxw1 = 146; //水神幸望·1
    public const int Ssxw2 = 147; //水神幸望·2
    public const int Ssxw3 = 148; //水神幸望·3
    public const int Szsh1 = 149; //圣质守护·1
    public const int Szsh2 = 150; //圣质守护·2
    public const int Zwsf1 = 151; //紫雾神风·1
    public const int Zwsf2 = 152; //紫雾神风·2
    public const int Zwsf3 = 153; //紫雾神风·3
    public const int Mbsy1 = 154; //魔箭轰炸·1
    public const int Mbsy2 = 155; //魔箭轰炸·2
    public const int Mbsy3 = 156; //魔箭轰炸·3
    public const int Fssy1 = 157; //符刹瞬移·1
    public const int Fssy2 = 158; //符刹瞬移·2
    public const int Fssy3 = 159; //符刹瞬移·3
    public const int Jdsx1 = 160; //极速闪现·1
    public const int Jdsx2 = 161; //极速闪现·2
    public const int Ts1 = 162; //追杀·1
    public const int Ts2 = 163; //追杀·2
    public const int Ts3 = 164; //追杀·3
    public const int Jt1 = 165; //竟天·1
    public const int Jt2 = 166; //竟天·2
    public const int Jt3 = 167; //竟天·3
    public const int Mj1 = 168; //密集·1
    public const int Mj2 = 169; //密集·2
    public const int Mj3 = 170; //密集·3
    public const int LieDi1 = 171; //烈笛·1
    public const int LieDi2 = 172; //烈笛·2
    public const int JiHanShuangDong1 = 173; //极寒霜冻·1
    public const int JiHanShuangDong2 = 174; //极寒霜冻·2
    public const int JiHanShuangDong3 = 175; //极寒霜冻·3
    /// <summary>
    /// The last tiered id is 183; single special skills start at 10000 and above.
    /// </summary>
    public const int BingFengJieJie1 = 182; //冰封接界·1
    public const int BingFengJieJie2 = 183; //冰封接界·2

    /// <summary>
    /// Ids from 10000 up are single untiered skills.
    /// </summary>
    public const int PoHuaiZhiZhang = 10000;


    public const int HuiFuSheXian = 10003; //火队文本显示为恢复射线
    public const int Txsh = 10004; //强化召唤的天灵术

    public const int XinNengZouYuan = 10005; //oass文本为信能走远
    /// <summary>
    /// Separate from SpecialBuffIds.HanShuangHuJia1 to 3, which are buff ids in a different id
    /// space.
    /// </summary>
    public const int HanShuangHuJia = 10006; //文本为寒霜护甲
    public const int BuDongJinJia = 10007; //剑队文本显示为不动金甲
    public const int ShiFaKeXing = 10008; //剑队技能文本为使发可行
    public const int ShenShengPiFeng = 10009; //神船不死鸟
    public const int ZuZhou = 10010; //oass文本显示为阻咒
    public const int ShuaXin = 10011; //合队文本显示为刷新
    public const int ZhongJi = 10012; //合队文本显示为终击
    public const int JiaoXie = 10013; //oass文本为夹谐
    public const int KuanRe = 10014; //魂队文本显示为宽热
    public const int FengKuan = 10015; //魂队文本显示为峰宽
    public const int QuZhu = 10016; //oass文本显示为躯珠
    public const int ShenShengShanYao = 10017; //火神祝福
    /// <summary>
    /// 10018 is not listed.
    /// </summary>
    public const int WuXingZhiRen = 10019; //五行之刃
}
