/*
 * Shows a message that destroys itself through a TimeLine event after waitTime (5 by default);
 * OnDestroy removes that event so it cannot fire after the panel is gone.
 */
using UnityEngine;
using System;

public class ReminderPanel : BasePanel
{
    public float waitTime = 5f;
    public UILabel txtDesc;

    void Start()
    {
        TimeLine.GetInstance().AddTimeEvent(DestroyPanel, waitTime);
    }

    public void DestroyPanel(System.Object obj)
    {
        GameObject.Destroy(gameObject);
    }

    public void Create(string desc)
    {
        txtDesc.text = desc;
    }

    void OnDestroy()
    {
        // Also runs when the panel is destroyed before the timer fires.
        TimeLine.GetInstance().RemoveTimeEvent(DestroyPanel);
    }
}
