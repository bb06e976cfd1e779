using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Layout asset of a campaign chapter map: where each level icon sits, and the timing of the
/// chapter-open animation.
/// </summary>
public class ChapterIconConfig : ScriptableObject
{
	[Serializable]
	public class LevelIconConfig
	{
		public int ectypeid;
		public Vector3 localPos;
	}

	public List<LevelIconConfig> levelConfigs = new List<LevelIconConfig>();
	//关卡特效延迟
	public float pass_level_fx_delay;
	public float chaper_level_fx_delay;
	//章节移动
	public float chapter_move_delay;
	public float chapter_move_speed;
	public float line_move_speed;
}
