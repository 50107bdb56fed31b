/*
 * Sets up Admob with two unit IDs at Start, preloads an interstitial, and shows a top banner or
 * the loaded interstitial on request.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using admob;

public class AdManager : MonoBehaviour {

	private string banner = "ca-app-pub-0000000000000000/0000000000";
	private string gecis = "ca-app-pub-0000000000000000/1111111111";

	public static AdManager Instance { get; set;}

	void Start () {
		Instance = this;
		Admob.Instance ().initAdmob (banner, gecis);
		Admob.Instance ().loadInterstitial ();
	}

	public void ShowBanner()
	{
		Admob.Instance().showBannerRelative (AdSize.Banner, AdPosition.TOP_CENTER, 5, "defaultBanner");
	}
	public void ShowGecis()
	{
		// Does nothing when the interstitial has not finished loading yet.
		if (Admob.Instance ().isInterstitialReady ()) {
			Admob.Instance ().showInterstitial ();
		}
	}
}
