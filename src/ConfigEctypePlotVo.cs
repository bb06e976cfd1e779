//  ConfigEctypePlotVo

public class ConfigEctypePlotVo
{
	/// <summary>
	/// Holds one plot row of five integers read from cells 0 to 4: id, chapter_id, index,
	/// prewarPlot and postwarPlot.
	/// </summary>
	public int id;

	public int chapter_id;

	public int index;

	public int prewarPlot;

	public int postwarPlot;

	public ConfigEctypePlotVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.chapter_id = int.Parse(arr[1]);
			this.index = int.Parse(arr[2]);
			this.prewarPlot = int.Parse(arr[3]);
			this.postwarPlot = int.Parse(arr[4]);
		}
	}

}
