/*
 * Holds the Google Mobile Ads banner and interstitials in static fields that other scripts call
 * directly. Awake requests and shows a bottom smart banner on every load, and it requests the
 * interstitials only when GUIButtons.menuPressed is set. The gameplay interstitial,
 * interstitialGP, is created here but loaded only when loadInterstitialGP is called, and the game
 * scripts show it themselves once IsLoaded is true. The callback handlers only print events.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class MoodyGoogleAdmobScript : MonoBehaviour
{

	public static bool newMenu;
	public static BannerView bannerView;
	public static InterstitialAd interstitial;	

	public string Banner_Id;
	public string Interstitial_Id;
	
	
	
	/// <summary>
	/// Stays null until RequestInterstitial has run, so loadInterstitialGP and the IsLoaded checks
	/// in the animal scripts depend on an earlier Awake with GUIButtons.menuPressed set.
	/// </summary>
	public static InterstitialAd interstitialGP;
	public string Interstitial_ID_GP;
	bool checkIntLoaded=true;
	
	public static string testid=string.Empty;
	
	void Awake()
	{

		print("Awake");
		checkIntLoaded=true;

		RequestBanner ();
		// RequestInterstitial assigns new objects to both static interstitial fields each time
		// this branch runs.
		if (GUIButtons.menuPressed)
		{
			RequestInterstitial ();
		}
		// Show is called right after LoadAd is requested, before AdLoaded has fired.
		bannerView.Show ();
		
		
	}
	
	
	
	void Update()
	{

	}

	private void RequestBanner()
	{
		// The banner of an earlier load of the scene is destroyed before the new one replaces it.
		if (bannerView != null)
		{
			bannerView.Destroy();
		}
		// SmartBanner sizes itself to the screen width and is docked at the bottom edge.
		bannerView = new BannerView(Banner_Id, AdSize.SmartBanner, AdPosition.Bottom);

		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;
		bannerView.LoadAd(createAdRequest());
	}
	
	private void RequestInterstitial()
	{
		interstitial = new InterstitialAd(Interstitial_Id);
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		interstitial.LoadAd(createAdRequest());


		// No event handlers and no request are attached here; loadInterstitialGP issues its
		// request.
		interstitialGP = new InterstitialAd(Interstitial_ID_GP);	
	}
	
	
	/// <summary>
	/// Every request registers the simulator and testid as test devices. RequestInter, loadAgain
	/// and loadInterstitialGP build the same request inline.
	/// </summary>
	private AdRequest createAdRequest() { return new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator).AddTestDevice(testid).Build(); }
	
	
	private void ShowInterstitial()
	{
		// Shows the ad only if it is loaded; otherwise it logs and returns with no retry.
		if (interstitial.IsLoaded())
		{
			interstitial.Show();
		}
		else
		{
			MonoBehaviour.print("Interstitial is not ready yet.");
		}
	}

	/// <summary>
	/// Reuses the current interstitial object, so RequestInterstitial must already have created
	/// one.
	/// </summary>
	public static void RequestInter ()
	{
		interstitial.LoadAd (new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator).AddTestDevice(testid).Build());
	}

	public static void loadAgain()
	{

		interstitial.LoadAd (new AdRequest.Builder ().AddTestDevice (AdRequest.TestDeviceSimulator).AddTestDevice (testid).Build ());
	}

	public static void loadInterstitialGP()
	{
		interstitialGP.LoadAd (new AdRequest.Builder ().AddTestDevice (AdRequest.TestDeviceSimulator).AddTestDevice (testid).Build ());
	}

	#region Banner callback handlers
	
	/// <summary>
	/// The banner handlers only log, and HandleAdFailedToLoad adds the failure message from the
	/// SDK.
	/// </summary>
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleFailedToReceiveAd event received with message: "
		                    + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdOpened event received");
	}
	
	private void HandleAdClosing(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLeftApplication event received");
	}
	
	#endregion
	
	
	
	
	#region Interstitial callback handlers
	
	/// <summary>
	/// These handlers are attached only to interstitial; interstitialGP raises its events with no
	/// handler here.
	/// </summary>
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialFailedToLoad event received with message: "
		                    + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialOpened event received");
	}
	
	private void HandleInterstitialClosing(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLeftApplication event received");
	}

	#endregion

}
