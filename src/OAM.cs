/*
 * Keeps its ad object alive across scene loads, configures and initializes Appodeal for
 * interstitial and top-banner ads at start, and resumes those ads whenever the app regains focus.
 * Its static methods let other scripts show an interstitial or the top banner, but only once it
 * has loaded, and hide banners.
 */
using UnityEngine;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;

public class OAM : MonoBehaviour 
{

    void Awake()
    {
        DontDestroyOnLoad (gameObject);
    }

    void Start ()
    {
        Appodeal.disableLocationPermissionCheck();
        Appodeal.disableWriteExternalStoragePermissionCheck();
        Appodeal.setTriggerOnLoadedOnPrecache(Appodeal.INTERSTITIAL, false);
        Appodeal.setSmartBanners(true);
        Appodeal.setBannerAnimation(true);
        Appodeal.setTabletBanners(false);

        Appodeal.setBannerBackground(false);
        Appodeal.setChildDirectedTreatment(false);
        Appodeal.muteVideosIfCallsMuted(true);

        // The two ad types are combined into one bit mask, and onResume gets the same mask.
        Appodeal.initialize("YOUR_APPODEAL_APP_KEY", Appodeal.INTERSTITIAL | Appodeal.BANNER_TOP);
    }

    void OnApplicationFocus(bool hasFocus)
    {
        if (hasFocus)
        {
		  AppodealAds.Unity.Api.Appodeal.onResume(Appodeal.INTERSTITIAL  | Appodeal.BANNER_TOP );
        }
    }

    public static void ViewInterstitial() {
	     if ( AppodealAds.Unity.Api.Appodeal.isLoaded( AppodealAds.Unity.Api.Appodeal.INTERSTITIAL     )  ) {
			  AppodealAds.Unity.Api.Appodeal.show( AppodealAds.Unity.Api.Appodeal.INTERSTITIAL     );
			
         }
	}

	public static void ViewBanner() {
		   // If the banner hasn't loaded, nothing is shown or queued, so callers must try again
		   // later.
		   if (  AppodealAds.Unity.Api.Appodeal.isLoaded( Appodeal.BANNER_TOP ) )  AppodealAds.Unity.Api.Appodeal.show(Appodeal.BANNER_TOP);
	}

	public static void HideBanner() { 

	   AppodealAds.Unity.Api.Appodeal.hide( Appodeal.BANNER );
	}

	public static void  RequestInterstitial() { 
	}

	

}
