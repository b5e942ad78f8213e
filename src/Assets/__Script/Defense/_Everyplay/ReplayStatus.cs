/*
 * Names eleven replay states, from Unsupported at 0 to Error at 10.
 */
namespace Defense._Everyplay
{
	public enum ReplayStatus
	{
		Unsupported,
		Disabled,
		NoReplay,
		Recording,
		Recorded,
		Processing,
		Uploading,
		Ready,
		Shareable,
		Unavailable,
		Error
	}
}
