using UnityEngine;

public class BasePanel : MonoBehaviour {

    //前置声明： Editor：InitBaseSceneUILoader - BasePanel ， 如果这个panel下有额外的点击执行 Child的场景和预制关联
    // 然后手动打开和调用Logic类
    public PANEL_ID panelId;
    public GameObject[] btns;      //场景上所有的按钮
    public GameObject[] otherController;
    public GameObject[] cell;      //场景上所有控件
    public UIScrollView[] scrollViews;
    public UIGrid[] grid;          //场景上所有的grid
    public UITable[] table;        //场景上所有的table
    public UIInput[] inputs;       //场景上所有的inputs
    public UI2DSprite[] sprite;    //场景上所有的sprite  2D
    public UISprite[] normal_sprite;    //场景上所有的sprite  2D
    public UILabel[] label;        //场景上所有的label
    public GameObject[] view;      //场景上所有的root物体
    public UISlider[] slider;      //场景上所有的slider
    public UIToggle[] toggle;



    /// <summary>
    /// Disable sets this back to true.
    /// </summary>
    public bool bTweener = true;

    #region Virtual and Interface

    /// <summary>
    ///  加载完prefab时候自动调用
    /// </summary>
    public virtual void InitWidget()
    {
        
    }

    /// <summary>
    ///  隐藏板子自动调用
    /// </summary>
    public virtual void RealseWidget()
    {
    }

    /// <summary>
    ///  释放板子自动调用
    /// </summary>
    public virtual void Release()
    {
        
    }
    #endregion


    #region Base operation

    void Awake()
    {

    }

    public void Disable()
    {
        bTweener = true;
    }
    // Update is called once per frame
    public void Update()
    {
    }

    #endregion
}
