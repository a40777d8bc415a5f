using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows an interstitial ad; the pause and death menus call it.
/// </summary>
public class AdsScript : MonoBehaviour
{
    public static void showInterstitialAd()
    {
        Advertisement.Show();
    }
}
