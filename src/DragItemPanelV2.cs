/*
 * Expects an object[] with a PropertyMgr at index 0, as packed by the base params InitModel,
 * stores it, then passes itself and the model to initModelSignal listeners.
 */
using UnityEngine;
using System;

/// <summary>
/// Drag item panel 版本2.增加 根据数据类型自动动态改变子类的功能
/// </summary>
public class DragItemPanelV2 : DragItemPanel
{
    public PropertyMgr model;
    public Action<DragItemPanelV2, PropertyMgr> initModelSignal;

    public override void InitModel(object curargs)
    {
        object[] datas = (object[])curargs;
        model = (PropertyMgr)datas[0];

        if(initModelSignal != null)
            initModelSignal(this , model);
    }

  
}
