/*
 * Unity asset whose four public floats hold the timings for the mother-ship battle show, edited in
 * the inspector.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 母舰战表演的时间(秒)：进场、开火、结束特效、飞走，各段之间的间隔。资源 UI/Mujian/ShipBattleConfig。
    /// </summary>
    public class ShipFightConfig : ScriptableObject
    {
        public float EnterSceneTime;
        public float EnterSceneTime2;
        public float EnterSceneTime3;
        public float EnterSceneTime4;
    }
}
