/*
 * Base for a shop row. InitModel takes a StoreVo from the first slot of an object array, and
 * ShowView fills the labels, the item grid and the clickable state. Subclasses supply what a buy
 * click does. The item grid is spawned on each enable and destroyed on each disable, so the object
 * must be enabled before InitModel runs.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

public abstract class BaseShopItem : DragItemPanel
{
    public UILabel itemName;

    public UILabel itemPrice;

    public GameObject buyBtn;

    public GameObject cangJinKongSign;

    public StoreVo storeVo;

    public BoxItemGrid itemGrid { get; set; }

    private void OnEnable()
    {
        itemGrid = GameTools.SpawnItemGrid(gameObject).GetComponent<BoxItemGrid>();
        itemGrid.transform.localPosition = Vector3.down*6;
    }

    private void Start()
    {
        UIEventListener.Get(buyBtn.gameObject).onClick += OnBuyBtnClick;
      
    }

    public abstract void OnBuyBtnClick(GameObject btn);

    private void OnDisable()
    {
        NGUITools.Destroy(itemGrid.gameObject);
    }

    public override void InitModel(object curargs)
    {
        object[] curarg = curargs as object[];
        storeVo = (StoreVo)curarg[0];
        ShowView();
    }

    public virtual void ShowView()
    {
        itemName.text = storeVo.itemVo.name;
        itemPrice.text = storeVo.price + "";
        // If isEquipType reports the id as equipment, the grid shows a count of 0; otherwise it
        // shows perNum. For example, perNum 5 shows as 5 for a non-equipment item.
        itemGrid.InitModel(new object[2] { BoxRewardType.item, new ItemDrop() { type = 0, itemId = storeVo.itemVo.id, num = Singleton<DataPool>.Instance.isEquipType(storeVo.itemVo.id)?0:storeVo.perNum } });

        if (storeVo.type == ShopType.GuildStore)
        {
            if (storeVo.guildLevel >= storeVo.unLockLevel)
            {
                itemGrid.GetComponent<BoxCollider>().enabled = true;
                buyBtn.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                itemGrid.GetComponent<BoxCollider>().enabled = false;
                buyBtn.GetComponent<BoxCollider>().enabled = false;
            }
        }
        if (storeVo.type == ShopType.BlakcStore)
        {

            if (Singleton<DataPool>.Instance.roleInfo.vipLv >= storeVo.unLockLevel)
            {
                itemGrid.GetComponent<BoxCollider>().enabled = true;
                buyBtn.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                itemGrid.GetComponent<BoxCollider>().enabled = false;
                buyBtn.GetComponent<BoxCollider>().enabled = false;
            }
        }

        // This runs after the store-type checks, so a sold-out entry stays unbuyable even when the
        // unlock level is met. The item grid collider keeps whatever those checks set.
        if (storeVo.leftNum <= 0) buyBtn.GetComponent<BoxCollider>().enabled = false;

        cangJinKongSign.gameObject.SetActive(storeVo.leftNum <= 0);
    }
}
