/*
 * One row of the role list: it shows a role's name, server and level, and on click requests that
 * role's info by its id. InitModel expects an object[] whose first element is a RoleUnit, as built
 * in Login.ShowSelectRole.
 */
using test_netbeans.model;
using test_netbeans.control;
using UnityEngine;
using com.torlebex.xxjn.proto;



public class SelectRolerItem : DragItemPanel
{
    public UILabel labName;
    public UILabel labServerName;
    public UILabel labLevel;
    RoleUnit roleUnit;
    
    public override void InitModel(object curargs)
    {
        
        object[] args = (object[])curargs;
        roleUnit = (RoleUnit)args[0];
        
        // onClick is assigned with '=', so re-initialising a reused row replaces the handler
        // instead of adding another.
        UIEventListener.Get(this.gameObject).onClick = BtnOnClick;
        labName.text =  roleUnit.role_name;
        labServerName.text = roleUnit.server_name;
        labLevel.text = roleUnit.level.ToString();

    }
    private void BtnOnClick(GameObject go)
    {
        
        Debug.Log("role info request");
        RoleInfoPacket pac = new RoleInfoPacket();
        pac.data.rolerId = roleUnit.role_id;
        GameMain.Instance.Send(pac);





    }
    
}
