/*
 * Watches an Animator and calls animationEnd when its current layer-0 state reaches normalized
 * time 1, then either destroys the object or stops checking. An optional timeDelay keeps the
 * animator disabled until the delay runs out. Each OnEnable re-arms the check.
 */
using UnityEngine;
using System;

public class mAnimation : MonoBehaviour {

    public Animator animat;

    public bool isPaly;

    public bool isPalyEndDstory = false;

    //延时
    public float timeDelay = -1;

    public Action animationEnd;

	void OnEnable () {
        isPaly = true;
	}
	
	// Update is called once per frame
	void Update () {

        //逻辑流
        if (!isPlayAnimByTimeDelayOver()) return;

        if (isPaly)
        {
            if (animat != null)
            {
                if (isPlayingOver())
                {
                    Debug.Log("animationEnd == null "+(animationEnd==null));
                    if (animationEnd != null)
                    {
                        animationEnd();
                    }
                    if (isPalyEndDstory)
                    {
                        GameObject.Destroy(gameObject);
                    }
                    else
                    {
						isPaly = false;
                    }
                }
            }
            else
            {
                // Without an animator, checking stops and animationEnd is never called.
                isPaly = false;
            }
        }
	}

    /// <summary>
    /// Returns false while the delay is positive, keeping the animator disabled and counting down;
    /// for example, 0.5 at 60 frames per second lasts about 30 frames. timeDelay starts at -1,
    /// which means no delay.
    /// </summary>
    bool isPlayAnimByTimeDelayOver()
    {
        if (timeDelay > 0)
        {
            if (animat != null) animat.enabled = false;
            timeDelay -= Time.deltaTime;
            if (timeDelay <= 0) isPaly = true;
            return false;
        }
        else
        {
            if (animat != null) animat.enabled = true;
            return true;
        }
    }

    bool isPlayingOver()
    {
		// A normalized time of 1 or more means one full pass of the state has played; looping
		// states also pass 1.
		if (animat.GetCurrentAnimatorStateInfo(0).normalizedTime>=1.0f)
            return true;
        else
            return false;
    }
}
