// Stand-in for the Wwise sound engine (AkSoundEngine): posting an event gives a new playing id; no sound plays.
public partial class AkSoundEngine
{
	static uint s_LastPlayingId;

	public static uint PostEvent(string in_pszEventName, UnityEngine.GameObject in_gameObjectID)
	{
		return ++s_LastPlayingId;
	}
}
