/*
 * Serializable sprite placement, with position defaulting to origin and scale to one.
 */
using System;
using UnityEngine;

[Serializable]
public class Obstacle_Meta_Info
{
    public Sprite sprite;
    public Vector3 pos = Vector3.zero;
    public Vector3 scale = Vector3.one;
}
