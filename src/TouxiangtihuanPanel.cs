/*
 * Builds the head-frame list. Start subscribes to event 2013 and sends a GetHeadFramePacket, and
 * the reply is decoded with protobuf-net into a GetHeadframesResponse. ShowView orders the
 * configured frames, spawns one row prefab per frame under the grid and gives each row its static
 * entry plus the whole response. The close button destroys the panel, and its OnDestroy removes
 * the listener.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using ProtoBuf;
using com.torlebex.xxjn.proto;
/// <summary>
/// 头像列表
/// </summary>
public class TouxiangtihuanPanel : MonoBehaviour {
    public GameObject btnClose;
    public UIGrid grid;
    public Transform ts;
    GetHeadframesResponse res;
    List<StaticHeadFrameVo> dpl;
    void Start() {
        UIEventListener.Get(btnClose).onClick = BtnClick;
        GameMain.Instance.evt.AddListener(2013, OnHeadFrame);
        var pac = new GetHeadFramePacket();
        GameMain.Instance.Send(pac);
    }

    void OnHeadFrame(object obj) {
        MemoryStream stream = new MemoryStream((byte[])obj);
        res = Serializer.Deserialize<GetHeadframesResponse>(stream);
        ShowView();
    }
    void ShowView() {
        // Two passes over the static pool put frames whose num has reached max_num first and the
        // rest after, each group in pool order; a frame with no entry in the response is left out.
        // For pool A at 3/5, B at 5/5 and C absent, the order is B, A.
        dpl = new List<StaticHeadFrameVo>();
        for (int i = 0; i < StaticDataPool.staticHeadFramePool._datapool.Count; i++) {
            var dp = res.unit.Find(p => p.id == StaticDataPool.staticHeadFramePool._datapool[i].id);
            if (dp != null) {
                if (dp.num >= dp.max_num) {
                    dpl.Add(StaticDataPool.staticHeadFramePool._datapool[i]);
                }
            }
        }
        for (int i = 0; i < StaticDataPool.staticHeadFramePool._datapool.Count; i++) {
            var dp = res.unit.Find(p => p.id == StaticDataPool.staticHeadFramePool._datapool[i].id);
            if (dp != null) {
                if (dp.num < dp.max_num) {
                    dpl.Add(StaticDataPool.staticHeadFramePool._datapool[i]);
                }
            }
        }
        var p2 = GameTools.LoadAsset<GameObject>(UI.HeadPortraitPanel);
        for (int i = 0; i < dpl.Count; i++) {
            var p1 = NGUITools.AddChild(grid.gameObject, p2);
            p1.GetComponent<touxiangtiaoK>().Create(dpl[i], res);
            grid.Reposition();
        }
    }
    void BtnClick(GameObject goObj) {
        Destroy(gameObject);
    }

    void OnDestroy() {
        GameMain.Instance.evt.RemoveListener(2013, OnHeadFrame);
    }
}
