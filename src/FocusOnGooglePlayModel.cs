/*
 * Holds one GetCommentResponse so other code can read it later.
 */
using UnityEngine;

/// <summary>
/// 关注boogle相关
/// </summary>
public class FocusOnGooglePlayModel {
    public com.torlebex.xxjn.proto.GetCommentResponse commentRewradResponse;
}
