// Stand-in for the ad mediation plug-in: shows no ad, only says that one was asked for.
public static class AdMediator
{
	public static void showInterstitial()
	{
		System.Console.WriteLine("AdMediator: interstitial asked for");
	}
}
