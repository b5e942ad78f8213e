namespace Defense
{
	// names of the skins of a character's skeleton, by the skin's number (SpineScriptable.ApplySkin*)
	public class LevelTexts
	{
		public static string SkinKeyLabel(int number)
		{
			return "skin" + number;
		}

		/// <summary>
		/// These three return the same key as SkinKeyLabel, e.g. 3 gives "skin3".
		/// </summary>
		public static string MpRegenLabel(int number) { return SkinKeyLabel(number); }

		public static string GraphicsMemorySizeLabel(int number) { return SkinKeyLabel(number); }

		public static string SecondHeroAlertLabel(int number) { return SkinKeyLabel(number); }
	}
}
