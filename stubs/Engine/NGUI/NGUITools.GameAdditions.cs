// Stand-in for the game's own additions to its copy of NGUI's NGUITools (the UI plug-in is not rebuilt here): the scripts call
// them as NGUITools members, so only this class can hold them.
using System;
using UnityEngine;

public static partial class NGUITools
{
    /// <summary>Marks an object as changed for the editor; a player has no editor, so nothing is done.</summary>
    public static void SetDirty(UnityEngine.Object obj)
    {
    }

    /// <summary>An asset from Resources, or null when there is none (as GameTools.LoadAsset).</summary>
    public static T LoadAsset<T>(string path) where T : UnityEngine.Object
    {
        return Resources.Load<T>(path);
    }

    /// <summary>Greys the button out and stops its clicks, as the panels do by hand.</summary>
    public static void SetButtonStateGreyDisabled(UIButton button)
    {
        button.defaultColor = Color.grey;
        button.SetState(UIButtonColor.State.Disabled, true);
        button.isEnabled = false;
    }

    /// <summary>Gives the button back its normal colour and its clicks.</summary>
    public static void SetButtonStateNormal(UIButton button)
    {
        button.defaultColor = Color.white;
        button.SetState(UIButtonColor.State.Normal, true);
        button.isEnabled = true;
    }
}
