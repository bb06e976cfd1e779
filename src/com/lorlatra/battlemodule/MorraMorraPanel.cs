/*
 * Plays the reveal of both thrown hands and then offers attack or defense. On enable the hands
 * animate, and two seconds later PlayResult freezes them on the sprites for the manager's
 * LeftMorra and RightMotta and shows the buttons. It plays the attack tween when the left hand
 * wins or draws and the defense tween otherwise. Each button sends an AtkFistPacket with type 0
 * for attack or 1 for defense and records the choice in the manager.
 */
using UnityEngine;
using GameUtils;


namespace com.lorlatra.battlemodule
{
    //出拳界面
    public class MorraMorraPanel: MonoBehaviour
    {
        public GameObject leftMorra;
        public GameObject rightMorra;
        public UIButton btnAttack;
        public UIButton btnDefense;
        public UITweener twnAttack;
        public UITweener twnDefense;
            
        void Awake()
        {
            // Buttons are looked up by child path, so renaming those children breaks the wiring.
            GameTools.RegisterBtn(transform, "button/AttackB", OnBtnAttack);
            GameTools.RegisterBtn(transform, "button/defenseB", OnBtnDefense);
        }
        void OnEnable()
        {
            ShowButton(false);
            ShowMorra(true);

            leftMorra.GetComponent<UISpriteAnimation>().enabled = true;
            rightMorra.GetComponent<UISpriteAnimation>().enabled = true;
            //2s后演出之前的东西
            Invoke("PlayResult", 2.0f);

            // Defense is the default choice until a button is pressed.
            Singleton<CurMorraManager>.Instance.bAttackType = MORRA_ATTACK_TYPE.MorraDefense;
        }


        /// <summary>
        /// Called by name through Invoke in OnEnable, so renaming this method stops the reveal.
        /// </summary>
        void PlayResult()
        {
            leftMorra.GetComponent<UISpriteAnimation>().enabled = false;
            rightMorra.GetComponent<UISpriteAnimation>().enabled = false;
            SetMorraSprite(leftMorra.GetComponent<UISprite>(), Singleton<CurMorraManager>.Instance.LeftMorra);
            SetMorraSprite(rightMorra.GetComponent<UISprite>(), Singleton<CurMorraManager>.Instance.RightMotta);

            ShowButton(true);
        }

        void SetMorraSprite(UISprite sp, MORRA morra)
        {
            // Sprite names come from the text table by code; any other MORRA value leaves the
            // sprite as it was.
            switch (morra)
            {
                case (MORRA.Fist):
                    sp.spriteName = (GameTools.GetErrCodeText(8112)); 
                    break;
                case (MORRA.Cloth):
                    sp.spriteName = (GameTools.GetErrCodeText(8113));
                    break;
                case (MORRA.Scissor):
                    sp.spriteName = (GameTools.GetErrCodeText(8114));
                    break;
            }
        }

        void ShowButton(bool isShow)
        {
            btnAttack.gameObject.SetActive(isShow);
            btnDefense.gameObject.SetActive(isShow);

            if (isShow)
            {
                // LeftMorra is passed as own and RightMotta as opposite, so a true result (a win
                // or draw for the left side) plays the attack tween.
                if (Singleton<CurMorraManager>.Instance.GetMorraResult((int)Singleton<CurMorraManager>.Instance.LeftMorra, (int)Singleton<CurMorraManager>.Instance.RightMotta))
                {
                    twnAttack.PlayForward();
                }
                else
                {
                    twnDefense.PlayForward();
                }
            }
            else
            {
                // Disabling both tweens stops any highlight still running from the previous
                // reveal.
                twnAttack.enabled = false;
                twnDefense.enabled = false;
            }
        }

        void ShowMorra(bool isShow)
        {
            leftMorra.gameObject.SetActive(isShow);
            rightMorra.gameObject.SetActive(isShow);
        }

        public void OnBtnAttack()
        {
            ShowButton(false);
            // Attacking after a loss only shows a tip; the attack packet is still sent.
            if (!Singleton<CurMorraManager>.Instance.GetMorraResult((int)Singleton<CurMorraManager>.Instance.LeftMorra, (int)Singleton<CurMorraManager>.Instance.RightMotta))
                Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3068), 0f, false);

            AtkFistPacket pak = new AtkFistPacket();
            pak.data.type = 0;
            GameMain.Instance.Send(pak);
            Singleton<CurMorraManager>.Instance.bAttackType = MORRA_ATTACK_TYPE.MorraAttack;
        }

        public void OnBtnDefense()
        {
            ShowButton(false);

            AtkFistPacket pak = new AtkFistPacket();
            pak.data.type = 1;
            GameMain.Instance.Send(pak);
            Singleton<CurMorraManager>.Instance.bAttackType = MORRA_ATTACK_TYPE.MorraDefense;
        }
    }
}
