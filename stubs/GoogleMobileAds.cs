// Stand-in for Google Mobile Ads (GoogleMobileAds.Api): no ad service here. LoadAd loads at once and raises
// OnAdLoaded; a banner shows once loaded unless hidden; showing and hiding print the ad unit.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Bottom,
		Center
	}

	public enum Gender
	{
		Unknown,
		Male,
		Female
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
		public static readonly AdSize MediumRectangle = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice(string deviceId)
			{
				return this;
			}

			public Builder AddKeyword(string keyword)
			{
				return this;
			}

			public Builder SetGender(Gender gender)
			{
				return this;
			}

			public Builder SetBirthday(DateTime birthday)
			{
				return this;
			}

			public Builder TagForChildDirectedTreatment(bool tagged)
			{
				return this;
			}

			public Builder AddExtra(string key, string value)
			{
				return this;
			}

			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public static class MobileAds
	{
		public static void Initialize(string appId)
		{
		}
	}

	public class Ad
	{
		protected readonly string unit;
		protected bool loaded;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		protected Ad(string adUnitId)
		{
			unit = adUnitId;
		}

		/// <summary>
		/// OnAdLoaded fires at once inside LoadAd here, while the real SDK requests an ad over the
		/// network and raises the event later. The real SDK can also raise OnAdFailedToLoad, which
		/// this stub never raises.
		/// </summary>
		protected void Load()
		{
			loaded = true;
			if (OnAdLoaded != null)
				OnAdLoaded(this, EventArgs.Empty);
		}

		public virtual void Show()
		{
			Console.WriteLine("[ad] " + unit + " shown");
		}

		public void Destroy()
		{
			loaded = false;
		}
	}

	public class BannerView : Ad
	{
		bool hidden;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base(adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			Load();
			if (!hidden)
				base.Show();
		}

		public override void Show()
		{
			hidden = false;
			if (loaded)
				base.Show();
		}

		public void Hide()
		{
			hidden = true;
			Console.WriteLine("[ad] " + unit + " hidden");
		}
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId) : base(adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			Load();
		}

		public bool IsLoaded()
		{
			return loaded;
		}
	}

	public class RewardBasedVideoAd : Ad
	{
		public static readonly RewardBasedVideoAd Instance = new RewardBasedVideoAd();

		public event EventHandler<EventArgs> OnAdStarted;
		public event EventHandler<Reward> OnAdRewarded;

		RewardBasedVideoAd() : base(null)
		{
		}

		/// <summary>
		/// The adUnitId is ignored here, so this ad's unit stays null.
		/// </summary>
		public void LoadAd(AdRequest request, string adUnitId)
		{
			Load();
		}

		public bool IsLoaded()
		{
			return loaded;
		}
	}
}
