/*
 * Holds one position row: an id and four integers X, Y, W and H, parsed from cells 0 to 4. A null
 * array leaves all five at zero.
 */
using UnityEngine;

//cfg_pos.cfg_pos
public class CfgDrawPosVo
{
	public int id;

	public int X;

	public int Y;

	public int W;

	public int H;

	public CfgDrawPosVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.X = int.Parse(arr[1]);
			this.Y = int.Parse(arr[2]);
			this.W = int.Parse(arr[3]);
			this.H = int.Parse(arr[4]);
		}
	}
}
