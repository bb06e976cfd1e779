/*
 * Handles the defeat screen. Every button in basePanel.btns routes to OnBtnClick, which sets the
 * two return flags on CurLevelManager.current from the button's object name and then switches the
 * level to Exit.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class LosePanel : PanelUnit
    {

        public override void Init()
        {
        }

        public override void Release()
        {
        }
        public override void InitWidget()
        {
            foreach (GameObject btn in basePanel.btns)
            {
                UIEventListener.Get(btn.gameObject).onClick += OnBtnClick;
            }

        }
        public void OnBtnClick(GameObject btn)
        {

            // An unmatched name leaves both flags unchanged but still exits. Bths clears both
            // flags, and each other case sets one flag and clears the other.
            switch (btn.name)
            {
                case "Bths": //再来一次
                    CurLevelManager.current.isFailToReturnJiNiang = false;
                    CurLevelManager.current.isFailToReturnShip = false;
                    break;
                case "jiniang": //回仙界
                    CurLevelManager.current.isFailToReturnJiNiang = true;
                    CurLevelManager.current.isFailToReturnShip = false;
                    break;
                case "ship": //回飞船
                    CurLevelManager.current.isFailToReturnShip = true;
                    CurLevelManager.current.isFailToReturnJiNiang = false;
                    break;
            }
            CurLevelManager.current.SwitchState(CurLevelState.Exit);



        }
    }
}
