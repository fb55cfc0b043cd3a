/// <summary>
/// Loads interstitials on both networks and shows Ultimate Mobile's first.
/// </summary>
public class MnAdvertisement : Singleton<MnAdvertisement>
{
    public void LoadInterstitialAd()
    {
        Singleton<MnUltimate>.ins.LoadInterstitialAd();
        Singleton<MnFbAudience>.ins.LoadInterstitialAd();
    }

    public void ShowInterstitialAd()
    {
        if (Singleton<MnUltimate>.ins.readyInterstitial) {
            Singleton<MnUltimate>.ins.ShowInterstitialAd();
        } else {
            Singleton<MnFbAudience>.ins.ShowInterstitialAd();
        }
    }
}
