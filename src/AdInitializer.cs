/*
 * Runs ad startup once per process through a shared static flag, then stops the screen from
 * sleeping; instance wrappers forward to static banner and interstitial calls.
 */
using UnityEngine;
using System;

public class AdInitializer : MonoBehaviour
{
	private string FLURRY_API_ANDROID = "YOUR_FLURRY_ANDROID_API_KEY";
	private string FLURRY_API_IOS = "YOUR_FLURRY_IOS_API_KEY";
	private string UNITY_ADS = "YOUR_UNITY_ADS_GAME_ID";

	private String adUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";

	private String adUnitIdIntestetial = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";

	/// <summary>
	/// Static, so all instances share it, and it lasts across scene loads.
	/// </summary>
	static bool initialized=false;



	void CreateAndLoadInterstitial() {
	}



	void Start()
	{

		if (initialized==false)
		{
			try
			{
				Debug.Log("Initializing Ads");

				CreateAndLoadInterstitial();

				// If the interstitial call throws, the flag stays false and the screen timeout
				// goes unset, so a later Start retries.
				initialized=true;

				Screen.sleepTimeout = SleepTimeout.NeverSleep;
			}
			catch(Exception)
			{
				Debug.Log("Error Initializing Ads");
			}
		}
	}
	
	public static void ShowBannerView()
	{
	}
	
	public static void HideBannerView()
	{
	}
	
	public void LogFlurryEvent(string e)
	{
	}

	public void ShowUnityAds()
	{
	}


	/// <summary>
	/// These instance methods let code holding a component reference reach the static methods.
	/// </summary>
	public void HideBannerViewNonStatic()
	{
		HideBannerView();
	}



	public void ShowBannerViewNonStatic()
	{
		ShowBannerView();
	}



	public void ShowAdmobIntestetialNonStatic()
	{
		ShowAdmobIntestetial();
	}
	
	public void ShowRandomIntertetialNonStatic()
	{
		ShowRandomIntertetial();
	}
	
	public static void ShowAdmobIntestetial()
	{
	}
	
	public static void ShowRandomIntertetial()
	{
	}
	
	
	void Update()
	{

	}
}
