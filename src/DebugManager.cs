using UnityEngine;

/// <summary>
/// Debug switch on the GameMain object; GameMain turns it off for public version numbers.
/// </summary>
public class DebugManager : MonoBehaviour
{
    public bool bDebugEnable = true;
}
