/*
 * A panel type whose InitView does nothing.
 */
using UnityEngine; 

public class mMotherShipZhiZaoPanel : PanelUnit
{  
    public void InitView()
    {

    }
}
