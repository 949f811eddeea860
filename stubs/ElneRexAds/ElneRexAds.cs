// Stand-in for the ElneRex ad service: shows no ad and logs each request with Debug.Log, where a
// host can read it in Player.Log.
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
        Debug.Log("ElneRexAds: " + request);
    }
}
