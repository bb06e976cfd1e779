/*
 * Fills a name label and a description label for one dial drop id: from hero config when the drop
 * has a soul id above zero, from item config otherwise.
 */
using UnityEngine;
public class DialItemInfo : MonoBehaviour
{
    public UILabel txtName;
    public UILabel txtDesc;

    public void Create(int id)
    {
        StaticDialDropVo dial = StaticDataPool.staticDialDropPool.GetStaticDataVo(id);

        if (dial.soul_id > 0)
        {
            ConfigHeroVo heroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(dial.soul_id);
            Debug.Log("idsoul:" + dial.soul_id);
            Debug.Log("描述:" + heroVo.desc);
            txtName.text = heroVo.name;
            // Hero drops get one fixed description text, while item drops below get their item
            // type name.
            txtDesc.text = GameTools.GetErrCodeText(8039);
        }
        else
        {
            ConfigItemVo configItem = StaticDataPool.configItemPool.GetConfigItemVo(dial.item_id);
            Debug.Log("iditem:" + dial.item_id);
            Debug.Log("描述:" + configItem.desc);
            txtName.text = configItem.name;
            txtDesc.text = Singleton<DataPool>.Instance.getTypeName((ItemType)configItem.type);
        }
    }
}
