/*
 * Shows a ship picture, white if the player owns that ship and black otherwise, and plays a build
 * animation when a ship-create response arrives. While enabled, the grid listens for that
 * response. Only the grid whose shipId equals ShipModel.zhuangPei_shipId reacts: it hides its icon
 * and spawns a texture effect and a wait effect as children. When the texture effect is destroyed,
 * the grid hides both effect nodes, restores the icon and broadcasts that the create effect
 * finished. Disabling cancels any live effects and drops the icon texture.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;

public class ShipGrid : DragItemPanel
{
    public int shipId;
    public UITexture icon;
    public List<GameObject> fx;
    public TweenColor tweenColor;
    IEffect effect2;
    IEffect effect;

    void OnEnable()
    {
        GameMain.Instance.evt.AddListener((int)ProtoId.SC_SHIP_CREATE, resp_createShip);
        // Hides every fx object and both effect nodes, so a reused grid never starts
        // mid-animation.
        fx.ForEach(t => t.gameObject.SetActive(false));
        Clear();
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener((int)ProtoId.SC_SHIP_CREATE, resp_createShip);
        if (null != effect2 && !effect2.isDead)
        {
            effect2.Cancel();
        }
        if (null != effect && !effect.isDead)
        {
            effect.Cancel();
        }
        icon.mainTexture = null;
    }

    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        shipId = (int)args[0];
        InitView();
    }

    public void InitView()
    {
        GameTools.ShowMotherShipPicIcon(icon, shipId);
        icon.color = Singleton<ShipMgr>.Instance.GetByShipId(shipId) != null ? Color.white : Color.black;
        tweenColor.enabled = false;
    }

    void resp_createShip(object obj)
    {
        if (Singleton<ShipModel>.Instance.zhuangPei_shipId == shipId)
        {
            icon.enabled = false;
            transform.Find(BattleResourcePath.FxTmp.UIId.build_ship_node_texture.ToString()).gameObject.SetActive(true);
            //play effect
            effect2 = FxSpawnMgrV2.Instance.CreateUIFx(BattleResourcePath.FxTmp.UIId.build_ship_node_texture, transform);
            // Puts the ship's own icon texture into the effect's Plane material under _caise, so
            // the effect shows this ship.
            Material m1 = effect2.fx.transform.Find("Plane").GetComponent<Renderer>().material;
            Texture2D t1 = HotResources.Load<Texture2D>(FixTool.GetArrStringToString(new string[] { ResourcePath.Icon.shipPrePath, "/", shipId.ToString() }));
            m1.SetTexture("_caise", t1);

            transform.Find(BattleResourcePath.FxTmp.UIId.build_ship_node_wait.ToString()).gameObject.SetActive(true);
            effect = FxSpawnMgrV2.Instance.CreateUIFx(BattleResourcePath.FxTmp.UIId.build_ship_node_wait, transform);

            // Only the texture effect's end restores the grid; the wait effect is handled only by
            // the cancel in OnDisable.
            effect2.destroySignal += deadEffect =>
            {
                Clear();
                icon.enabled = true;
                InitView();
                Messenger.Broadcast(NotiConst.gameView_ship_create_effectFinish.ToString());
            };
        }

    }

    public void Clear()
    {
        transform.Find(BattleResourcePath.FxTmp.UIId.build_ship_node_texture.ToString()).gameObject.SetActive(false);
        transform.Find(BattleResourcePath.FxTmp.UIId.build_ship_node_wait.ToString()).gameObject.SetActive(false);
    }
}
