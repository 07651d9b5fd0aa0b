using UnityEngine;

public class GameConstants
{
	public static int levelNo;
	/// <summary>
	/// First locked level index, set by SelectionController from CompletedLevels.
	/// </summary>
	public static int LockFrom;

	public static AudioSource CreateAudioSource(AudioClip clip, GameObject obj)
	{
		AudioSource source = obj.AddComponent<AudioSource>();
		source.clip = clip;
		source.playOnAwake = false;
		return source;
	}
}
