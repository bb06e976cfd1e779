/*
 * Temporarily disables input on a clickable object: OnClick switches off its BoxCollider, and a
 * coroutine turns it back on after waittime seconds, which Awake always sets to 5.
 */
using UnityEngine;
using System.Collections;

public class Buttonenable : MonoBehaviour
{

    private BoxCollider boxcollider;  //自身的can
    public int waittime = 1;    //等待时间

    void Awake()
    {
        waittime = 5;
        boxcollider = GetComponent<BoxCollider>();
    }

    void OnClick()
    {
        if (boxcollider != null)
            boxcollider.enabled = false;
        StartCoroutine(BoxEnable());
    }

    IEnumerator BoxEnable()
    {
        yield return new WaitForSeconds(waittime);
        if (boxcollider != null)
            boxcollider.enabled = true;
    }

}
