// Stand-in for the ad service that the game asks for ads: it prints "ad: TYPE placement" and shows
// nothing. onExit ends the program, as the service's exit does after its exit ad.
using System;
using UnityEngine;

public enum MyAdsTypes { FullScreenAd, BannerAd }

public class MyAdsManager
{
    public static readonly MyAdsManager Instance = new MyAdsManager();

    public void ShowAd(MyAdsTypes type, string placement)
    {
        Console.WriteLine("ad: " + type + " " + placement);
    }

    public void onExit()
    {
        Application.Quit();
    }
}
