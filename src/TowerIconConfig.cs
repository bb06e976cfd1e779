using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Layout asset of the tower map: where each floor icon sits.
/// </summary>
public class TowerIconConfig : ScriptableObject
{
	[Serializable]
	public class LevelIconConfig
	{
		public int towerId;
		public Vector3 iconPos;
	}

	public List<LevelIconConfig> towers = new List<LevelIconConfig>();
}
