/*
 * Wraps Google Mobile Ads for the game. Add instantiates a "Prefabs/GMA" prefab, and Start keeps
 * that object across scene loads, initializes the SDK and hooks the rewarded-video events. Banner,
 * medium-rectangle and interstitial ads are each built on demand by a Request method that destroys
 * the previous one, subscribes logging handlers and loads with CreateAdRequest. Callers must
 * request before showing: StandbyRect before ShowRect or HideRect, and StandbyInt before ShowInt,
 * because the fields are assigned only there. Other scripts find the instance by the name
 * "GMA(Clone)".
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Events;
using GoogleMobileAds;

public class GMA_Script:MonoBehaviour
{
	private GoogleMobileAds.Api.BannerView bannerView;
	private GoogleMobileAds.Api.BannerView rectView;
	private GoogleMobileAds.Api.InterstitialAd interstitial;
	private GoogleMobileAds.Api.RewardBasedVideoAd rewardBasedVideo;
	private float deltaTime;
	public bool DontDestroyEnabled = true;
	public static int exist = 0;
	private static string outputMessage = string.Empty;
	public static string OutputMessage { set { outputMessage = value; }}
	/// <summary>
	/// Cached prefab, loaded on the first Add and reused by each later one.
	/// </summary>
	private static GameObject _prefab = null;

	public static GMA_Script Add (float x, float y, float z)
	{
		_prefab = GetPrefab (_prefab, "GMA");
		// Each call instantiates another copy at (x, y, z).
		return CreateInstance<GMA_Script>(_prefab, new Vector3 (x, y, z));

	}
	public static GameObject GetPrefab (GameObject prefab, string name)
	{
		// The ?? operator loads only when prefab is null; the caller must store the return value,
		// as Add does.
		return prefab ?? Resources.Load ("Prefabs/" + name) as GameObject;
	}
	/// <summary>
	/// The type parameter named Type hides System.Type inside this method. The method returns that
	/// component from the new clone, or null if the prefab lacks one.
	/// </summary>
	public static Type CreateInstance<Type> (GameObject prefab, Vector3 P) where Type : GMA_Script
	{ 
		var gameObject = Instantiate (prefab, P, Quaternion.identity) as GameObject;
		var _script = gameObject.GetComponent<Type> ();
		 
		return _script;

	}
	public void Start()
	{ 
		// With DontDestroyEnabled left true the object survives scene changes, so ads requested
		// here outlive the scene that asked for them.
		if (DontDestroyEnabled) {
			DontDestroyOnLoad (this);
		}

	string appId = "YOUR_ADMOB_APP_ID";
	GoogleMobileAds.Api.MobileAds.Initialize(appId);

	// RewardBasedVideoAd.Instance is a shared singleton, so each instance that runs Start adds its
	// handlers to the same object.
	this.rewardBasedVideo = GoogleMobileAds.Api.RewardBasedVideoAd.Instance;
	this.rewardBasedVideo.OnAdLoaded+= this.HandleRewardBasedVideoLoaded;
	this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
	this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
	this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
	this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
	this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
	this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;
}
	public void Update()
	{
		
	}

#region Helper methods

private GoogleMobileAds.Api.AdRequest CreateAdRequest()
{
	// Every Request method loads with a fresh request from this builder, so a targeting change
	// here affects the banner, rectangle, interstitial and rewarded video alike.
	return new GoogleMobileAds.Api.AdRequest.Builder()
	.AddTestDevice("SIMULATOR")
	.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
	.AddKeyword("game")
	.SetGender(GoogleMobileAds.Api.Gender.Unknown)
	.SetBirthday(new DateTime(1985, 1, 1))
	.TagForChildDirectedTreatment(false)
	.AddExtra("color_bg", "9B30FF")
	.Build();
}
public void StandbyBanner()
	{ 
		RequestBanner ();
	}
	public void StandbyRect()
	{ 
		// The rectangle starts loading now but is hidden at once, so ShowRect can later display it
		// without a new request.
		RequestRect ();
		HideRect ();
	}
	public void HideRect()
	{ 
		// Throws a NullReferenceException if StandbyRect has not run, since rectView is assigned
		// only in RequestRect.
		rectView.Hide ();
	}
	public void ShowRect()
	{ 
		rectView.Show ();
	}
	public void StandbyInt()
	{ 
		RequestInterstitial ();
	}
	public void ShowInt()
	{ 
		// Shows the ad only if the interstitial from StandbyInt has finished loading; otherwise it
		// logs a message and shows nothing.
		ShowInterstitial ();
	}
	private void RequestBanner()
	{
	string adUnitId = "YOUR_BANNER_AD_UNIT_ID";

	// Clean up banner before reusing
	if (bannerView != null)
	{
		// Destroying the old view before the field is replaced leaves no banner on screen without
		// a reference to hide or destroy it.
		bannerView.Destroy();
	}

	//バナー作ってる処
	bannerView = new GoogleMobileAds.Api.BannerView(adUnitId, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Bottom);

// バナー登録基本操作
this.bannerView.OnAdLoaded += this.HandleAdLoaded;
	this.bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
	this.bannerView.OnAdOpening += this.HandleAdOpened;
	this.bannerView.OnAdClosed += this.HandleAdClosed;
	this.bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;

bannerView.LoadAd(this.CreateAdRequest());
}
private void RequestRect()
	{
		string adUnitId = "YOUR_RECT_AD_UNIT_ID";
		if (rectView != null)
		{
			rectView.Destroy();
		}
		// This centered medium rectangle shares the banner's handlers, so only the sender argument
		// tells the two apart.
		rectView = new GoogleMobileAds.Api.BannerView(adUnitId, GoogleMobileAds.Api.AdSize.MediumRectangle, GoogleMobileAds.Api.AdPosition.Center);
		this.rectView.OnAdLoaded += this.HandleAdLoaded;
		this.rectView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
		this.rectView.OnAdOpening += this.HandleAdOpened;
		this.rectView.OnAdClosed += this.HandleAdClosed;
		this.rectView.OnAdLeavingApplication += this.HandleAdLeftApplication;
		rectView.LoadAd(this.CreateAdRequest());
	}
private void RequestInterstitial()
	{
	string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		// Creating an interstitial here.インタースティシャルをここで作成。

		if (interstitial != null)
	{
		interstitial.Destroy();
	}

	// The old interstitial is destroyed first, as with the banners, and the new one replaces it.
	interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitId);
// Register for ad events.インタースティシャル登録処理
this.interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
	this.interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
	this.interstitial.OnAdOpening += this.HandleInterstitialOpened;
	this.interstitial.OnAdClosed += this.HandleInterstitialClosed;
	this.interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

// Load an interstitial ad　広告のリクエスト
interstitial.LoadAd(this.CreateAdRequest());
}
private void RequestRewardBasedVideo()
{
	string adUnitId = "ca-app-pub-3940256099942544/5224354917";
	// Uses the singleton fetched in Start, so Start must have run first.
	this.rewardBasedVideo.LoadAd(this.CreateAdRequest(), adUnitId);
}
private void ShowInterstitial()
	{
		// IsLoaded keeps Show from being called before the load event has arrived.
		if (this.interstitial.IsLoaded())
		{
			this.interstitial.Show();
		}
		else
		{
			print("Interstitial is not ready yet");
		}
	}
	private void ShowRewardBasedVideo()
	{
		// The same guard applies to the rewarded video.
		if (this.rewardBasedVideo.IsLoaded())
		{
			this.rewardBasedVideo.Show();
		}
		else
		{
			print("Reward based video ad is not ready yet");
		}
	}
	#endregion
	#region バナーに対するイベントハンドラ

	/// <summary>
	/// These handlers only log through print and change no state, so the game does not react to
	/// loads, failures or closes.
	/// </summary>
	public void HandleAdLoaded(object sender, EventArgs args)
{
	print("HandleAdLoaded event received");
}

	public void HandleAdFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
{
	print("HandleFailedToReceiveAd event received with message: "
	+ args.Message);
}

public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}
	#endregion
	#region Interstitial callback handlers

	/// <summary>
	/// Called when an interstitial ad request succeeded.
	/// </summary>
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received");
	}

	/// <summary>
	/// Called when an interstitial ad request failed.
	/// </summary>
	public void HandleInterstitialFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
	{		
	print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
}

	/// <summary>
	/// Called when the ad is opened.
	/// </summary>
	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}

	/// <summary>
	/// Called when the ad is about to close.
	/// </summary>
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		print("HandleInterstitialClosed event received");
	}

	/// <summary>
	/// Called when the ad click caused the user to leave the application.
	/// </summary>
	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}

	#endregion
	#region RewardBasedVideo callback handlers

public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
{
	print("HandleRewardBasedVideoLoaded event received");
}

public void HandleRewardBasedVideoFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
{
	print("HandleRewardBasedVideoFailedToLoad event received with message: "
	+ args.Message);
}

public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
{
	print("HandleRewardBasedVideoOpened event received");
}

public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
{
	print("HandleRewardBasedVideoStarted event received");
}

public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
{
	print("HandleRewardBasedVideoClosed event received");
}

public void HandleRewardBasedVideoRewarded(object sender, GoogleMobileAds.Api.Reward args)
{
	// The reward type and amount are only logged here.
	string type = args.Type;
	double amount = args.Amount;
	print("HandleRewardBasedVideoRewarded event received for " + amount.ToString() + " " + type);
}

public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
{
	print("HandleRewardBasedVideoLeftApplication event received");
}

#endregion
}
