/*
 * Bag cell for an equipment item that shows whether it is worn, its level and its count. While
 * PackageModel is in resolve mode, it also shows a mark telling whether the item is picked for
 * resolving. In resolve mode, a click adds or removes the item in the shared resolvePack, up to
 * config constant 32, and raises resolvePackChangeSignal. Outside resolve mode, a click only
 * records the item as the selected equipment.
 */
using UnityEngine;
public class EquipItem : BagItem
{
    public GameObject isDressSign;
    public GameObject isResolveSpr;
    public UILabel numLab;
    public override void FreshView(com.torlebex.xxjn.proto.CacheItem model)
    {
        // Level is hidden before the base refresh and shown again below only for levels above 0.
        itemGird.transform.Find("Level").gameObject.SetActive(false);
        base.FreshView(model);
        isDressSign.gameObject.SetActive(model.ownerId != 0 ? true : false);

        if (Singleton<PackageModel>.Instance.isResolve)
        {
            // The mark object is looked up again on each refresh in resolve mode. OnClick reads
            // this field, so it depends on this lookup having run.
            isResolveSpr = this.transform.Find("Sprite/Sprite").gameObject; 
            isResolveSpr.gameObject.SetActive(Singleton<PackageModel>.Instance.resolvePack.ContainsKey(model.id));
        }
        //___________________小于1的等级现实隐藏___________________
        itemGird.transform.Find("Level").gameObject.SetActive((model.level > 0) ? true : false);
        itemGird.transform.Find("Level").GetComponent<UILabel>().text = model.level.ToString();
        //________________物品数量设置____________________
        itemGird.transform.Find("num_property").gameObject.SetActive(true);
        itemGird.transform.Find("num_property").GetComponent<UILabel>().text =  (FixTool.GetArrStringToString("x", model.num.ToString()));
    }

    private void OnClick()
    {
        if (Singleton<PackageModel>.Instance.isResolve)
        {
            if (!isResolveSpr.gameObject.activeSelf)
            {
                // A single click is capped by config constant 32, as the whole-tier toggle is.
                if (Singleton<PackageModel>.Instance.resolvePack.Count < StaticDataPool.configConstPool.GetCfgConstVo(32).value)
                {
                    isResolveSpr.gameObject.SetActive(true);
                    if (!Singleton<PackageModel>.Instance.resolvePack.ContainsKey(model.id))
                        Singleton<PackageModel>.Instance.resolvePack.Add(model.id, model);
                }
                else
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8146), 0f, false);
            }
            else
            {
                isResolveSpr.gameObject.SetActive(false);
                if (Singleton<PackageModel>.Instance.resolvePack.ContainsKey(model.id))
                    Singleton<PackageModel>.Instance.resolvePack.Remove(model.id);
            }
            // Raised with null arguments after either toggle so that listeners recount
            // resolvePack.
            Singleton<PackageModel>.Instance.resolvePackChangeSignal(null, null);
        }
        else
        {
            Singleton<PackageModel>.Instance.equipTabSelect = model;
        }
    }
}
