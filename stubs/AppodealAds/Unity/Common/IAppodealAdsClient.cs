// Stand-in for the Appodeal ads plug-in (not its code): the calls that its API hands to a platform's client.
namespace AppodealAds.Unity.Common
{
	public interface IAppodealAdsClient
	{
		void initialize(string appKey, int adTypes);
		bool isLoaded(int adTypes);
		void show(int adTypes);
		void hide(int adTypes);
		void onResume(int adTypes);
		void disableLocationPermissionCheck();
		void disableWriteExternalStoragePermissionCheck();
		void setTriggerOnLoadedOnPrecache(int adTypes, bool onLoadedTriggerBoth);
		void setSmartBanners(bool value);
		void setBannerAnimation(bool value);
		void setTabletBanners(bool value);
		void setBannerBackground(bool value);
		void setChildDirectedTreatment(bool value);
		void muteVideosIfCallsMuted(bool value);
	}
}
