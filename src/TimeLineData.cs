/*
 * One timer entry: callback, its argument, and time elapsed since start.
 */
using UnityEngine;

public class TimeLineData {

    public System.Action<object> callback;

    public object param;    //传递的参数

    public float runTime;   //定时器启动之后经过的时间
}
