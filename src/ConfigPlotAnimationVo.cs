//cfg_plot_animation.cfg_plot_animation
public class ConfigPlotAnimationVo
{
	/// <summary>
	/// Holds one row linking an id, heroId and plotId, all parsed from cells 0 to 2.
	/// </summary>
	public int id;

	public int heroId;

	public int plotId;

	public ConfigPlotAnimationVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.heroId = int.Parse(arr[1]);
			this.plotId = int.Parse(arr[2]);
		}
	}
}
