// Stand-in for the ConsoliAds ad SDK: no ad network is reached and no ad is shown; each call is printed.
// The SDK's class ConsoliAds is in the global namespace (gameplay.cs calls it with no using).
using System;

namespace ConsoliDLL
{
    // The SDK's namespace, which guimenu.cs names in a using; the game uses none of its types.
    internal class Sdk { }
}

public class ConsoliAds
{
    public static readonly ConsoliAds Instance = new ConsoliAds();

    public void initialize(bool userConsent) { Console.WriteLine("ads: initialize"); }
    public void ShowInterstitial(int sceneIndex) { Console.WriteLine("ads: interstitial " + sceneIndex); }
}
