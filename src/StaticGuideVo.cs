//Data/cfg_Guide
/// <summary>
/// One guide step: when it opens, the button it points at and the text it shows.
/// </summary>
public class StaticGuideVo
{
	public int id;
	public int GoToId;
	public int OpenLevel;
	/// <summary>
	/// The two enum fields are cast straight from integer cells, so a number with no named member
	/// is kept as an unnamed value rather than rejected.
	/// </summary>
	public SystemGuideTriggerCondition OpenType;
	public SystemGuideType GuideType;
	public string System;
	public string Path;
	public string BtnName;
	public string Really_btn;
	public float Btn_delay;
	public int IsResponse;
	public int IsUp;
	public string Desc;
	public int guideHeroId;
	public float PosArrowsX;
	public float PosArrowsY;
	public float PosDialogX;
	public float PosDialogY;
	public int waitPlot;

	public StaticGuideVo(string[] arr = null)
	{
		// With no row, every field keeps its default: zero numbers, null strings and enum value 0.
		if (arr != null)
		{
			// Cells are read by fixed position, 0 through 18; a row shorter than 19 cells throws
			// IndexOutOfRangeException, and text in a numeric column throws FormatException.
			this.id = int.Parse(arr[0]);
			this.GoToId = int.Parse(arr[1]);
			this.OpenLevel = int.Parse(arr[2]);
			this.OpenType = (SystemGuideTriggerCondition)int.Parse(arr[3]);
			this.GuideType = (SystemGuideType)int.Parse(arr[4]);
			this.System = arr[5];
			this.Path = arr[6];
			this.BtnName = arr[7];
			this.Really_btn = arr[8];
			this.Btn_delay = float.Parse(arr[9]);
			this.IsResponse = int.Parse(arr[10]);
			this.IsUp = int.Parse(arr[11]);
			// Text cells hold a text id of cfg_errcode.
			this.Desc = GameTools.GetErrCodeText(int.Parse(arr[12]));
			this.guideHeroId = int.Parse(arr[13]);
			this.PosArrowsX = float.Parse(arr[14]);
			this.PosArrowsY = float.Parse(arr[15]);
			this.PosDialogX = float.Parse(arr[16]);
			this.PosDialogY = float.Parse(arr[17]);
			this.waitPlot = int.Parse(arr[18]);
		}
	}
}
