/*
 * Energy potion panel. On start it counts the player's small, middle and big potions from DataPool
 * into labels, and its buttons send a request to use one potion, buy energy with diamonds, or
 * close the panel. The server reply comes through a listener that is registered only while the
 * panel is enabled. On success it shows a tip, recounts the potions and broadcasts the energy
 * gained.
 */
using UnityEngine;
using ProtoBuf;
using com.torlebex.xxjn.proto;
using System.IO;
public class UseEneryPanel : MonoBehaviour
{
    public GameObject[] btns;
    /// <summary>
    /// How many potions each use request asks the server to consume.
    /// </summary>
    private int numEveryUseEnergy = 1;
    [Header("label数组，添加有顺序，规则: 小中大 体力药剂 数量")]
    public UILabel[] labEnerys;
    CacheItem[] energyItems;

    void OnEnable()
    {
        // Because the listener follows the enable state, a disabled panel does not handle replies.
        GameMain.Instance.evt.AddListener((int)PacketCode.USE_ENERGY_RESPONSE_2032, ResultUseEnergy);
    }
    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener((int)PacketCode.USE_ENERGY_RESPONSE_2032, ResultUseEnergy);
    }
    void Start()
    {
        InitBtnsOnClick();
        InitView();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void InitBtnsOnClick()
    {
        for (int i = 0; i < btns.Length; i++)
        {
            UIEventListener.Get(btns[i]).onClick += BtnsOnClick;
        }
    }
    void InitView()
    {
        InitEnergyItems();

        InitLabEnergyNum();
    }
    void InitEnergyItems()
    {
        // Each slot starts as a placeholder with num 0, so potions the player does not hold show
        // 0.
        energyItems = new CacheItem[labEnerys.Length];
        for (int i = 0; i < energyItems.Length; i++)
        {
            CacheItem _cacheItem = new CacheItem();
            _cacheItem.num = 0;
            energyItems[i] = _cacheItem;
        }
        foreach (CacheItem _item in Singleton<DataPool>.Instance.itemsDic.Values)
        {
            if (_item.itemId == (int)EnergyId.MiddleEnergy || _item.itemId == (int)EnergyId.BigEnergy || _item.itemId == (int)EnergyId.SmallEnergy)
            {
                if (_item.num > 0)
                {
                    // Only items with a positive count replace the placeholder.
                    energyItems[_item.itemId - (int)EnergyId.SmallEnergy] = _item;
                }
            }
        }
    }
    void InitLabEnergyNum()
    {
        for (int i = 0; i < labEnerys.Length; i++)
        {
            labEnerys[i].text = energyItems[i].num.ToString();
        }
    }
    void BtnsOnClick(GameObject go)
    {
        switch (go.name)
        {
            case "smallEnery":
                UseEnergyItem(EnergyId.SmallEnergy);
                break;
            case "middleEnery":
                UseEnergyItem(EnergyId.MiddleEnergy);
                break;
            case "bigEnery":
                UseEnergyItem(EnergyId.BigEnergy);
                break;
            case "buyBtnBg":
                GameTools.BuyEnergyByDiamond();
                CloseThisPanel();
                break;
            case "cancelBtnBg":
                CloseThisPanel();
                break;
        }
    }
    void UseEnergyItem(EnergyId energyId)
    {
        // Uses the same index rule as InitEnergyItems; a placeholder slot has num 0, so it leads
        // to the not-enough tip instead of a request.
        int _index = (int)energyId - (int)EnergyId.SmallEnergy;
        if (energyItems[_index].num > 0)
        {
            SendUseEnergy(energyItems[_index].id, numEveryUseEnergy);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3042), 0, false);
        }
    }
    public void SendUseEnergy(long dbId, int num)
    {
        UseEnergyPacket _dataPacket = new UseEnergyPacket();
        _dataPacket.data.id = dbId;
        _dataPacket.data.num = num;
        GameMain.Instance.Send(_dataPacket);
    }
    void ResultUseEnergy(object obj)
    {
        // The payload is protobuf bytes for UseEnergyDrugResponse; results other than BAG_SUCCESS
        // are ignored.
        byte[] bytes = (byte[])obj;
        Stream tempStream = new MemoryStream(bytes);
        UseEnergyDrugResponse _useEnergyDrugResponse = Serializer.Deserialize<UseEnergyDrugResponse>(tempStream);   //反序列化数据
        if (_useEnergyDrugResponse.result == BagResult.BAG_SUCCESS)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3043, new string[] { _useEnergyDrugResponse.reward.energy.ToString() }), 0, false);

            InitView();
            // Broadcasts the amount of energy gained, then a change signal with no arguments.
            Messenger.Broadcast<int>(NotiConst.gameModel_BuyEnergy.ToString(), _useEnergyDrugResponse.reward.energy);
            Messenger.Broadcast(NotiConst.gameModel_energy_change_ruby_signal.ToString());
        }
    }

    void CloseThisPanel()
    {
        Destroy(gameObject);
    }

}
