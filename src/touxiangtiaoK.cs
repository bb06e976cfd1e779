/*
 * Draws one head-frame row from a static frame entry and the server's head-frame response, and
 * lets the player switch to that frame. Create stores both inputs, so the three head-related
 * events registered in Start can redraw the row with them. The stored response itself is not
 * refreshed, so only what depends on role info changes. The use button sends a ChangeAvatarPacket
 * with this frame id, and OnDestroy drops the three listeners.
 */
using DG.Tweening;
using UnityEngine;
using com.torlebex.xxjn.proto;
using MotherShip.Task.Techs;
/// <summary>
/// 头像条单元
/// </summary>
public class touxiangtiaoK : MonoBehaviour {
    public UI2DSprite kuan, icon;
    public UILabel kuanName;
    public UILabel requireDesc;
    public GameObject goLock;
    private GetHeadframesResponse headVo;
    private StaticHeadFrameVo staticVo;
    public GameObject usebutton, usedbutton;
    void Start() {
        UIEventListener.Get(usebutton).onClick = BtnClick;
        GameMain.Instance.evt.AddListener((int)EventConst.RECE_AvatarHead, OnUpdate);
        GameMain.Instance.evt.AddListener((int)EventConst.RECE_HeadFrame, OnUpdate);
        GameMain.Instance.evt.AddListener((int)EventConst.Update_HeadFrame, OnUpdate);
    }
    void OnUpdate(object obj) {
        Create(staticVo, headVo);
    }
    void BtnClick(GameObject goObj) {
        // Sends only when the response lists this frame and it is not already the role's current
        // frame.
        var dp = headVo.unit.Find(p => p.id == staticVo.id);
        if (dp != null) {
            if (Singleton<DataPool>.Instance.roleInfo.headframe != staticVo.id) {
                var pac = new ChangeAvatarPacket();
                pac.data.headframe = staticVo.id;
                GameMain.Instance.Send(pac);
            }
        }
    }
    /// <summary>
    /// 通过静态数据创建View
    /// </summary>
    public void Create(StaticHeadFrameVo stVo, GetHeadframesResponse res) {
        staticVo = stVo;
        headVo = res;
        GameTools.ShowHeadFrame(kuan, staticVo.id);
        GameTools.ShowSoulQIcon(icon, Singleton<DataPool>.Instance.roleInfo.avatarId);
        kuanName.text = stVo.name;
        requireDesc.text = stVo.desc;
        usedbutton.SetActive(Singleton<DataPool>.Instance.roleInfo.headframe == stVo.id);
        usebutton.SetActive(Singleton<DataPool>.Instance.roleInfo.headframe != stVo.id);
        var dp = res.unit.Find(p => p.id == staticVo.id);
        if (dp != null) {
            // A frame still short of max_num is shown locked with both buttons hidden, which
            // overrides the choice above. A frame missing from the response keeps whatever lock
            // state the object already had.
            if (dp.num < dp.max_num) {
                goLock.SetActive(true);
                usedbutton.SetActive(false);
                usebutton.SetActive(false);
            }
            else {
                goLock.SetActive(false);
            }
        }
    }

    void OnDestroy() {
        GameMain.Instance.evt.RemoveListener((int)EventConst.RECE_AvatarHead, OnUpdate);
        GameMain.Instance.evt.RemoveListener((int)EventConst.RECE_HeadFrame, OnUpdate);
        GameMain.Instance.evt.RemoveListener((int)EventConst.Update_HeadFrame, OnUpdate);
    }
}
