using UnityEngine;

/// <summary>
/// The game's sound front: posts Wwise events on one emitter object that lives for the whole game.
/// </summary>
public static class SoundEngine
{
	static GameObject s_Emitter;

	public static void PostEvent(string eventName)
	{
		// Wwise plays an event on a game object; the emitter is made again if a scene change took it.
		if (s_Emitter == null)
			s_Emitter = new GameObject("SoundEngine");
		AkSoundEngine.PostEvent(eventName, s_Emitter);
	}
}
