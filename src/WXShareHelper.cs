// Stand-in for the WeChat share service (not rebuilt): WXShareService below only receives what the
// game shares (text, or an image by its file path), records the last share and logs it.
using UnityEngine;

/// <summary>
/// 微信分享帮助类: the game's access to WeChat sharing.
/// </summary>
public class WXShareHelper : IWXShareSDK
{
    static WXShareHelper _instance;

    public static WXShareHelper Instance
    {
        get
        {
            if (null == _instance)
            {
                _instance = new WXShareHelper();
            }
            return _instance;
        }
    }

    WXShareHelper()
    {
    }

    public void IosLancherGetWXParam()
    {
    }

    public void RegisterIDToWX(string ID)
    {
        WXShareService.Register(ID);
    }

    public void ShareMessageToSession(string msg)
    {
        WXShareService.Share(WXShareService.kSession, null, null, msg, null);
    }

    public void ShareMessageToTimeLine(string msg)
    {
        WXShareService.Share(WXShareService.kTimeline, null, null, msg, null);
    }

    public void ShareImageToSession(string tittle, string desc, string imagePath)
    {
        WXShareService.Share(WXShareService.kSession, tittle, desc, null, imagePath);
    }

    public void ShareImageToTimeline(string tittle, string desc, string imagePath)
    {
        WXShareService.Share(WXShareService.kTimeline, tittle, desc, null, imagePath);
    }

    public void InviteWXFriendFromSession(string tittle, string desc, string info)
    {
        WXShareService.Share(WXShareService.kSession, tittle, desc, info, null);
    }
}

// Stand-in for the WeChat share service (not rebuilt): counts the shares, keeps the last image path
// and logs each share.
public static class WXShareService
{
    public const string kSession = "session";
    public const string kTimeline = "timeline";

    public static string LastImagePath { get; private set; }
    public static int ShareCount { get; private set; }

    public static void Register(string appId)
    {
        Debug.Log("WeChat share stand-in: registered " + appId);
    }

    public static void Share(string scene, string title, string desc, string text, string imagePath)
    {
        LastImagePath = imagePath;
        ShareCount++;
        Debug.Log(string.Format("WeChat share stand-in: {0} title={1} desc={2} text={3} image={4}", scene, title, desc, text, imagePath));
    }
}
