// Stand-in for the Appodeal ads plug-in's API (not its code): each call goes to the client that AppodealAdsClientFactory returns.
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Api
{
	public class Appodeal
	{
		public const int INTERSTITIAL = 1;
		public const int BANNER = 2;
		public const int BANNER_TOP = 4;

		static IAppodealAdsClient client;

		static IAppodealAdsClient getInstance()
		{
			if (client == null) client = AppodealAdsClientFactory.GetAppodealAdsClient();
			return client;
		}

		public static void initialize(string appKey, int adTypes) { getInstance().initialize(appKey, adTypes); }
		public static bool isLoaded(int adTypes) { return getInstance().isLoaded(adTypes); }
		public static void show(int adTypes) { getInstance().show(adTypes); }
		public static void hide(int adTypes) { getInstance().hide(adTypes); }
		public static void onResume(int adTypes) { getInstance().onResume(adTypes); }
		public static void disableLocationPermissionCheck() { getInstance().disableLocationPermissionCheck(); }
		public static void disableWriteExternalStoragePermissionCheck() { getInstance().disableWriteExternalStoragePermissionCheck(); }
		public static void setTriggerOnLoadedOnPrecache(int adTypes, bool onLoadedTriggerBoth) { getInstance().setTriggerOnLoadedOnPrecache(adTypes, onLoadedTriggerBoth); }
		public static void setSmartBanners(bool value) { getInstance().setSmartBanners(value); }
		public static void setBannerAnimation(bool value) { getInstance().setBannerAnimation(value); }
		public static void setTabletBanners(bool value) { getInstance().setTabletBanners(value); }
		public static void setBannerBackground(bool value) { getInstance().setBannerBackground(value); }
		public static void setChildDirectedTreatment(bool value) { getInstance().setChildDirectedTreatment(value); }
		public static void muteVideosIfCallsMuted(bool value) { getInstance().muteVideosIfCallsMuted(value); }
	}
}
