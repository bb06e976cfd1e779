/*
 * Singleton hub for two UI events, one carrying an int result and one a float result, each raised
 * by its matching On method. Subscribers receive the holder itself as the sender, plus a small
 * wrapper object built for each call.
 */
using System;

namespace Events.EventArgs
{
    public class MorraResult
    {
        public MorraResult(int value)
        {
            IntValue = value;
        }

        public int IntValue { get; private set; }
    }

    public class MainBaoYiResult
    {
        public MainBaoYiResult(float value)
        {
            IntValue = value;
        }

        /// <summary>
        /// Despite its name, this property holds the float passed to the constructor.
        /// </summary>
        public float IntValue { get; private set; }
    }

    public class UIEventHolder : Singleton<UIEventHolder>
    {
        public event Action<UIEventHolder, MorraResult> UpdateMorraResult;

        public void OnUpdateRoleInfo(int result)
        {
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call cannot cause a null invocation.
            var handle = UpdateMorraResult;
            if (handle != null)
                handle(this, new MorraResult(result));
        }

        public event Action<UIEventHolder, MainBaoYiResult> UpdateMainBaoYiResult;

        public void OnUpdateMainBaoYi(float result)
        {
            var handle = UpdateMainBaoYiResult;
            if (handle != null)
                handle(this, new MainBaoYiResult(result));
        }
    }
}
