// Stand-in of the AdBuddiz ad SDK: each call writes one line to the console; it shows no ad.
using System;

public static class AdBuddizBinding
{
    public static void SetAndroidPublisherKey(string publisherKey)
    {
        Console.WriteLine("AdBuddiz: SetAndroidPublisherKey");
    }

    public static void CacheAds()
    {
        Console.WriteLine("AdBuddiz: CacheAds");
    }

    public static void ShowAd()
    {
        Console.WriteLine("AdBuddiz: ShowAd");
    }
}
