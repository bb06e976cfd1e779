/*
 * Holds one stack of an item that adds experience to the current hero's soul, and the draggable
 * list entry that spends it. The entry gets its model through InitModel, whose argument is an
 * object[] with the model first. InitView then draws the icon, count, quality highlight, name and
 * per-use value. A click, or each repeat of a long press, calls Use. Use checks the stack count, a
 * per-item role-level requirement and the soul's level cap. It then lowers the local count and
 * sends an upgrade packet, clearing the detail panel's bSendOk so no further packet goes out until
 * that flag is set again.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class JingYanYaoShuiModel
{
    public long itemDBId;
    public int itemId;
    public int itemQuality;
    public int initNum;
    public int itemNum;
    public string itemName;
    public int addValue;


    public JingYanYaoShuiModel(long itemDBId, int itemId, int itemQuality, int itemNum, string itemName, int addValue)
    {
        this.itemDBId = itemDBId;
        this.itemId = itemId;
        this.itemQuality = itemQuality;
        // initNum keeps the starting count, while itemNum is lowered on each use.
        this.initNum = itemNum;
        this.itemNum = itemNum;
        this.itemName = itemName;
        this.addValue = addValue;
    }
}

public class JingYanYaoShuiItem : DragItemPanel
{
    public JingYanYaoShuiModel model;
	public LongPressButton button;
    public UI2DSprite icon;
    public UI2DSprite qualityIcon;
    public UILabel num;
    public UILabel name_property;
	public UILabel singleExp;

	private MainScene_HeroDetailPanel HeroDetailPanel;

	public CacheSoul soul
    {
        // Looks up HeroDetailModel in the facade's model map on every access; if that entry is
        // missing or of another type, reading .soul throws.
        get 
        {
            HeroDetailModel heroDetailModel=AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel;
            return heroDetailModel.soul;
        }
    }

	void Start()
	{
		HeroDetailPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;
		button.onClickStartTriggerSignal += OnStartClick;
		// The long-press handler is subscribed only if the stack held items when Start ran, so an
		// empty stack never triggers repeated uses; the click handler below is always wired.
		if (model.itemNum > 0)
		button.onPressStartTirggerSignal += Onbutton;
		UIEventListener.Get(button.gameObject).onClick += Use;
		// The highlight objects are found here, and InitView looks them up again if they are still
		// null, because InitModel can run before Start.
		zipinzhi = TransformHelper.FindChild(transform, "pinzhi/pinzhi/pinzhi_zise");
		chengpinzhi = TransformHelper.FindChild(transform, "pinzhi/pinzhi_chengse");
	}

	GameObject zipinzhi;
    GameObject chengpinzhi;

	public override void InitModel(object curargs)
	{
		// A curargs value that is not an object[] makes objs null, and indexing it then throws.
		object[] objs=curargs as object[];
		model = objs[0] as JingYanYaoShuiModel;
		InitView();
	}

    public void Onbutton(LongPressButton button)
    {
        // Use ignores its argument, so null is passed.
        Use(null);
    }

    public void OnStartClick(LongPressButton button)
    {
        // This handler only shows the empty-stack tip; the use attempt itself still arrives
        // through the onClick listener wired in Start.
        if (model.itemNum <= 0)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(601), 0f, false);
        }
    }

    private void Use(GameObject btn)
    {
        // isEnough starts true, so the outer check always passes; only a failed level requirement
        // turns it false. Items 20301, 20401 and 20501 need role level 5, 15 and 20; 20201 and any
        // other id have no requirement. For example, a level 12 role using 20401 gets the tip with
        // "15", and no packet is sent.
        bool isEnough = true;
        if (isEnough)
        {
            if (model.itemNum > 0)
            {
                switch (model.itemId)
                {
                    case 20201:
                        break;
                    case 20301:
                        if (Singleton<DataPool>.Instance.roleInfo.level < 5)
                        {
                            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(505, "5"), 0f, false);
                            isEnough = false;
                        }
                        break;
                    case 20401:
                        if (Singleton<DataPool>.Instance.roleInfo.level < 15)
                        {
                            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(505, "15"), 0f, false);
                            isEnough = false;
                        }
                        break;
                    case 20501:
                        if (Singleton<DataPool>.Instance.roleInfo.level < 20)
                        {
                            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(505, "20"), 0f, false);
                            isEnough = false;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        // An empty stack ends the long press, so holding the button does not keep calling Use.
        if (model.itemNum <= 0)
        {
            CloseLongPressButtonCallback();
            return;
        }

        // A soul already at the level limit whose exp has reached that level's requirement cannot
        // take more, so the press is ended here too.
        if (soul.level >= SystemDataContant.curSoulLevelLimit && soul.exp >= Formula.GetSoulExp(soul.level))
        {
            CloseLongPressButtonCallback();
            return;
        }

		if (isEnough)
		{
            if (HeroDetailPanel != null)
            {
                if (HeroDetailPanel.bSendOk)
                {
                    if (model.itemNum >= 1)
                    {
                        // The count is lowered locally before any server reply, and bSendOk is
                        // cleared so repeated presses send nothing until the flag is reset.
                        model.itemNum--;

                        HeroDetailPanel.bSendOk = false;
                        Core.GGameMsgProcess.GetInstance().SendUpSoulLvPacket(soul.id, model.itemDBId);

                    }
                }
            }
		}
	}

    private void CloseLongPressButtonCallback()
    {
        // Clears the button's press flag, so the held press no longer counts as active.
        button.isOnPress = false;
    }

    public void InitView()
    {
        GameTools.JustShowItemIcon(icon, model.itemId);
        GameTools.ShowItemQualityIcon(qualityIcon, model.itemId);
        num.text = model.itemNum.ToString();
        if (chengpinzhi == null)
            chengpinzhi = TransformHelper.FindChild(this.transform, "pinzhi/pinzhi_chengse");
        if (zipinzhi == null)
            zipinzhi = TransformHelper.FindChild(this.transform, "pinzhi/pinzhi_zise");

        // Quality above 4 toggles chengpinzhi and otherwise zipinzhi; the chosen highlight shows
        // only while the stack has items, and the other object is left unchanged.
        if (model.itemQuality > 4)
            chengpinzhi.SetActive(model.itemNum > 0);
        else
            zipinzhi.SetActive(model.itemNum > 0);


        name_property.text = model.itemName;
        // Text code 504 is filled with the experience one item adds.
        singleExp.text = GameTools.GetErrCodeText(504, model.addValue.ToString());  
    }
}
