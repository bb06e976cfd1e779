using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
/// One book entry. dbSoul is only set when isHas is true, so canBaoYi and isBaoYi throw on unowned
/// heroes.
/// </summary>
public class BookSoulModel
{
	public int soulId;
    public bool canBaoYi {
        get
        {
            return Singleton<DataPool>.Instance.canBaoYi(dbSoul.id);
        }
    }
    public ConfigHeroVo cfgVo;
	public bool isHas;///是否获得这个机娘  如果isHas==true时  dbSoul为包括信息  否则为null
	public CacheSoul dbSoul;///机娘信息


    /// <summary>
    /// 是否包衣状态
    /// </summary>
    /// <value><c>true</c> if this instance is bao yi; otherwise, <c>false</c>.</value>
    public bool isBaoYi
    {
        get
        {
            // fashion 1 means the outfit is on.
            return dbSoul.fashion == 1 ? true : false;
        }
    }

    /// <summary>
    /// 切换包衣系
    /// </summary>
    /// <param name="isToBaoYi">If set to <c>true</c> is bao yi.</param>
    public void SwitchBaoYi(bool isToBaoYi)
    {
        // The same packet toggles in both directions, so it is sent only when the state actually
        // differs. Turning the outfit on also requires canBaoYi, while turning it off does not.
        if (isBaoYi != isToBaoYi)
        {
            Debug.Log("当前机娘状态是" + isBaoYi);
            if (isToBaoYi == true)
            {
                Debug.Log("要切换到爆衣");
                Debug.Log(" canBao " + canBaoYi);
                if (canBaoYi)
                {
                    var packet = new FashionSoulPacket();
                    packet.data.rsId = this.dbSoul.id;
                    GameMain.Instance.Send(packet);
                }

            }
            else {
                Debug.Log("要切换到不爆衣");
                var packet = new FashionSoulPacket();
                packet.data.rsId = this.dbSoul.id;
                GameMain.Instance.Send(packet);
            }
        }

    }
}
