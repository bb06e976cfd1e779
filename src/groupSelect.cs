/*
 * Keeps one current button among btns. Awake preselects btns[0] through the field, so no signal
 * fires, unless isDefaultSelectFirst is false. Clicks wired in Start go through curBtn, which
 * fires curBtnChangeSignal with old and new button only on an actual change.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class groupSelect : MonoBehaviour
{
    public List<GameObject> btns;

    public bool isDefaultSelectFirst = true;

    private GameObject _curBtn;
    public GameObject curBtn
    {
        get { return this._curBtn; }
        set
        {
            if (curBtn != value)
            {
                GameObject oldBtn = this._curBtn;
                this._curBtn = value;
                if (curBtnChangeSignal != null) curBtnChangeSignal(oldBtn, this._curBtn);
            }
        }
    }

    public System.Action<GameObject, GameObject> curBtnChangeSignal;

    void Awake()
    {
        if (isDefaultSelectFirst == true)
        {
            this._curBtn = btns[0];
        }
        else
        {
            this._curBtn = null;
        }
    }
    void Start()
    {
        btns.ForEach(t => UIEventListener.Get(t.gameObject).onClick += OnBtnClick);
    }

    public void OnBtnClick(GameObject btn)
    {
        this.curBtn = btn;
    }
}
