using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using LitJson;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Static helpers shared by the whole client: file paths, config json, player prefs, widget and
/// effect creation, time and size formatting, and the download helpers UpdateManager uses.
/// </summary>
public static class Util
{
    /// <summary>
    /// Folder under persistentDataPath that holds downloaded resources (bundles after unpacking).
    /// </summary>
    public const string kDownloadFolderName = "Download";

    const string kRandomNameBundle = "config/randomname";
    const string kRandomNameAsset = "randomname";

    private static readonly ConditionalWeakTable<Graphic, StrongBox<Color>> _greyOriginColors = new ConditionalWeakTable<Graphic, StrongBox<Color>>();

    #region Path
    public static string GetPlatformString()
    {
        return "Android";
    }

    public static string GetStreamingAssetsFilePath(string fileName)
    {
        return string.Format("{0}/{1}", Application.streamingAssetsPath, fileName);
    }

    /// <summary>
    /// persistentDataPath/Download/relativePath; the download folder is created when missing.
    /// An empty relativePath gives the folder itself.
    /// </summary>
    public static string GetDownloadedFilePath(string relativePath)
    {
        string root = string.Format("{0}/{1}", Application.persistentDataPath, kDownloadFolderName);
        if (!Directory.Exists(root))
        {
            Directory.CreateDirectory(root);
        }
        return string.IsNullOrEmpty(relativePath) ? root : string.Format("{0}/{1}", root, relativePath);
    }

    /// <summary>
    /// The downloaded copy of a bundle wins over the one shipped in streaming assets.
    /// </summary>
    public static string GetAssetBundleFilePath(string bundleName)
    {
        string downloaded = GetDownloadedFilePath(bundleName);
        if (File.Exists(downloaded) || Directory.Exists(downloaded))
        {
            return downloaded;
        }
        return GetStreamingAssetsFilePath(bundleName);
    }

    /// <summary>
    /// isDirectory false means path names a file, whose folder is created.
    /// </summary>
    public static void CreateDir(string path, bool isDirectory)
    {
        string dir = isDirectory ? path : Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
        {
            Directory.CreateDirectory(dir);
        }
    }
    #endregion

    #region Json
    /// <summary>
    /// Reads data[key] converted to T; a missing key, a json null or a failed conversion gives
    /// defaultValue.
    /// </summary>
    public static T GetJsonData<T>(JsonData data, string key, T defaultValue)
    {
        if (null == data || !data.IsObject || !data.ContainsKey(key) || null == data[key])
        {
            return defaultValue;
        }
        try
        {
            return (T)Convert.ChangeType(GetJsonValue(data[key]), typeof(T), CultureInfo.InvariantCulture);
        }
        catch (Exception e)
        {
            DYLogger.LogWarningFormat("GetJsonData fail, key={0}, type={1}: {2}", key, typeof(T).Name, e.Message);
            return defaultValue;
        }
    }

    private static object GetJsonValue(JsonData node)
    {
        if (node.IsString) return (string)node;
        if (node.IsInt) return (int)node;
        if (node.IsLong) return (long)node;
        if (node.IsDouble) return (double)node;
        if (node.IsBoolean) return (bool)node;
        return node.ToJson();
    }
    #endregion

    #region PlayerPrefs
    /// <summary>
    /// With bindPlayer the key is kept per logged-in player.
    /// </summary>
    private static string GetPrefKey(string key, bool bindPlayer)
    {
        return bindPlayer ? string.Format("{0}_{1}", InfoManager.Instance.OriginPlayerID, key) : key;
    }

    public static void SetInt(string key, int value, bool bindPlayer = false)
    {
        PlayerPrefs.SetInt(GetPrefKey(key, bindPlayer), value);
        PlayerPrefs.Save();
    }

    public static int GetInt(string key, int defaultValue, bool bindPlayer = false)
    {
        return PlayerPrefs.GetInt(GetPrefKey(key, bindPlayer), defaultValue);
    }

    public static void SetString(string key, string value, bool bindPlayer = false)
    {
        PlayerPrefs.SetString(GetPrefKey(key, bindPlayer), value);
        PlayerPrefs.Save();
    }

    public static string GetString(string key, string defaultValue, bool bindPlayer = false)
    {
        return PlayerPrefs.GetString(GetPrefKey(key, bindPlayer), defaultValue);
    }
    #endregion

    #region GameObject
    public static void ClearChild(Transform parent)
    {
        if (null == parent)
        {
            return;
        }
        for (int i = parent.childCount - 1; i >= 0; i--)
        {
            UnityEngine.Object.Destroy(parent.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Clones prefab under parent (keeping its local transform) and activates the clone, as an
    /// instance of a saved prefab starts active.
    /// </summary>
    public static GameObject Instantiate(GameObject prefab, Transform parent)
    {
        GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        go.transform.SetParent(parent, false);
        go.SetActive(true);
        return go;
    }

    public static T Instantiate<T>(GameObject prefab, Transform parent) where T : Component
    {
        return Instantiate(prefab, parent).GetComponent<T>();
    }

    public static T GetComponent<T>(GameObject go, bool addIfMissing) where T : Component
    {
        T component = go.GetComponent<T>();
        if (null == component && addIfMissing)
        {
            component = go.AddComponent<T>();
        }
        return component;
    }

    public static void SetGameObjectLayer(GameObject go, int layer, bool includeChildren)
    {
        go.layer = layer;
        if (!includeChildren)
        {
            return;
        }
        for (int i = 0; i < go.transform.childCount; i++)
        {
            SetGameObjectLayer(go.transform.GetChild(i).gameObject, layer, true);
        }
    }
    #endregion

    #region Effect
    public static EffectElement CreateEffect(GameObject prefab, Transform parent)
    {
        return CreateEffect<EffectElement>(prefab, parent);
    }

    public static T CreateEffect<T>(GameObject prefab, Transform parent) where T : EffectElement
    {
        return GetComponent<T>(Instantiate(prefab, parent), true);
    }

    public static EffectElement ShowEffect(Transform target, UnityAction<EffectElement> onFinish, GameObject prefab, Transform container)
    {
        return ShowUIEffect(target, onFinish, null, prefab, container);
    }

    /// <summary>
    /// Plays a new effect from prefab under container at target, or, without a prefab, the effect
    /// on target itself. onFinish then onRealFinish run once when it finishes.
    /// </summary>
    public static EffectElement ShowUIEffect(Transform target, UnityAction<EffectElement> onFinish, UnityAction<EffectElement> onRealFinish = null, GameObject prefab = null, Transform container = null)
    {
        EffectElement effect = null != prefab ? CreateEffect(prefab, container) : GetComponent<EffectElement>(target.gameObject, true);
        effect.AutoActive = true;
        effect.AutoUnActive = true;
        UnityAction<EffectElement> finishOnce = null;
        finishOnce = (EffectElement element) =>
        {
            element.FinishEffectEvent.RemoveListener(finishOnce);
            if (null != onFinish) onFinish(element);
            if (null != onRealFinish) onRealFinish(element);
        };
        effect.FinishEffectEvent.AddListener(finishOnce);
        effect.Init();
        effect.ShowEffect(null != prefab ? target : null);
        return effect;
    }
    #endregion

    #region Widget
    /// <summary>
    /// Greys the widget's graphics (with its children when includeChildren; texts only when
    /// includeText) and restores their colours when grey is false.
    /// </summary>
    public static void SetUIWidgetGrey(GameObject go, bool grey, bool includeChildren = false, bool includeText = true)
    {
        Graphic[] graphics = includeChildren ? go.GetComponentsInChildren<Graphic>(true) : new Graphic[] { go.GetComponent<Graphic>() };
        foreach (Graphic graphic in graphics)
        {
            if (null == graphic || (!includeText && graphic is Text))
            {
                continue;
            }
            StrongBox<Color> origin;
            bool isGrey = _greyOriginColors.TryGetValue(graphic, out origin);
            if (grey && !isGrey)
            {
                Color c = graphic.color;
                _greyOriginColors.Add(graphic, new StrongBox<Color>(c));
                float gray = c.r * 0.299f + c.g * 0.587f + c.b * 0.114f;
                graphic.color = new Color(gray, gray, gray, c.a);
            }
            else if (!grey && isGrey)
            {
                graphic.color = origin.Value;
                _greyOriginColors.Remove(graphic);
            }
        }
    }

    public static void SetWidgetAlpha(GameObject go, float alpha)
    {
        GetComponent<CanvasGroup>(go, true).alpha = alpha;
    }

    /// <summary>
    /// Gives the widget its own canvas sorting so it draws at order within the sorting layer.
    /// </summary>
    public static void SetWidgetRenderOrder(GameObject go, int order, string sortingLayer)
    {
        Canvas canvas = GetComponent<Canvas>(go, true);
        canvas.overrideSorting = true;
        canvas.sortingLayerName = sortingLayer;
        canvas.sortingOrder = order;
    }

    public static Vector3 GetPointerPos()
    {
        return Input.mousePosition;
    }

    /// <summary>
    /// A world point in rectTrans's local space.
    /// </summary>
    public static Vector3 GetRelativeRectTransPoint(RectTransform rectTrans, Vector3 worldPoint)
    {
        return rectTrans.InverseTransformPoint(worldPoint);
    }

    /// <summary>
    /// The centre of target in rectTrans's local space.
    /// </summary>
    public static Vector3 GetRelativeRectTransPoint(RectTransform rectTrans, RectTransform target)
    {
        Vector3[] corners = new Vector3[4];
        target.GetWorldCorners(corners);
        return GetRelativeRectTransPoint(rectTrans, (corners[0] + corners[2]) / 2);
    }

    public static Rect GetWorldSpaceRect(RectTransform rectTrans)
    {
        Vector3[] corners = new Vector3[4];
        rectTrans.GetWorldCorners(corners);
        return new Rect(corners[0].x, corners[0].y, corners[2].x - corners[0].x, corners[2].y - corners[0].y);
    }

    /// <summary>
    /// The camera that draws trans: its root canvas's camera, else the main camera.
    /// </summary>
    public static Camera TryGetCam(Transform trans)
    {
        Canvas canvas = trans.GetComponentInParent<Canvas>();
        if (null != canvas && null != canvas.rootCanvas.worldCamera)
        {
            return canvas.rootCanvas.worldCamera;
        }
        return Camera.main;
    }

    public static float GetAnimLength(Animator anim)
    {
        return null == anim ? 0f : anim.GetCurrentAnimatorStateInfo(0).length;
    }

    public static void ShakeCam(Canvas canvas, float duration, Vector3 strength, int vibrato, float randomness, Vector3 rotationStrength)
    {
        if (null != canvas)
        {
            ShakeCam(canvas.worldCamera, duration, strength, vibrato, randomness, rotationStrength);
        }
    }

    /// <summary>
    /// Shakes the camera vibrato times over duration, fading out, then puts it back.
    /// randomness is accepted for the callers' tuning values; every offset is fully random.
    /// </summary>
    public static void ShakeCam(Camera cam, float duration, Vector3 strength, int vibrato, float randomness, Vector3 rotationStrength)
    {
        if (null != cam)
        {
            Loom.Instance.StartCoroutine(ShakeTransform(cam.transform, duration, strength, Mathf.Max(1, vibrato), rotationStrength));
        }
    }

    private static IEnumerator ShakeTransform(Transform trans, float duration, Vector3 strength, int vibrato, Vector3 rotationStrength)
    {
        Vector3 originPos = trans.localPosition;
        Vector3 originEuler = trans.localEulerAngles;
        for (int i = 0; i < vibrato && null != trans; i++)
        {
            float fade = 1f - (float)i / vibrato;
            trans.localPosition = originPos + RandomScaled(strength) * fade;
            trans.localEulerAngles = originEuler + RandomScaled(rotationStrength) * fade;
            yield return new WaitForSeconds(duration / vibrato);
        }
        if (null != trans)
        {
            trans.localPosition = originPos;
            trans.localEulerAngles = originEuler;
        }
    }

    private static Vector3 RandomScaled(Vector3 scale)
    {
        return new Vector3(UnityEngine.Random.Range(-1f, 1f) * scale.x, UnityEngine.Random.Range(-1f, 1f) * scale.y, UnityEngine.Random.Range(-1f, 1f) * scale.z);
    }
    #endregion

    #region Convert
    /// <summary>
    /// Sproto integer list to ints. A null list gives null, or an empty list with emptyIfNull.
    /// </summary>
    public static List<int> ConvertList(List<long> source, bool emptyIfNull = false)
    {
        if (null == source)
        {
            return emptyIfNull ? new List<int>() : null;
        }
        return source.ConvertAll((value) => (int)value);
    }

    /// <summary>
    /// Ints to a sproto integer list. A null list gives null, or an empty list with emptyIfNull.
    /// </summary>
    public static List<long> ConvertList(List<int> source, bool emptyIfNull = false)
    {
        if (null == source)
        {
            return emptyIfNull ? new List<long>() : null;
        }
        return source.ConvertAll((value) => (long)value);
    }

    /// <summary>
    /// "1.2.3" as 1002003 (each part below 1000); missing or bad parts count as 0.
    /// </summary>
    public static int GetVersionValue(string version)
    {
        int value = 0;
        string[] parts = string.IsNullOrEmpty(version) ? new string[0] : version.Trim().Split('.');
        for (int i = 0; i < 3; i++)
        {
            int part = 0;
            if (i < parts.Length)
            {
                int.TryParse(parts[i], out part);
            }
            value = value * 1000 + part;
        }
        return value;
    }
    #endregion

    #region Time
    /// <summary>
    /// 1970-01-01 00:00 UTC in local time; unix timestamps are offsets from it.
    /// </summary>
    public static DateTime GetUnixBaseDateTime()
    {
        return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime();
    }

    public static DateTime GetUnixDateTime(long timeStamp)
    {
        return GetUnixBaseDateTime().AddSeconds(timeStamp);
    }

    public static long GetLoclUnixTimeStamp()
    {
        return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>
    /// Seconds as "mm:ss", or "hh:mm:ss" from one hour up.
    /// </summary>
    public static string GetFormatTime(int seconds)
    {
        seconds = Mathf.Max(0, seconds);
        if (seconds >= 3600)
        {
            return string.Format("{0:D2}:{1:D2}:{2:D2}", seconds / 3600, seconds % 3600 / 60, seconds % 60);
        }
        return string.Format("{0:D2}:{1:D2}", seconds / 60, seconds % 60);
    }

    /// <summary>
    /// How long ago timeStamp was, with the seconds after which the text can change.
    /// </summary>
    public static string GetTimeMsg(long timeStamp, out int refreshGap)
    {
        long passed = Math.Max(0, GetLoclUnixTimeStamp() - timeStamp);
        if (passed < 60)
        {
            refreshGap = 60;
            return "刚刚";
        }
        if (passed < 3600)
        {
            refreshGap = 60;
            return string.Format("{0}分钟前", passed / 60);
        }
        if (passed < 86400)
        {
            refreshGap = 3600;
            return string.Format("{0}小时前", passed / 3600);
        }
        refreshGap = 86400;
        return string.Format("{0}天前", passed / 86400);
    }

    public static string GetFormatFileSize(long size)
    {
        if (size < 1024)
        {
            return string.Format("{0}B", size);
        }
        if (size < 1024 * 1024)
        {
            return string.Format("{0:F2}KB", size / 1024f);
        }
        return string.Format("{0:F2}MB", size / (1024f * 1024f));
    }
    #endregion

    #region Download
    /// <summary>
    /// Loads path with WWW and hands the finished request to onDone, then disposes it.
    /// onProgress, when given, gets the progress each frame.
    /// </summary>
    public static IEnumerator GetWWWFile(string path, Action<float> onProgress, Action<WWW> onDone)
    {
        using (WWW www = new WWW(path))
        {
            while (!www.isDone)
            {
                if (null != onProgress) onProgress(www.progress);
                yield return null;
            }
            if (null != onProgress) onProgress(1f);
            if (null != onDone) onDone(www);
        }
    }

    /// <summary>
    /// GET url from byte rangeStart on; timeout in milliseconds, 0 keeps the default.
    /// </summary>
    public static HttpWebResponse CreateGetHttpResponse(string url, int timeout, int rangeStart)
    {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
        request.Method = "GET";
        if (timeout > 0)
        {
            request.Timeout = timeout;
        }
        if (rangeStart > 0)
        {
            request.AddRange(rangeStart);
        }
        return (HttpWebResponse)request.GetResponse();
    }

    /// <summary>
    /// Unpacks gzip data (the resource information files are gzip-compressed json).
    /// </summary>
    public static byte[] DecompressData(byte[] data, int offset, int count)
    {
        using (MemoryStream input = new MemoryStream(data, offset, count))
        using (GZipStream gzip = new GZipStream(input, CompressionMode.Decompress))
        using (MemoryStream output = new MemoryStream())
        {
            gzip.CopyTo(output);
            return output.ToArray();
        }
    }

    /// <summary>
    /// Extracts a zip archive into directory, overwriting files already there.
    /// </summary>
    public static void Decompress(string zipPath, string directory)
    {
        ZipFile.ExtractToDirectory(zipPath, directory, true);
    }

    public static string SHA1HashString(byte[] data)
    {
        return Convert.ToHexStringLower(SHA1.HashData(data));
    }
    #endregion

    #region Platform
    public static void SetSystemCopyBuffer(string text)
    {
        GUIUtility.systemCopyBuffer = text;
    }

    /// <summary>
    /// Grabs the screen, or with cameras only what those cameras draw.
    /// </summary>
    public static Texture2D CaptureScreenshot(List<Camera> cameras = null)
    {
        Rect rect = new Rect(0, 0, Screen.width, Screen.height);
        RenderTexture renderTexture = null;
        if (null != cameras)
        {
            renderTexture = new RenderTexture(Screen.width, Screen.height, 24);
            foreach (Camera cam in cameras)
            {
                cam.targetTexture = renderTexture;
                cam.Render();
                cam.targetTexture = null;
            }
            RenderTexture.active = renderTexture;
        }
        Texture2D texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        texture.ReadPixels(rect, 0, 0);
        texture.Apply();
        if (null != renderTexture)
        {
            RenderTexture.active = null;
            UnityEngine.Object.Destroy(renderTexture);
        }
        return texture;
    }

    public static void OpenAppStoreURL(string url, Action onOpened)
    {
        Application.OpenURL(url);
        if (null != onOpened)
        {
            onOpened();
        }
    }

    public static void Vibrate()
    {
        Handheld.Vibrate();
    }

    /// <summary>
    /// A random name from the randomname config: {"first_name":[...],"last_name":[...]}.
    /// </summary>
    public static string GetRandomName()
    {
        AssetBundleData bundle = ResourceManager.Instance.GetAssetBundleData(kRandomNameBundle);
        TextAsset asset = null != bundle ? bundle.LoadAsset<TextAsset>(kRandomNameAsset) : null;
        if (null == asset)
        {
            DYLogger.LogError("GetRandomName fail, no random name config");
            return string.Empty;
        }
        JsonData config = JsonMapper.ToObject(asset.text);
        return GetRandomItem(config["first_name"]) + GetRandomItem(config["last_name"]);
    }

    private static string GetRandomItem(JsonData list)
    {
        return list.Count > 0 ? (string)list[UnityEngine.Random.Range(0, list.Count)] : string.Empty;
    }
    #endregion
}
