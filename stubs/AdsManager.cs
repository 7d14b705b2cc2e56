// Stand-in for the game's AdsManager, which wraps the AdMob and Heyzap ad services: no ads and no network here.
// Each call prints one line; the banner only when it is shown or hidden anew, as the menus ask for it every frame.
using System;

public static class AdsManager
{
	static bool banner;

	public static void ShowBanner()
	{
		if (!banner)
			Console.WriteLine("ads: banner shown");
		banner = true;
	}

	public static void HideBanner()
	{
		if (banner)
			Console.WriteLine("ads: banner hidden");
		banner = false;
	}

	public static void ShowAdmobInterstitial() => Console.WriteLine("ads: AdMob interstitial");

	public static void ShowHeyzapInterstitial() => Console.WriteLine("ads: Heyzap interstitial");
}
