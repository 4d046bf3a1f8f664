// Stand-in for the ad plug-in's AdmobShow: no ad service is reached. It keeps whether the banner
// is shown and prints one line when that changes.
using System;

public class AdmobShow {
	public static bool bannerShown;
	public static void _showBanner() {
		Change(true);
	}
	public static void _hideBanner() {
		Change(false);
	}
	static void Change(bool shown) {
		if (bannerShown != shown) {
			Console.WriteLine(shown ? "Ad banner shown" : "Ad banner hidden");
		}
		bannerShown = shown;
	}
}
