// Stand-in for the ConsoliAds ad mediation SDK (an ad service, not rebuilt): it shows no ad and
// prints one line per call.
using System;

public class ConsoliAds
{
    public static readonly ConsoliAds Instance = new ConsoliAds();

    public void ShowBanner(int sceneIndex) => Console.WriteLine($"[ad] ShowBanner({sceneIndex}): no ad shown");

    public void ShowInterstitial(int sceneIndex) => Console.WriteLine($"[ad] ShowInterstitial({sceneIndex}): no ad shown");
}
