/*
 * Declares an empty panel type with no behaviour beyond PanelUnit.
 */
using UnityEngine;
using MS.Utils;

public class ShipUpdateConditionPanel : PanelUnit
{

}
