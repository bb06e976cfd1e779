using UnityEngine;

/// <summary>
/// Timing asset of the mothership battle: the seconds of each entry step.
/// </summary>
public class ShipFightConfig : ScriptableObject
{
	public float EnterSceneTime;
	public float EnterSceneTime2;
	public float EnterSceneTime3;
	public float EnterSceneTime4;
}
