// Stand-ins for the ad plug-ins: admob (interstitials) and AdClient (reward videos). No ad is
// ever shown: an interstitial never opens, and a reward video request ends "Failed". Only a test
// sets StateOnADC to "Success".
using UnityEngine;

public class admob : MonoBehaviour
{
    /// <summary>True while an interstitial is on screen; none ever is.</summary>
    public bool flgOnAd;
    public void CreateAndLoadInterstitial() { }
    public void endFade() { flgOnAd = false; }
}

public class AdClient : MonoBehaviour
{
    /// <summary>"Wait" until a video request ends, then "Success" or "Failed".</summary>
    public static string StateOnADC = "Wait";
    public void showRewardVideo() { StateOnADC = "Failed"; }
}
