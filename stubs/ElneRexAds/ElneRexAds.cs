// Stand-in for the ElneRex ad service: shows no ad, logs each request with Debug.Log and records
// it in Requests so a host can read it.
using System.Collections.Generic;
using UnityEngine;

public class ElneRexAds
{
    public enum BannerPosition
    {
        TopLeft,
        TopRight,
        TopSmart,
        TopCcenter,
        BottomCenter
    }

    public static readonly List<string> Requests = new List<string>();

    public static void ShowBanner(BannerPosition position)
    {
        Record("ShowBanner " + position);
    }

    public static void Hide_Banner()
    {
        Record("Hide_Banner");
    }

    public static void Show_Interstatial()
    {
        Record("Show_Interstatial");
    }

    public static void Show_Unity_video_Ad()
    {
        Record("Show_Unity_video_Ad");
    }

    static void Record(string request)
    {
        Requests.Add(request);
        Debug.Log("ElneRexAds: " + request);
    }
}
