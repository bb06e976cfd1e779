/*
 * Sets isPalyEndDstory on the attached mAnimation and, when its animationEnd event fires, switches
 * the current level to the Exit state.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class TowerWinPanel : MonoBehaviour
    {
        void Start()
        {
            GetComponent<mAnimation>().isPalyEndDstory = true;
            this.GetComponent<mAnimation>().animationEnd += onAnimationEnd;

        }

        private void onAnimationEnd()
        {
            CurLevelManager.current.SwitchState(CurLevelState.Exit);
        }
    }
}
