namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 一个机娘的动作：id 是机娘 id，anim_squence 是逗号分隔的普攻动作序号，bulletId 是她的子弹。
    /// </summary>
    [System.Serializable]
    public class StaticSkillAniationInfoVo
    {
        public int id;
        public string anim_squence = "";
        public int bulletId;
    }
}
