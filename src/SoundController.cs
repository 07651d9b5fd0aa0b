/*
 * Builds one AudioSource for each clip assigned in the inspector, creating each on this object
 * through GameConstants.CreateAudioSource in Start, so other scripts can play sounds through the
 * public source fields.
 */
using UnityEngine;

public class SoundController : MonoBehaviour 
{
	/// <summary>
	/// Source fields are hidden from the inspector because they are filled at runtime; each stays
	/// null when its clip is unassigned, or until Start has run.
	/// </summary>
	[HideInInspector]
	public AudioSource ButtonAudioSource;
	public AudioClip ButtonAudioClip;
	[HideInInspector]
	public AudioSource BaooowAudioSource;
	public AudioClip BaooowAudioClip;
    [HideInInspector]
    public AudioSource CoinCollectAudioSource;
    public AudioClip CoinCollectAudioClip;
    [HideInInspector]
    public AudioSource FrisbeeCollectAudioSource;
    public AudioClip FrisbeeCollectAudioClip;
    [HideInInspector]
    public AudioSource FrisbeeThrowAudioSource;
    public AudioClip FrisbeeThrowAudioClip;
    [HideInInspector]
    public AudioSource EndingAudioSource;
    public AudioClip EndingAudioClip;

	// Use this for initialization
	void Start ()
    {
		if(ButtonAudioClip)
		{
			ButtonAudioSource = GameConstants.CreateAudioSource(ButtonAudioClip, gameObject);
		}
		if(BaooowAudioClip)
		{
			BaooowAudioSource = GameConstants.CreateAudioSource(BaooowAudioClip, gameObject);
		}
        if (CoinCollectAudioClip)
        {
            CoinCollectAudioSource = GameConstants.CreateAudioSource(CoinCollectAudioClip, gameObject);
        }
        if (FrisbeeCollectAudioClip)
        {
            FrisbeeCollectAudioSource = GameConstants.CreateAudioSource(FrisbeeCollectAudioClip, gameObject);
            // Only the frisbee collect sound is turned down, to half volume.
            FrisbeeCollectAudioSource.volume = 0.5f;
        }
        if (FrisbeeThrowAudioClip)
        {
            FrisbeeThrowAudioSource = GameConstants.CreateAudioSource(FrisbeeThrowAudioClip, gameObject);
        }
        if (EndingAudioClip)
        {
            EndingAudioSource = GameConstants.CreateAudioSource(EndingAudioClip, gameObject);
        }

	}
}
