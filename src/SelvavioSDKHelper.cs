// The SelvavioSDK class at the end of this file stands in for the sign-in and pay SDK (service not rebuilt).
using System;
using UnityEngine;

/// <summary>
/// 大鱼SDK帮助类: the game's access to the sign-in and pay SDK. Login hands the account back through
/// OnLoginFinish (null when the sign-in failed), DoPay its result through OnPayFinish.
/// </summary>
public class SelvavioSDKHelper : ISelvavioSDK
{
    /// <summary>
    /// 登录用户信息
    /// </summary>
    public class UserInfoData
    {
        public string AccountID;
        public string UID;
        public string Token;
        public string DeviceID;
    }

    static SelvavioSDKHelper _instance;

    public static SelvavioSDKHelper Instance
    {
        get
        {
            if (null == _instance)
            {
                _instance = new SelvavioSDKHelper();
            }
            return _instance;
        }
    }

    SelvavioSDKHelper()
    {
    }

    bool _isSDKInited = false;
    UserInfoData _userInfo = null;

    /// <summary>
    /// 登录回调, called on the main thread
    /// </summary>
    public Action<UserInfoData> OnLoginFinish;

    /// <summary>
    /// 支付回调: true when the purchase completed, called on the main thread
    /// </summary>
    public Action<bool> OnPayFinish;

    public UserInfoData UserInfo
    {
        get { return _userInfo; }
    }

    public void Init()
    {
        InitSDK();
    }

    public void InitSDK()
    {
        if (_isSDKInited)
        {
            return;
        }
        _isSDKInited = SelvavioSDK.Init();
    }

    public void Login()
    {
        InitSDK();
        SelvavioSDK.Login((accountId, uid, token, deviceId) =>
        {
            Loom.QueueOnMainThread(() =>
            {
                _userInfo = null;
                if (!string.IsNullOrEmpty(accountId))
                {
                    _userInfo = new UserInfoData { AccountID = accountId, UID = uid, Token = token, DeviceID = deviceId };
                }
                if (null != OnLoginFinish)
                {
                    OnLoginFinish(_userInfo);
                }
            });
        });
    }

    public void Logout()
    {
        SelvavioSDK.Logout();
        _userInfo = null;
    }

    public void Exit()
    {
        Application.Quit();
    }

    public void DoPay(int itemPrice, string itemInfo, string itemDes, string itemName)
    {
        SelvavioSDK.Pay(itemPrice, itemInfo, itemDes, itemName, (paid) =>
        {
            Loom.QueueOnMainThread(() =>
            {
                if (null != OnPayFinish)
                {
                    OnPayFinish(paid);
                }
            });
        });
    }
}

// Stand-in for the sign-in and pay SDK (service not rebuilt): sign-in gives the account of this
// device, an id kept in PlayerPrefs (so clients with different persistent folders get different
// accounts), with that account id as its session token; a payment never completes (always
// answers unpaid).
static class SelvavioSDK
{
    const string kDeviceIdPrefKey = "selvavio_device_id";

    public static bool Init()
    {
        return true;
    }

    public static void Login(Action<string, string, string, string> onLogin)
    {
        string deviceId = PlayerPrefs.GetString(kDeviceIdPrefKey, string.Empty);
        if (string.IsNullOrEmpty(deviceId))
        {
            deviceId = Guid.NewGuid().ToString("N");
            PlayerPrefs.SetString(kDeviceIdPrefKey, deviceId);
            PlayerPrefs.Save();
        }
        string accountId = "dev_" + deviceId;
        onLogin(accountId, deviceId, accountId, deviceId);
    }

    public static void Logout()
    {
    }

    public static void Pay(int itemPrice, string itemInfo, string itemDes, string itemName, Action<bool> onPay)
    {
        Debug.Log(string.Format("pay SDK stand-in: {0} ({1}) not paid", itemName, itemPrice));
        onPay(false);
    }
}
