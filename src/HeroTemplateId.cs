/// <summary>
/// Groups hero template ids as compile-time int constants: 1 to 13, then 1001 to 1004, 2001 to
/// 2004, 3002 to 3003, and 300003. Tower1 and Tower2 sit in the 1000s while Tower3 and Tower4 sit
/// in the 2000s, and callers get the values copied in when they are built.
/// </summary>
public class HeroTemplateId
{
	public const int GTZT = 1;

	public const int ZCZR = 2;

	public const int ZBT = 3;

	public const int JiJiaLieShou = 4;

	public const int HuDie = 5;

	public const int YuanHou = 6;

	public const int BuSiNiao = 7;

	public const int FuErGan = 8;

	public const int JingJiCiShe = 9;

	public const int BoSaiDong = 10;

	public const int ZhiZhu = 11;

	public const int BiMengJuShou = 12;

	public const int HanShuangShiZhe = 13;

	public const int JiQiangBing = 1001;

	public const int LueDuoZhe = 1002;

	public const int XiaoGou = 2001;

	public const int ChongZi = 2002;

	public const int Tower1 = 1003;

	public const int Tower2 = 1004;

	public const int Tower3 = 2003;

	public const int Tower4 = 2004;

	public const int LongQi1 = 3002;

	public const int LongQi2 = 3003;

	public const int LongQi = 300003;
}
