using System.Collections.Generic;

/// <summary>
/// Camera shake rows (cameraShakeInfo).
/// The client reads no cell of it yet, so the rows are kept as they are.
/// </summary>
public class ConfigCameraShakeInfoPoolV2
{
	public List<string[]> _datapool;

	public ConfigCameraShakeInfoPoolV2()
	{
		_datapool = new List<string[]>();
	}

	public void AddData(List<string[]> lineArray)
	{
		_datapool.AddRange(lineArray);
	}
}
