/*
 * Holds an emblem id and its index on a GameObject.
 */
using UnityEngine;

public class GuildGetEmblemId : MonoBehaviour
{
    public int emblemId;
    public int emblemIndex;

}
