/*
 * Holds a story row. The id, story_type and star_type are parsed as ints, and subtitle and name
 * are copied from cells 3 and 4 as raw strings.
 */
using UnityEngine;

//configs/cfg_medicine_story.cfg_medicine_story
public class CfgMedicalStoryVo
{
	public int id;

	public int story_type;

	public int star_type;

	public string subtitle;

	public string name;

	public CfgMedicalStoryVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.story_type = int.Parse(arr[1]);
			this.star_type = int.Parse(arr[2]);
			this.subtitle = arr[3];
			this.name = arr[4];
		}
	}
}
