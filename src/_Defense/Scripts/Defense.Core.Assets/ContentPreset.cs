namespace Defense.Core.Assets
{
	/// <summary>
	/// Пресет окна контента обучения (индекс префаба в PresetContentController)
	/// </summary>
	public enum ContentPreset
	{
		KDGHEFLAAPL,
		EJHECAKFEKJ
	}
}
