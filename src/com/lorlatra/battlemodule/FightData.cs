/*
 * Starts a unit at full health from its HeroData; dead means current HP at or below 0, so overkill
 * damage and a heroData.hp of 0 both count.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 一个战斗单位(机娘或士兵)的血量：zdxl 最大血量，dqxl 当前血量。属性取自所属机娘的 HeroData。
    /// </summary>
    public class FightData
    {
        public int index;
        public HeroData heroData;
        public float zdxl;
        public float dqxl;

        public FightData(int index, HeroData heroData)
        {
            this.index = index;
            this.heroData = heroData;
            zdxl = heroData.hp;
            dqxl = heroData.hp;
        }

        public bool isDead
        {
            get { return dqxl <= 0; }
        }
    }
}
