/*
 * Holds client environment settings as static fields with built-in defaults, which a config JSON
 * can overwrite at startup. The three Init overloads all end in Init(string). One takes JSON text
 * directly. One reads a text asset that ResourceManager has already loaded. One loads the
 * gameconfig asset bundle in a coroutine on Loom and then runs a callback. Only the channel name,
 * server host and port, and the two remote resource URLs are replaced, so code that reads them
 * before Init finishes sees the defaults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;


public static class Const
{
    #region Envitorment Const
    public const string kAppPrefix = "killka";
    public const string kGameVersion = "0.0.1";
    public const string kAssetBundleVersion = "0.0.1";
    public const string kResInformationFileName = "information";
    public const string kResVersionFileName = "version";
    public const string kLanguageFileDir = "Game/Config/Language/";
    public const string kLanguageFileName = "language";

    const string kGameConfigFileName = "gameconfig.bytes";
    public static string kChannelName = "internal";
    public static string kServerHost = "127.0.0.1";
    public static int kServerPort = 29999;
    public static string kRC4SendKey = "RC4_SEND_KEY_PLACEHOLDER";
    public static string kRC4ReceiveKey = "RC4_RECEIVE_KEY_PLACEHOLDER";
    public static string kRemoteResUrl = string.Empty;
    public static string kRemoteResInfoFileUrl = string.Empty;
    public static string kAgentBalancerServerUrl = "http://login.game.example:20002";
    /// <summary>
    /// Built on every read, so it picks up kChannelName after Init replaces it.
    /// </summary>
    public static string UpdateServerAddressReqUrl
    {
        get
        {
            return string.Format("{0}/fetch_balancer_host_address?version={1}&channel={2}&platform={3}", kAgentBalancerServerUrl, Const.kAssetBundleVersion, kChannelName, Util.GetPlatformString());
        }
    }

    #endregion

    #region Access Const Value In config Json

    /// <summary>
    /// Keeps the last JSON object parsed by Init(string); it is assigned only after every field
    /// read has succeeded.
    /// </summary>
    static JsonData _configJson { get; set; }

    public static void Init(string configStr)
    {
        // Null or empty text leaves every field and _configJson as they were.
        if (string.IsNullOrEmpty(configStr))
            return;

        // LitJson throws on malformed text; Init(Action) catches and logs it, while the other
        // overloads let it propagate.
        JsonData configJson = JsonMapper.ToObject(configStr);
        // Each read passes the field's current value as the default argument, so the starting
        // values serve as fallbacks.
        kChannelName = Util.GetJsonData(configJson, "ChannelName", kChannelName);
        kServerHost = Util.GetJsonData(configJson, "ServerHost", kServerHost);
        kServerPort = Util.GetJsonData(configJson, "ServerPort", kServerPort);
        kRemoteResUrl = Util.GetJsonData(configJson, "RemoteResUrl", kRemoteResUrl);
        kRemoteResInfoFileUrl = Util.GetJsonData(configJson, "RemoteResInfoFileUrl", kRemoteResInfoFileUrl);
        _configJson = configJson;
    }

    public static void Init()
    {
        // Synchronous path: the "gameconfig" bundle must already be loaded through
        // ResourceManager, or this logs an error and keeps the defaults.
        UnityEngine.Object assetObj = ResourceManager.Instance.GetLoadedAsset("gameconfig", kGameConfigFileName);
        if (null == assetObj)
        {
            DYLogger.LogError("get game config err! asset not found");
            return;
        }

        TextAsset textAsset = assetObj as TextAsset;
        Init(textAsset.text);
    }

    public static void Init(System.Action initCallback)
    {
        // initCallback sits outside the try, so it runs whether the config was parsed, missing or
        // failed, and startup continues either way.
        Loom.Instance.StartCoroutine(LoadConfigBundle(delegate(UnityEngine.Object configObj)
        {
            try
            {
                if (null == configObj)
                {
                    DYLogger.LogError("get game config err!, asset not found");
                }
                else
                {
                    TextAsset textAsset = configObj as TextAsset;
                    Init(textAsset.text);
                }
            }
            catch (Exception ex)
            {
                DYLogger.LogException(ex);
            }

            if (null != initCallback)
                initCallback();
        }));
    }

    static IEnumerator LoadConfigBundle(Action<UnityEngine.Object> loadCallback)
    {
        string configFilePath = Util.GetAssetBundleFilePath("gameconfig");
        WWW configwww = new WWW(configFilePath);

        // Polls once per frame until the download completes.
        while (!configwww.isDone)
            yield return null;

        UnityEngine.Object configObj = null;
        // On a download error configObj stays null, so Init(Action) logs "asset not found" and
        // keeps the defaults.
        if (!string.IsNullOrEmpty(configwww.error))
        {
            DYLogger.LogError(configwww.error);
        }
        else
        {
            AssetBundle configAb = AssetBundle.LoadFromMemory(configwww.bytes);
            configObj = configAb.LoadAsset(kGameConfigFileName);
            // Unload(false) releases the bundle but keeps the already loaded TextAsset, so its
            // text stays readable in the callback.
            configAb.Unload(false);
            configwww.Dispose();
            configwww = null;
        }

        if (null != loadCallback)
            loadCallback(configObj);
    }
    #endregion
}
