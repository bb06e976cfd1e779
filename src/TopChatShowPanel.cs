/*
 * Runs a scrolling banner strip. Messages are taken one at a time from the chat model's TopMsg
 * queue, and each becomes a label that slides left across top_msg_panel. The background fades in
 * while banners exist and fades back to transparent when none are left. Update controls the flow.
 * It starts a new banner only after the previous one has fully entered from the right edge and the
 * spawn interval has run out. It also moves every live banner and destroys each one once it has
 * passed the left edge. OnEnable must run first, because it records the panel edges that spawning
 * and both end checks use.
 */
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 世界/工会 走马灯
/// </summary>
public class TopChatShowPanel : MonoBehaviour
{
    /// <summary>
    /// 控制横幅显示区域
    /// </summary>
    public UIPanel top_msg_panel;
    /// <summary>
    /// kuang
    /// </summary>
    public UIWidget bg;

    /// <summary>
    /// 控制横幅位置
    /// </summary>
    public float local_x_max
    {
        get;
        set;
    }
    /// <summary>
    /// 横幅移除区标记
    /// </summary>
    public float local_x_min
    {
        get;
        set;
    }

    private float timer
    {
        get;
        set;
    }
    void OnEnable()
    {
        // NGUI orders localCorners bottom-left, top-left, top-right, bottom-right, so these are
        // the panel's left and right x edges. The timer starts at zero, so a queued message is
        // checked on the next frame.
        local_x_min = top_msg_panel.localCorners[0].x;
        local_x_max = top_msg_panel.localCorners[3].x;

        Debug.Log(" local_x_min  " + local_x_min + " local_x_max " + local_x_max);
        timer = 0;

        isTransparent = true;
    }
    void OnDisable()
    {
        if (cur_units != null)
        {
            if (cur_units.Count > 0)
            {
                // Every unit is destroyed before the list is cleared, including a banner still on
                // screen while the panel is disabled.
                for (int i = cur_units.Count - 1; i >= 0; i--)
                {
                    cur_units[i].OnDestroy();
                }
                cur_units.Clear();
            }
        }
        cur_chat_unit = null;

        // Any running fade is stopped on disable. isTransparent is not reset here, but OnEnable
        // sets it back to true.
        if (totrans != null)
        {
            if (totrans.IsActive())
                totrans.Kill();
        }

        if (totrans2 != null)
        {
            if (totrans2.IsActive())
                totrans2.Kill();
        }
    }
    /// <summary>
    /// 依次飘窗
    /// </summary>
    public void SpawnNewChatUnit()
    {
        //开启一个新的横幅
        cur_chat_unit = new ScrollChatUnit(this, Singleton<ChatModel>.Instance.TopMsg.Dequeue());
        cur_units.Add(cur_chat_unit);
    }
    void Update()
    {
        if (cur_chat_unit == null)
        {
            timer -= RealTime.deltaTime;
            if (timer < 0)
            {
                timer = next_spawn_interval;
                // Only a head message with no fromRole is taken. While the head has one, this
                // method dequeues nothing and the timer keeps restarting.
                if (Singleton<ChatModel>.Instance.TopMsg.Count > 0 && Singleton<ChatModel>.Instance.TopMsg.Peek().fromRole==null)
                {
                    // When the background is transparent, any fade-out is stopped and the fade-in
                    // to alpha runs first; the banner is spawned from its OnComplete callback.
                    if (isTransparent)
                    {

                        if (totrans != null)
                        {
                            if (totrans.IsActive())
                                totrans.Kill();
                        }

                        isTransparent = false;

                        //先把不透明背景变出来，然后开始飘窗
                        totrans2 =
                       DOTween.To(() => { return bg.gameObject.GetComponent<UIWidget>().alpha; },
                       value => { bg.gameObject.GetComponent<UIWidget>().alpha = value; },
                       alpha, trans_time).OnComplete(SpawnNewChatUnit);
                    }
                    else
                    {
                        if (totrans2 != null)
                        {
                            // While the fade-in is still running this returns early, which also
                            // skips moving the existing banners for that frame.
                            if (totrans2.IsActive())
                                return;

                            SpawnNewChatUnit();
                        }
                        else
                        {
                            SpawnNewChatUnit();
                        }
                    }

                    
                }
            }
        }
        else
        {
            // isOver means the bar's right end, taken as x plus its width, has reached the panel's
            // right edge. The whole text is then visible, and the next banner may follow.
            if (cur_chat_unit.isOver)
            {
                cur_chat_unit = null;
            }
        }
        if (cur_units != null)
        {
            if (cur_units.Count > 0)
            {
                // Walking backwards keeps the indices valid while finished banners are removed.
                for (int i = cur_units.Count - 1; i >= 0; i--)
                {
                    cur_units[i].Update();
                    if (cur_units[i].reallyOver)
                    {
                        cur_units[i].OnDestroy();
                        cur_units.RemoveAt(i);
                    }
                }

                //变透明
                if (isTransparent == false && cur_units.Count == 0)
                {
                    // Once the last banner is gone, the background fades to 0 over trans_time. The
                    // flag makes the next message fade it back in.
                    isTransparent = true;
                    totrans =
                    DOTween.To(() => { return bg.gameObject.GetComponent<UIWidget>().alpha; },
                    value => { bg.gameObject.GetComponent<UIWidget>().alpha = value; },
                    0, trans_time);
                }


            }
        }
    }


    /// <summary>
    /// Every banner still on screen. cur_chat_unit is the newest one while it is still entering,
    /// and null once it has fully entered.
    /// </summary>
    public List<ScrollChatUnit> cur_units = new List<ScrollChatUnit>();
    public ScrollChatUnit cur_chat_unit = null;

    /// <summary>
    /// totrans is the fade-out to 0 and is killed before a fade-in starts; totrans2 is the fade-in
    /// to alpha. Both are killed on disable.
    /// </summary>
    private Tween totrans = null;
    private Tween totrans2 = null;

    [Header("横幅移动速度")]
    public float speed = 1;
    [Header("下一个横幅生成的间隔")]
    public float next_spawn_interval = 0.1f;
    [Header("背景变透明时间")]
    public float trans_time = 0.5f;
    [Header("背景变透明时间")]
    public float alpha = 0.5f;
    private bool isTransparent = true;







    public class ScrollChatUnit
    {
        public ScrollChatUnit(TopChatShowPanel owner, ChatUnit curChatUnit)
        {
            this.owner = owner;
            this.curChatUnit = curChatUnit;

            chatBar = GameTools.AddChild(this.owner.top_msg_panel.gameObject, DragItem.prePath + "/" + DragItem.top_chat_Item);
            // Each bar starts at the panel's right edge and slides left from there.
            chatBar.transform.localPosition = new Vector3(this.owner.local_x_max, 20, 0);
            
            // A message with a fromRole is shown as name, colon, message. Update only spawns head
            // messages without one, so this branch applies only to other callers of
            // SpawnNewChatUnit.
            if (curChatUnit.fromRole != null)
                chatBar.GetComponent<UILabel>().text = curChatUnit.fromRole.name + ":" + curChatUnit.message;
            else
            {
                chatBar.GetComponent<UILabel>().text = curChatUnit.message;
            }
        }

        public TopChatShowPanel owner;
        public GameObject chatBar;


        public ChatUnit curChatUnit;

        public bool isOver
        {
            get
            {
                return chatBar.transform.localPosition.x + chatBar.GetComponent<UIWidget>().width <= owner.local_x_max;
            }
        }

        public bool reallyOver
        {
            get
            {
                // reallyOver uses the left edge instead. With local_x_max 300, local_x_min -300
                // and width 200, a bar starting at x 300 is over at x 100 and really over at x
                // -500. At speed 100 that takes 2 and 8 seconds.
                return chatBar.transform.localPosition.x + chatBar.GetComponent<UIWidget>().width <= owner.local_x_min;
            }
        }

        public void Update()
        {
            // Moves left by speed units per second of NGUI's RealTime.
            chatBar.transform.localPosition += Vector3.right * -1 * owner.speed * RealTime.deltaTime;
        }

        public void OnDestroy()
        {
            NGUITools.Destroy(chatBar);
        }
    }

}
