/*
 * Links the child button "okBtn" to close this panel through its panel ID as soon as the component
 * wakes.
 */
using UnityEngine;

namespace Assets.Scripts.Boss
{
    public class BossLotteryDescPanel : MonoBehaviour
    {

        void Awake()
        {
            GameTools.RegisterBtn(transform,"okBtn",OnCloseButton);   
        }

        public void OnCloseButton()
        {
            GameTools.ClosePanelID(PANEL_ID.BossLotteryDescPanel);
        }
    }
}
