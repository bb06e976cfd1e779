/*
 * Dialog for buying boss morale. Start reads the current morale from the army manager and shows a
 * full-morale hint at 100 or more. Below 100 it shows the current value and the value after
 * buying. Buy sends the inspire request only below 100, and cancel closes the panel by its id.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class BossBuyMoralePanel : MonoBehaviour
    {

        private int morale = 0;
        public UILabel labMoraleText;
        public UILabel labHint;

        void Awake()
        {
            GameTools.RegisterBtn(transform, "Sprite/quxiaoB", OnCancel);
            GameTools.RegisterBtn(transform, "Sprite/goumai", OnBuy);
        }
        void Start()
        {
            morale = DataPool.Instance.armyMgr.nMorale;
            if (morale >= 100)
            {
                labHint.text = GameTools.GetErrCodeText(1036);
                labMoraleText.gameObject.SetActive(false);
            }
            else
            {
                labMoraleText.gameObject.SetActive(true); 
                // The preview adds 10 and caps at 100. For example, morale 40 shows 50, and morale
                // 95 shows 100.
                labHint.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1035), Mathf.Min(10 + morale, 100).ToString());
                labMoraleText.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(1034), morale.ToString());
            }
           
        }

        public void OnBuy()
        {
           
                if (morale < 100)
                Core.GGameMsgProcess.GetInstance().SendInspirePacket();

        }

        public void OnCancel()
        {
            GameTools.ClosePanelID(PANEL_ID.BossBuyMoralePanel);
        }
    }

}
