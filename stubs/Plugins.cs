// Stand-ins for the plug-ins (AI car, analytics, ads) and Unity's UI text.
using UnityEngine;

public class SAICSmartAICar : MonoBehaviour { }

public class GoogleAnalyticsV3 : MonoBehaviour
{
    public static GoogleAnalyticsV3 instance;
    public void LogScreen(string title) => Debug.Log("Analytics: " + title);
}

public class AdmobAd
{
    public static AdmobAd Instance() => new();
    public void ShowInterstitialAd() => Debug.Log("Interstitial shown");
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }
}
