// Stand-in for the admob ad plug-in (an ad service, not rebuilt): it prints what it is asked to
// show; an interstitial is ready once loaded and used up once shown.
using System;

namespace admob
{
	public enum AdSize { Banner }
	public enum AdPosition { TOP_CENTER }

	public class Admob
	{
		static readonly Admob instance = new Admob();
		bool loaded;

		public static Admob Instance() { return instance; }
		public void initAdmob(string bannerId, string interstitialId) { Console.WriteLine("ad: init banner " + bannerId + ", interstitial " + interstitialId); }
		public void loadInterstitial() { loaded = true; }
		public bool isInterstitialReady() { return loaded; }

		public void showBannerRelative(AdSize size, AdPosition position, int marginY, string name)
		{
			Console.WriteLine("ad: banner " + size + " at " + position + " " + marginY + " (" + name + ")");
		}

		public void showInterstitial()
		{
			Console.WriteLine("ad: interstitial");
			loaded = false;
		}
	}
}
