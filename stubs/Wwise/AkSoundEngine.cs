// Stand-in for the Wwise sound engine (AkSoundEngine): no sound plays; it keeps whether it is suspended.
public partial class AkSoundEngine
{
	static bool s_Suspended;

	public static AKRESULT Suspend()
	{
		s_Suspended = true;
		return AKRESULT.AK_Success;
	}

	public static AKRESULT WakeupFromSuspend()
	{
		if (!s_Suspended)
			return AKRESULT.AK_Fail;
		s_Suspended = false;
		return AKRESULT.AK_Success;
	}
}
