// Stand-in for the AdMob ad plug-in: it shows no ad; each call prints "ad: " and what was asked.
using System;

public class AdmobAd
{
	public enum BannerAdType { SMART_BANNER }
	public enum AdLayout { BOTTOM_CENTER }

	static readonly AdmobAd instance = new AdmobAd();
	public static AdmobAd Instance () { return instance; }

	public void LoadBannerAd (BannerAdType type, AdLayout layout) { Console.WriteLine("ad: load banner " + type + " " + layout); }
	public void ShowBannerAd () { Console.WriteLine("ad: show banner"); }
	public void HideBannerAd () { Console.WriteLine("ad: hide banner"); }
	public void LoadInterstitialAd (bool isTesting) { Console.WriteLine("ad: load interstitial"); }
}
