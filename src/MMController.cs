/*
 * Handles the main menu buttons: Start resets the "ACU" flag, shows the banner and keeps the
 * screen awake, and each button plays the click sound before changing scene or opening a store
 * page.
 */
using UnityEngine;

public class MMController : MonoBehaviour {
    public SoundController SoundMaster;
    public GameObject ads;
	// Use this for initialization
	void Start () 
    {
        PlayerPrefs.SetInt("ACU", 0);
        AdInitializer.ShowBannerView();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
    public void StartClick()
    {
        SoundMaster.ButtonAudioSource.Play();
        Application.LoadLevel("LevelSelection");
        // "ACU" is 0 on the first Start press after the menu loads, so the ads object is shown and
        // the flag is set; later presses show an interstitial instead.
        if (PlayerPrefs.GetInt("ACU") == 0)
        {
            ads.SetActive(true);
            PlayerPrefs.SetInt("ACU", 1);
        }
        else 
        {
            AdMediator.showInterstitial();
        
        }
    }
    public void RateUsClick()
    {
           SoundMaster.ButtonAudioSource.Play();
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.citydog.training");

    }
    public void MoreAppClick()
    {
        SoundMaster.ButtonAudioSource.Play();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
}
