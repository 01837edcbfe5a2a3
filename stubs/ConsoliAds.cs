/*
 * Stand-in for the ConsoliAds ad SDK, which is not rebuilt here: it only prints that an
 * interstitial ad was requested, with its placement, and returns.
 */
using System;

public class ConsoliAds
{
    public static ConsoliAds Instance { get; } = new ConsoliAds();

    public void ShowInterstitial(int placementIndex)
    {
        Console.WriteLine("[ad] interstitial requested, placement " + placementIndex);
    }
}
