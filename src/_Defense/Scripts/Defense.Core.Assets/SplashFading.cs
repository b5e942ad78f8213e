namespace Defense.Core.Assets
{
	/// <summary>
	/// Затухание урона сплеша с расстоянием от центра
	/// </summary>
	public enum SplashFading
	{
		None,
		Linear,
		Quadratic,
		Cubic
	}
}
