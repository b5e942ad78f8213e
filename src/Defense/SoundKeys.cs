/*
 * Holds sound key strings as constants, which are compiled into each caller.
 */
namespace Defense
{
	public class SoundKeys
	{
		public const string Hit = "hit";

		public const string Shell = "shell";

		public const string Action = "action";

		public const string Pull = "pull";

		public const string Audio = "audio";
	}
}
