// Stand-in for the ad network's Android client (not its code): it keeps the settings and the ad types
// that it was initialized with, answers loaded for those types and prints each ad that it shows or hides.
using System;
using System.Collections.Generic;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Android
{
	public class AndroidAppodealClient : IAppodealAdsClient
	{
		readonly Dictionary<string, bool> settings = new Dictionary<string, bool>();
		int initializedTypes;

		/// <summary>
		/// The app key is ignored here; the real client hands it to the Android SDK to start ads.
		/// </summary>
		public void initialize(string appKey, int adTypes) { initializedTypes = adTypes; }
		/// <summary>
		/// True once the types are initialized, with no ad fetched; the real client checks for a
		/// cached ad.
		/// </summary>
		public bool isLoaded(int adTypes) { return adTypes != 0 && (initializedTypes & adTypes) == adTypes; }
		public void show(int adTypes) { Console.WriteLine("ad show " + Name(adTypes)); }
		public void hide(int adTypes) { Console.WriteLine("ad hide " + Name(adTypes)); }
		public void onResume(int adTypes) { }
		public void disableLocationPermissionCheck() { settings["locationPermissionCheck"] = false; }
		public void disableWriteExternalStoragePermissionCheck() { settings["writeExternalStoragePermissionCheck"] = false; }
		public void setTriggerOnLoadedOnPrecache(int adTypes, bool onLoadedTriggerBoth) { settings["triggerOnLoadedOnPrecache" + adTypes] = onLoadedTriggerBoth; }
		public void setSmartBanners(bool value) { settings["smartBanners"] = value; }
		public void setBannerAnimation(bool value) { settings["bannerAnimation"] = value; }
		public void setTabletBanners(bool value) { settings["tabletBanners"] = value; }
		public void setBannerBackground(bool value) { settings["bannerBackground"] = value; }
		public void setChildDirectedTreatment(bool value) { settings["childDirectedTreatment"] = value; }
		public void muteVideosIfCallsMuted(bool value) { settings["muteVideosIfCallsMuted"] = value; }

		static string Name(int adTypes)
		{
			switch (adTypes)
			{
				case Appodeal.INTERSTITIAL: return "interstitial";
				case Appodeal.BANNER_TOP: return "banner top";
				case Appodeal.BANNER: return "banner";
				default: return "types " + adTypes;
			}
		}
	}
}
