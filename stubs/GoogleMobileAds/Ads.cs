// Stand-in for the Google Mobile Ads plug-in: the ad network can't be had here. A blank ad always
// loads; a banner prints when it is shown or hidden, an interstitial prints when shown and is closed
// at once.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top,
		Bottom
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	/// <summary>
	/// What banners and interstitials share: their events, their loading and their release.
	/// </summary>
	public abstract class Ad
	{
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		protected bool loaded;

		public void LoadAd (AdRequest request)
		{
			loaded = true;
			AdLoaded?.Invoke (this, EventArgs.Empty);
		}

		public void Destroy ()
		{
			loaded = false;
		}

		protected void OpenAndClose ()
		{
			AdOpened?.Invoke (this, EventArgs.Empty);
			AdClosing?.Invoke (this, EventArgs.Empty);
			AdClosed?.Invoke (this, EventArgs.Empty);
		}
	}

	public class BannerView : Ad
	{
		readonly AdPosition position;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			this.position = position;
		}

		public void Show ()
		{
			if (loaded) {
				Debug.Log ("Banner ad shown at the " + position);
			}
		}

		public void Hide ()
		{
			if (loaded) {
				Debug.Log ("Banner ad hidden");
			}
		}
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd (string adUnitId)
		{
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			if (loaded) {
				Debug.Log ("Interstitial ad shown");
				loaded = false;
				OpenAndClose ();
			}
		}
	}
}
