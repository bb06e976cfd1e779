/*
 * Tracks one toggled object, where clicking the current object again clears it. Both delegates are
 * invoked without a null check, so they must be set before Start applies the initial choice.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class selectManagerV2 : MonoBehaviour
{
    public List<GameObject> toggles = new List<GameObject>();

    public bool startReset = true;

    private GameObject _curGameObject = null;

    public GameObject curGameObject
    {
        get { return _curGameObject; }
        set
        {
            GameObject temp = _curGameObject;
            if (temp!=value) 
            {
                _curGameObject = value;
                setCurGameObjectChangeSignal(curGameObject);
            }
            else
            {
                _curGameObject = null;
                reSetCurGameObjectChangeSignal(_curGameObject);
            }
            
        }
    }

    public Action<GameObject> setCurGameObjectChangeSignal;

    public Action<GameObject> reSetCurGameObjectChangeSignal;

    void Start()
    {
        toggles.ForEach(t => UIEventListener.Get(t).onClick += OnBtnClick);
        if (startReset)
        {
            // _curGameObject is still null here, so this takes the repeat branch and calls
            // reSetCurGameObjectChangeSignal with null.
            curGameObject = null;
        }
        else
        {
            curGameObject = toggles[0];
        }
        
    }

    public void OnBtnClick(GameObject btn)
    {
        this.curGameObject = btn;
    }
}
