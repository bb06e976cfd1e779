/*
 * Runs a confirm dialog where the player picks how many of the selected bag item to act on, and
 * leaves the action itself to a subclass through ShiYongBtnClick. Each OnEnable calls FreshModel
 * and then FreshView. FreshModel builds a new UseConfirmModel from the package selection of the
 * active bag tab and sets both the maximum and the starting count to the owned count. FreshView
 * then fills the item icon and labels. The slider and the plus and minus buttons all go through
 * model.SetUseNum, and the model's change signal calls OnUseNumChanged, which updates the count
 * label and the slider position.
 */
using com.torlebex.xxjn.proto;
using DebugUtil;
using UnityEngine;
public abstract class MainScene_BaseUseConfirmPanel : PanelUnit
{
    /// <summary>
    /// Replaced with a new instance on every enable, so a handler added to an earlier model's
    /// signal stays with that discarded object.
    /// </summary>
    public UseConfirmModel model;
    public UILabel itemName;
    public UILabel hasNum;
    public UILabel curUseNum;
    public UISlider useSlider;
    public GameObject btnBack;
    public GameObject btnOK;
    public GameObject addNumBtn;
    public GameObject reduceNumBtn;
    /// <summary>
    /// The confirm action, which each subclass must supply; BtnClick calls it when the shiYongB
    /// button is clicked.
    /// </summary>
    public abstract void ShiYongBtnClick();
    /// <summary>
    /// Finds each widget by a fixed child path under mRoot. All four buttons share BtnClick, which
    /// tells them apart by GameObject name, so the scene object names must match its cases.
    /// </summary>
    public override void InitWidget()
    {
        itemName = mRoot.transform.Find("GameObject/Sprite/ItemName").GetComponent<UILabel>();
        hasNum = mRoot.transform.Find("GameObject/Sprite/ItemName/hasNum").GetComponent<UILabel>();
        curUseNum = mRoot.transform.Find("GameObject/Sprite/GameObject/curUseNum").GetComponent<UILabel>();
        useSlider = mRoot.transform.Find("GameObject/Sprite/GameObject/useSlider").GetComponent<UISlider>();
        btnBack = mRoot.transform.Find("GameObject/Sprite/quxiaoB").gameObject;
        btnOK = mRoot.transform.Find("GameObject/Sprite/shiYongB").gameObject;
        addNumBtn = mRoot.transform.Find("GameObject/Sprite/GameObject/addNumBtn").gameObject;
        reduceNumBtn = mRoot.transform.Find("GameObject/Sprite/GameObject/reduceNumBtn").gameObject;
        EventDelegate.Add(useSlider.onChange, scrollChange);

        UIEventListener.Get(btnBack.gameObject).onClick += BtnClick;
        UIEventListener.Get(btnOK.gameObject).onClick += BtnClick;
        UIEventListener.Get(addNumBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(reduceNumBtn.gameObject).onClick += BtnClick;
    }
    public override void OnEnable()
    {
        FreshModel();
        FreshView();
    }
    public virtual void FreshModel()
    {
        model = new UseConfirmModel();
        PackageModel pack = Singleton<PackageModel>.Instance;
        // Takes the selection that belongs to whichever bag tab is active in the shared
        // PackageModel.
        switch (pack.curBagTabType)
        {
            case BagTabType.item:
                model.curSelectItem = pack.itemTabSelect;
                break;
            case BagTabType.equip:
                model.curSelectItem = pack.equipTabSelect;
                break;
            case BagTabType.fragment:
                model.curSelectItem = pack.fragmentSelect;
                break;
            case BagTabType.drawPic:
                model.curSelectItem = pack.drawTabSelect;
                break;
            case BagTabType.qianghuashi:
                model.curSelectItem = pack.strongFossilTabSelect;
                break;
        }
        model.vo = StaticDataPool.configItemPool.GetConfigItemVo(model.curSelectItem.itemId);
        model.maxUseNum = model.curSelectItem.num;
        // The handler is added before SetUseNum, so the starting count already reaches the label
        // and the slider.
        model.useNumChangeSignal += OnUseNumChanged;
        model.SetUseNum(useSlider, model.maxUseNum);
    }
    public virtual void BtnClick(GameObject goObj)
    {
        switch(goObj.name)
        {
            case "quxiaoB":
                GameTools.ClosePanelID(panelId);
                break;
            case "shiYongB":
                ShiYongBtnClick();
                break;
            case "addNumBtn":
                // Asks for the current count plus or minus one and passes the button's collider as
                // sender; any limit on the range is applied inside the model.
                model.SetUseNum(goObj.GetComponent<BoxCollider>(), model.useNum+1);
                break;
            case "reduceNumBtn":
                model.SetUseNum(goObj.GetComponent<BoxCollider>(), model.useNum-1);
                break;
        }
    }
    public virtual void scrollChange()
    {
        // Maps the slider's 0..1 position onto 0..maxUseNum. For example, a maximum of 10 at 0.34
        // gives 3.4, which rounds to 3. A maximum of 5 at 0.5 gives 2.5, and Mathf.RoundToInt
        // rounds that half to the even value 2.
        int num = Mathf.RoundToInt(model.maxUseNum * useSlider.value);
        model.SetUseNum(useSlider, num);
    }
    public virtual  void FreshView()
    {
        int itemId = model.curSelectItem.itemId;
        // view[0] shows the selected item as a reward-style cell carrying its owned count.
        basePanel.view[0].GetComponent<BoxItemGrid>().InitModel(new object[]{ BoxRewardType.item,new ItemDrop
        {
            type = (int)ItemType.ITEM,
            itemId = model.curSelectItem.itemId,
            num = model.curSelectItem.num
        }});
        ConfigItemVo vo = StaticDataPool.configItemPool.GetConfigItemVo(itemId);
        itemName.text = vo.name;
        // Text 8137 is filled with the owned count; the same key is used for this in the bag tab
        // panels.
        hasNum.text = GameTools.GetErrCodeText(8137, new string[] { model.curSelectItem.num.ToString() });
        curUseNum.text = "" + model.useNum;
    }
    public virtual void OnUseNumChanged(Component sender,int oldValue,int newValue)
    {
        curUseNum.text = "" + newValue;
        // Moves the slider to match the count, for example 3 of 12 gives 0.25.
        useSlider.value = (float)newValue / (float)model.maxUseNum;
    }
}
