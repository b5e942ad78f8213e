namespace Defense.Core.Assets
{
	/// <summary>
	/// Type of used avatar (first / second / third avatar prefab)
	/// </summary>
	public enum AvatarType
	{
		First,
		Second,
		Third,
		FIRST = First,
		SECOND = Second,
		THIRD = Third,
		DFEGOMEIFHF = First,
		LHABFNIPMAO = Second,
		GGDGBADPDAE = Third,
		None = First,
		Man = Second,
		Woman = Third
	}
}
