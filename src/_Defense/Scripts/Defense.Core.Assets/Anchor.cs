namespace Defense.Core.Assets
{
	/// <summary>
	/// Anchor контента обучения (ContentAsset.anchor по умолчанию Center)
	/// </summary>
	public enum Anchor
	{
		Center = 4
	}
}
