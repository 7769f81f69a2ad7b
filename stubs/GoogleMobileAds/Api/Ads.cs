// Stand-in for the ad plug-in: no network and no ads. An ad counts as loaded once LoadAd is called,
// and showing one prints a line.
using System;

namespace GoogleMobileAds.Api
{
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

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize ();
	}

	public class InterstitialAd
	{
		string unitId;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			unitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		// A shown interstitial is used up.
		public void Show ()
		{
			if (loaded)
				Console.WriteLine ("Interstitial shows: " + unitId);
			loaded = false;
		}
	}

	// Prints only when the banner appears, goes or is destroyed.
	public class BannerView
	{
		public bool isShowing;
		bool destroyed;
		AdPosition position;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			this.position = position;
		}

		public void LoadAd (AdRequest request)
		{
		}

		public void Show ()
		{
			if (!isShowing && !destroyed)
				Console.WriteLine ("Banner shows at " + position);
			isShowing = !destroyed;
		}

		public void Hide ()
		{
			if (isShowing)
				Console.WriteLine ("Banner hidden");
			isShowing = false;
		}

		public void Destroy ()
		{
			Console.WriteLine ("Banner destroyed");
			isShowing = false;
			destroyed = true;
		}
	}
}
