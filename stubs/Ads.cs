// Stand-ins for the game's ad networks: AdsManager (the game's gateway to them) and the StartApp SDK.
// No ad is ever shown; each call prints its name.
using System.Runtime.CompilerServices;
using UnityEngine;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    static void Shown([CallerMemberName] string name = null) { Debug.Log("AdsManager." + name + " (stand-in: no ad)"); }

    public void ShowInterstitial() { Shown(); }
    public void ShowHeyzapAdmobUnityApplovin() { Shown(); }
    public void ShowUnityAdmobApplovinStartapp() { Shown(); }
    public void ShowUnityAddAndHeyzapp() { Shown(); }
    public void ShowAppLovinStartapp() { Shown(); }
    public void ShowAppLovin() { Shown(); }
    public void ShowStartappSplash() { Shown(); }
    public void ShownativeaddLargeTopLeft() { Shown(); }
    public void ShownativeaddLargeTopRight() { Shown(); }
    public void ShownativeaddsmallTopLeft() { Shown(); }
    public void DestroyNativeLargeTopLeft() { Shown(); }
    public void DestroyNativeLargeTopRight() { Shown(); }
    public void DestroyNativeSmallTopLeft() { Shown(); }
    public void DestroyNativeSmallTopCentre() { Shown(); }
}

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void loadAd() { Debug.Log("StartAppWrapper.loadAd: no ad loaded (stand-in)"); }

        /// <summary>No ad is shown, so the back key is never taken.</summary>
        public static bool onBackPressed(string gameObjectName) => false;
    }
}
