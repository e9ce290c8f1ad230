/*
 * Loads, caches and releases Unity AssetBundles through a lazily created singleton. Init restores
 * the saved release setting, then starts a coroutine that loads the manifest and a fixed bundle
 * list. The manifest supplies the dependency names that LoadAssetBundle loads first and
 * DisposeAssetBundle walks. Each bundle name has one AssetBundleData in _assetBundleCache, created
 * on demand. _loadingAssetBundleDicCache holds the callbacks of bundles being read, limiting
 * concurrent reads and letting late callers join a read. _loadedAssetBundleCacheList tracks loaded
 * bundles, so disposed ones can later be released down to the count given by CurReleaseBundleType.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class ResourceManager : Manager
{
    #region 内置Bundle特化处理相关
    /// <summary>
    /// DisposeAssetBundle returns early for these names, before visiting any of their dependencies.
    /// </summary>
    public static List<string> kStaticAssetBundles = new List<string>()
    {
        "common",
        "scene/loadingscene",
        "game/res/shader",
    };

    /// <summary>
    /// Loaded in order after the manifest, whether or not onlyManifest is set.
    /// </summary>
    public static List<string> kPreInitialAssetBundles = new List<string>()
    {
        "gameconfig",
        "config/cardconfig",
        "config/basedataconfig",
        "scene/loadingscene",
        "game/res/animation"
    };

    /// <summary>
    /// Loaded only when LoadInitialResource runs with onlyManifest false. Init passes true, so Init
    /// alone does not load these.
    /// </summary>
    public static List<string> kInitialAssetBundles = new List<string>()
    {
        "common",
        "game/prefabs/assetcontainer/cardcontainer",
        "config/randomname",
        "config/guideconfig",
    };

    private delegate void DecryptFileHandler(byte[] fileContent);

    /// <summary>
    /// If set, called on a bundle's raw bytes before AssetBundle.LoadFromMemory parses the same
    /// array, so any decryption must rewrite it in place.
    /// </summary>
    private event DecryptFileHandler DecryptFileDelegate;
    #endregion
    #region 释放BundleData
    /// <summary>
    /// Values act as the number of disposed, loaded bundles to keep. High (int.MaxValue) keeps them
    /// all. In ReleaseDisposedAssetBundle, Low (count + 1 to release) and Mid (count to release)
    /// both release every candidate. In DisposeAssetBundle with release set, both always pass the
    /// count check.
    /// </summary>
    public enum ReleaseBundleType
    {
        Low = -1,
        Mid = 0,
        High = int.MaxValue
    }
    //释放类型
    private ReleaseBundleType _curReleaseBundleType = ReleaseBundleType.High;
    //已加载Bundle缓存，以便变更时及时释放
    private List<AssetBundleData> _loadedAssetBundleCacheList = new List<AssetBundleData>();

    /// <summary>
    /// At 1, LoadAssetBundle waits until no other bundle file is being read.
    /// </summary>
    const int kMaxLoadBundleCount = 1;//同时加载上限数量
    //AssetBundle缓存
    private Dictionary<string, AssetBundleData> _assetBundleCache = new Dictionary<string, AssetBundleData>(100);
    //AssetBundleManifest缓存
    private AssetBundleManifest _assetBundleManifestCache = null;

    //Bundle加载状态缓存，防止重复加载
    private Dictionary<string, Action<AssetBundleData>> _loadingAssetBundleDicCache = new Dictionary<string, Action<AssetBundleData>>(100);

    public ReleaseBundleType CurReleaseBundleType
    {
        get { return _curReleaseBundleType; }
    }

    public bool IsLoadingBundle
    {
        // ReleaseDisposedAssetBundle waits on this, so no release runs while a read is under way.
        get { return _loadingAssetBundleDicCache.Count > 0; }
    }
    #endregion
    #region 额外事件处理
    //只有加载完成时才有回调
    public List<OnOneAssetsLoadDelegate> _onOneAssetsLoadDelegate = new List<OnOneAssetsLoadDelegate>();
    #endregion
    #region 生命周期
    private static ResourceManager _instance;

    public static ResourceManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ResourceManager();
            }
            return _instance;
        }
    }

    private ResourceManager()
    {
    }

    public override IManager Init()
    {
        return Init(null);
    }


    public IManager Init(Action onInit)
    {
        //初始化加载AB缓存数量类型
        SetReleaseBundleType((ReleaseBundleType)PlayerPrefs.GetInt("resource_cache_num", (int)ReleaseBundleType.High));
        // Started, not awaited: Init returns before the manifest is loaded, and passing true skips
        // kInitialAssetBundles.
        Loom.Instance.StartCoroutine(LoadInitialResource(onInit, true));
        return base.Init();
    }

    public IEnumerator LoadInitialResource(Action onInit, bool onlyManifest)
    {
        DYLogger.Log("----------LoadInitialResource begin " + Time.realtimeSinceStartup);
        //加载资源包Manifest
        yield return Loom.Instance.StartUnityStartCoroutine(LoadAssetBundleManifest());
        yield return Loom.Instance.StartUnityStartCoroutine(LoadInitialResource(kPreInitialAssetBundles));
        if (!onlyManifest)
        {
            yield return Loom.Instance.StartUnityStartCoroutine(LoadInitialResource(kInitialAssetBundles));
        }
        DYLogger.Log("----------LoadInitialResource end " + Time.realtimeSinceStartup);
        if (onInit != null)
            onInit();
        yield break;
    }

    IEnumerator LoadInitialResource(List<string> bundleNames)
    {
        int bundlenameLen = bundleNames.Count;
        for (int i = 0; i < bundlenameLen; ++i)
        {
            string bundleName = bundleNames[i];
            // Each bundle, with its dependencies, finishes before the next one starts.
            yield return LoadAssetBundleAsync(bundleName, null);
        }
    }

    /// <summary>
    /// 设置Bundle缓存数量
    /// </summary>
    /// <param name="bundleType"></param>
    public void SetReleaseBundleType(ReleaseBundleType bundleType)
    {
        _curReleaseBundleType = bundleType;
        PlayerPrefs.SetInt("resource_cache_num", (int)bundleType);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// 释放多余Bundle
    /// </summary>
    /// <param name="releaseFinish"></param>
    /// <returns></returns>
    public IEnumerator ReleaseDisposedAssetBundle(Action releaseFinish)
    {
        List<AssetBundleData> tempDisposedBundleDataList = GetLoadedDisposedAssetBundle();
        tempDisposedBundleDataList.Sort(AssetBundleData.SortBundleDataFunc);
        // Keeps CurReleaseBundleType disposed bundles and releases the rest, walking the sorted
        // list from its end. E.g. 5 disposed with Mid gives releasecount 5; with High the result
        // is negative, clamped to 0, and nothing is released.
        int releasecount = tempDisposedBundleDataList.Count - (int)CurReleaseBundleType;
        releasecount = releasecount < 0 ? 0 : releasecount;
        for (int i = tempDisposedBundleDataList.Count - 1; i >= 0 && releasecount > 0; --i, --releasecount)
        {
            // A skipped entry still uses up one of releasecount, because the loop decrements it on
            // continue.
            if (tempDisposedBundleDataList[i] == null || !tempDisposedBundleDataList[i].IsDisposed)
                continue;
            while (IsLoadingBundle)//异步加载中不进行释放 - 主线程和主线程开的协程和Loom.Runsync不存在同时运行风险
            {
                yield return new WaitForSeconds(0.1f);
            }
            // After reads stop and one more 0.1 s wait, the state is checked again, since it may
            // have changed while waiting.
            yield return new WaitForSeconds(0.1f);

            if (tempDisposedBundleDataList[i].IsDisposed && !tempDisposedBundleDataList[i].IsLoading)
                tempDisposedBundleDataList[i].Release();
        }
        //清理未使用引用资源缓存资源
        Resources.UnloadUnusedAssets();
        if (releaseFinish != null)
            releaseFinish();
    }
    #endregion
    #region 加载、释放方法
    public delegate void OnOneAssetsLoadDelegate(AssetBundleData data);

    /// <summary>
    /// Never returns null. Any name, known or not, gets a new unloaded entry that stays cached.
    /// </summary>
    public AssetBundleData GetAssetBundleData(string bundleName)
    {
        AssetBundleData tempData = null;
        if (!_assetBundleCache.TryGetValue(bundleName, out tempData))
        {
            tempData = new AssetBundleData(bundleName);
            _assetBundleCache.Add(bundleName, tempData);
        }
        return tempData;
    }

    public void AddOnOneAssetsLoadDelegate(OnOneAssetsLoadDelegate handler)
    {
        _onOneAssetsLoadDelegate.Add(handler);
    }

    public void RemoveOnOneAssetsLoadDelegate(OnOneAssetsLoadDelegate handler)
    {
        _onOneAssetsLoadDelegate.Remove(handler);
    }

    public void OnAssetBundleEndLoad(AssetBundleData bundleData)
    {
        if (bundleData == null)
            return;
        // Keeps each bundle once even if it reports loading again.
        if (!_loadedAssetBundleCacheList.Contains(bundleData))
            _loadedAssetBundleCacheList.Add(bundleData);
        for (int i = 0; i < _onOneAssetsLoadDelegate.Count; ++i)
        {
            try
            {
                _onOneAssetsLoadDelegate[i](bundleData);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }

    public void OnAssetBundleRelease(AssetBundleData bundleData)
    {
        if (bundleData == null)
            return;
        _loadedAssetBundleCacheList.Remove(bundleData);
    }

    /// <summary>
    /// 根据bundleName加载AssetBundleData
    /// </summary>
    /// <param name="bundleName">Bundle名</param>
    /// <param name="withDependences">是否加载依赖Bundle-false直到实际加载Bundle，tue加载依赖Bundle</param>
    /// <returns></returns>
    public Coroutine LoadAssetBundleAsync(string bundleName, Action<AssetBundleData> onLoad, bool withDependences)
    {
        // Returned so callers can yield until the bundle, and by default its dependencies, have
        // finished or failed.
        return Loom.Instance.StartUnityStartCoroutine(LoadAssetBundle(bundleName, onLoad, withDependences));
    }

    public Coroutine LoadAssetBundleAsync(string bundleName, Action<AssetBundleData> onLoad)
    {
        return LoadAssetBundleAsync(bundleName, onLoad, true);
    }

    /// <summary>
    /// 通用的单资源加载（同步加载）
    /// 使用时自行Load（ref using），并且加载前检查不重复加载
    /// </summary>
    /// <param name="bundleName">资源包名</param>
    /// <param name="assetName">资源名</param>
    /// <returns></returns>
    public UnityEngine.Object GetLoadedAsset(string bundleName, string assetName)
    {
        UnityEngine.Object result = null;
        AssetBundleData tempABData = GetAssetBundleData(bundleName);

        // Does not load the bundle; it has to be loaded through LoadAssetBundleAsync first.
        result = tempABData.LoadAsset(assetName);
        return result;
    }
    /// <summary>
    /// 异步加载
    /// </summary>
    /// <param name="bundleName"></param>
    /// <param name="assetName"></param>
    /// <param name="loadDone"></param>
    public void GetLoadedAssetAsync(string bundleName, string assetName, Action<UnityEngine.Object> loadDone)
    {
        UnityEngine.Object result = null;
        AssetBundleData tempABData = GetAssetBundleData(bundleName);
        AssetBundleRequest tempABReq = tempABData.LoadAssetAsync(assetName);
        // A null request is treated as failure: logged, and loadDone gets null synchronously.
        if (tempABReq == null)
        {
            DYLogger.LogError("GetLoadedAssetAsync fail! " + bundleName + " " + assetName);
            if (loadDone != null)
            {
                loadDone(null);
            }
            return;
        }
        Action tempUpdate = null;
        // Polled on every Loom update and removed after calling loadDone once.
        tempUpdate = () =>
        {
            if (tempABReq.isDone)
            {
                result = tempABReq.asset;
                if (loadDone != null)
                {
                    loadDone(result);
                }
                Loom.Instance.RemoveUpdate(tempUpdate);
            }
        };
        Loom.Instance.RegisterUpdate(tempUpdate);
    }

    IEnumerator LoadAssetBundle(string bundleName, Action<AssetBundleData> onLoad)
    {
        yield return Loom.Instance.StartCoroutine(LoadAssetBundle(bundleName, onLoad, true));
    }

    /// <summary>
    /// 真正有效加载AssetBundle（统一的协同加载入口），只能在主线程开启
    /// 使用Bundle前先加载
    /// </summary>
    /// /// <param name="bundleName">资源包路径</param>
    /// <param name="completeCallBackHandle">资源加载完成回调句柄</param>    
    /// <param name="withDependences">是否加载依赖资源包</param>
    /// <returns></returns>
    IEnumerator LoadAssetBundle(string bundleName, Action<AssetBundleData> onLoad, bool withDependences)
    {
        if (string.IsNullOrEmpty(bundleName))
        {
            DYLogger.LogError("bundleName can not be null!!");
            yield break;
        }

        if (withDependences)
        {
            // Uses the manifest's direct dependencies. Each is loaded with its own dependencies,
            // so the chain is walked recursively, one at a time, from the last entry.
            List<string> dependencies = GetAssetBundleDependencies(bundleName);
            if (dependencies != null && dependencies.Count > 0)
            {
                for (int dependencesIndex = dependencies.Count - 1; dependencesIndex >= 0; --dependencesIndex)
                {
                    yield return LoadAssetBundleAsync(dependencies[dependencesIndex], null);
                }
            }
        }

        AssetBundleData bundleData = GetAssetBundleData(bundleName);
        bundleData.ActiveBundle();
        // Already loaded: the callback runs at once and nothing is read.
        if (bundleData.IsDone)
        {
            if (onLoad != null)
                onLoad(bundleData);
            yield break;
        }
        //其他Bundle加载时等待
        while (_loadingAssetBundleDicCache.Count >= kMaxLoadBundleCount)//不用IsLoadingBundle判断，防止一直释放一直加载
        {
            yield return new WaitForEndOfFrame();
        }
        // The state is checked again after the wait. A disposed bundle gets the callback without
        // loading, and a bundle finished by another caller during the wait is handed over as it
        // is.
        if (bundleData.IsDisposed)
        {
            if (onLoad != null)
                onLoad(bundleData);
            yield break;
        }
        else if (bundleData.IsDone)
        {
            if (onLoad != null)
                onLoad(bundleData);
            yield break;
        }
        else if (_loadingAssetBundleDicCache.ContainsKey(bundleName))
        {
            if (onLoad != null)
            {
                bool prevLoadDone = false;
                Action<AssetBundleData> tempLoadCallBack = _loadingAssetBundleDicCache[bundleName];
                _loadingAssetBundleDicCache[bundleName] = (AssetBundleData bundle) =>
                {
                    tempLoadCallBack(bundle);
                    onLoad(bundle);
                    prevLoadDone = true;
                };
                while (!prevLoadDone)
                    yield return new WaitForEndOfFrame();
            }
            yield break;
        }
        // Stores a no-op when onLoad is null, so a later caller can wrap the chain without a null
        // check. Registering before the read makes the count check hold off other loads.
        _loadingAssetBundleDicCache.Add(bundleName, onLoad == null ? (bundle) => { } : onLoad);
        bundleData.BeginLoad();
        string bundleURL = Util.GetAssetBundleFilePath(bundleName);

        WWW www = null;
        bool hasReadFile = false;

        // Only the WWW constructor is guarded. If it throws, the entry is removed and the caller's
        // own onLoad gets the unloaded data.
        try
        {
            www = new WWW(bundleURL);
            hasReadFile = true;


        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
        if (!hasReadFile)
        {
            _loadingAssetBundleDicCache.Remove(bundleName);
            if (onLoad != null)
                onLoad(bundleData);
        }
        else
        {
            while (!www.isDone)
            {
                // Polls every 0.1 s rather than every frame.
                yield return new WaitForSeconds(0.1f);
            }
            // On a read error the entry is removed, the caller's onLoad gets the data, and EndLoad
            // is never called.
            if (www.error != null)
            {
                DYLogger.LogErrorFormat("Load bundle err: {0}\nbundle path={1}\n", www.error, bundleURL);
                _loadingAssetBundleDicCache.Remove(bundleName);
                if (onLoad != null)
                    onLoad(bundleData);
                yield break;
            }

            AssetBundle tempBundle = null;
            byte[] steam = www.bytes;
            if (steam.Length > 0)
            {
                if (this.DecryptFileDelegate != null)
                {
                    this.DecryptFileDelegate(steam);
                }
                tempBundle = AssetBundle.LoadFromMemory(steam);
            }
            else
            {
                DYLogger.Log("Create Bundle Failed");
            }
            // EndLoad runs only for a parsed bundle. On failure the callbacks below still run with
            // the unloaded data, so callers must check it themselves.
            if (null != tempBundle)
            {
                bundleData.EndLoad(tempBundle);
                DYLogger.LogFormat("Create Bundle Success : {0}", bundleURL);
            }
            else
            {
                DYLogger.LogError("Get AssetBundle Failed! " + bundleName);
            }
            // Runs the whole chain, so callers that joined this read get the result too.
            if (_loadingAssetBundleDicCache[bundleName] != null)
            {
                _loadingAssetBundleDicCache[bundleName](bundleData);
            }
            // Removed after the callbacks, so IsLoadingBundle stays true while they run.
            _loadingAssetBundleDicCache.Remove(bundleName);
        }

    }



    /// <summary>
    /// 加载Bundle资源清单
    /// </summary>
    /// <returns></returns>
    IEnumerator LoadAssetBundleManifest()
    {
        // The manifest bundle is named by Util.GetPlatformString(). On any failure the method ends
        // and _assetBundleManifestCache stays null.
        string manifestFilePath = Util.GetAssetBundleFilePath(Util.GetPlatformString());
        WWW www = null;
        bool hasReadFile = false;

        try
        {
            www = new WWW(manifestFilePath);
            hasReadFile = true;
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }

        if (!hasReadFile)//错误文件
        {
            yield break;
        }
        while (!www.isDone)
        {
            yield return new WaitForSeconds(0.1f);
        }

        if (www.error != null)
        {
            DYLogger.LogErrorFormat("Load AssetbundleManifest faile! error={0} , filePath={1}", www.error, manifestFilePath);
            yield break;
        }

        AssetBundle tempBundle = www.assetBundle;
        _assetBundleManifestCache = tempBundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
        www = null;
        // Unload(false) frees the bundle but leaves the loaded manifest object usable.
        tempBundle.Unload(false);
        yield return null;
    }

    /// <summary>
    /// 依赖项加载和卸载……查询指定bundle的依赖项
    /// </summary>
    /// <param name="bundleName"></param>
    /// <returns></returns>
    public List<string> GetAssetBundleDependencies(string bundleName)
    {
        return GetAssetBundleDependencies(bundleName, false);
    }
    /// <summary>
    /// 依赖项加载和卸载……查询指定bundle的依赖项
    /// </summary>
    /// <param name="bundleName">Buudle名</param>
    /// <param name="inDirectDependece">是否包含间接依赖Bundle</param>
    /// <returns></returns>
    public List<string> GetAssetBundleDependencies(string bundleName, bool inDirectDependece)
    {
        List<string> res = null;
        // Returns null, not an empty list, when the manifest is not loaded; otherwise a new list,
        // empty if there are no dependencies.
        if (null != _assetBundleManifestCache)
        {
            res = new List<string>();
            string[] dependences = null;
            if (inDirectDependece)
            {
                dependences = _assetBundleManifestCache.GetAllDependencies(bundleName);
            }
            else
            {
                dependences = _assetBundleManifestCache.GetDirectDependencies(bundleName);
            }
            if (dependences != null && dependences.Length > 0)
            {
                res.AddRange(dependences);
            }
        }
        else
        {
            DYLogger.LogError("尚未初始化AssetBundle的Manifest文件!!");
        }
        return res;
    }
    /// <summary>
    /// 指定bundlename卸载
    /// </summary>
    /// <param name="bundleName"></param>
    /// <param name="unloadDependens"></param>
    public void DisposeAssetBundle(string bundleName, bool unloadDependens = true, bool release = false)
    {
        // The copy is pruned by the recursive calls, so the loaded-bundle cache itself is not
        // changed.
        List<AssetBundleData> checkDepenceBundleDataList = new List<AssetBundleData>(_loadedAssetBundleCacheList);
        int LastIndex = 0;
        DisposeAssetBundle(bundleName, ref checkDepenceBundleDataList, ref LastIndex, unloadDependens, release);
    }

    /// <summary>
    /// 指定bundlename卸载
    /// </summary>
    /// <param name="bundleName"></param>
    /// <param name="unloadDependens"></param>
    private void DisposeAssetBundle(string bundleName, ref List<AssetBundleData> checkDepenceBundleDataList, ref int disposeIndex, bool unloadDependens, bool release)
    {
        AssetBundleData mainBundle = GetAssetBundleData(bundleName);

        // Unloaded bundles and static ones are left alone, and their dependencies are not visited.
        if (!mainBundle.IsDone)
            return;
        if (kStaticAssetBundles.Contains(bundleName))
            return;

        //释放依赖项
        if (unloadDependens)
        {
            //排除已经Disable的依赖项
            for (int temp = checkDepenceBundleDataList.Count - 1; temp >= 0; --temp)//从末尾开始删除，效率最大
            {
                AssetBundleData tempBundle = checkDepenceBundleDataList[temp];
                if (tempBundle.IsDone == false)
                {
                    checkDepenceBundleDataList.RemoveAt(temp);
                }
                else if (tempBundle.IsDisposed)
                {
                    checkDepenceBundleDataList.RemoveAt(temp);
                }
                else if (tempBundle.AssetBundleName == bundleName)
                {
                    checkDepenceBundleDataList.RemoveAt(temp);
                }
            }


            List<string> dependencies = GetAssetBundleDependencies(bundleName);
            if (dependencies != null && dependencies.Count > 0)
            {
                for (int dependecesIndex = dependencies.Count - 1; dependecesIndex >= 0; --dependecesIndex)
                {
                    // Dependencies are disposed first, sharing the same list and counter, and each
                    // recursion prunes the list further.
                    DisposeAssetBundle(dependencies[dependecesIndex], ref checkDepenceBundleDataList, ref disposeIndex, unloadDependens, release);
                }
            }

            //如果还存在间接依赖!!!
            for (int temp = checkDepenceBundleDataList.Count - 1; temp >= 0; --temp)//从末尾开始删除，效率最大
            {
                AssetBundleData tempBundle = checkDepenceBundleDataList[temp];

                List<string> tempDependencies = GetAssetBundleDependencies(tempBundle.AssetBundleName, true);
                if (tempDependencies != null && tempDependencies.Contains(bundleName))
                {
                    //存在间接依赖
                    return;
                }
            }
        }

        //实际释放
        if (!release)
        {
            // Dispose runs only when release is false. With release true the bundle is released
            // below only if the disposed, loaded count had already reached the cache limit, which
            // never happens with High.
            mainBundle.Dispose(disposeIndex);
            // Disposed bundles get indexes 0, 1, 2… in disposal order, dependencies before the
            // bundles that use them.
            disposeIndex += 1;
        }
        //指定释放一个
        else if (GetLoadedDisposedAssetBundle().Count >= (int)CurReleaseBundleType)
            mainBundle.Release();

    }

    /// <summary>
    /// 指定bundlename异步卸载
    /// </summary>
    /// <param name="bundleName"></param>
    /// <param name="unloadDependens"></param>
    public void DisposeAssetBundleAsync(string bundleName, bool unloadDependens = true, bool release = false, Action<float> progressHandle = null, Action finishHandle = null)
    {
        // The whole body is queued to the main thread. Progress and finish are queued to the main
        // thread.
        Loom.QueueOnMainThread(delegate
        {
            // For an unknown name, progress 1 and finish are queued, and nothing is disposed.
            if (!_assetBundleCache.ContainsKey(bundleName))
            {
                if (progressHandle != null)
                {
                    Loom.QueueOnMainThread(delegate
                    {
                        progressHandle(1);
                    });
                }
                if (finishHandle != null)
                {
                    Loom.QueueOnMainThread(finishHandle);
                }
                return;
            }
            List<string> unloadBundleList = new List<string>();
            unloadBundleList.Add(bundleName);
            if (unloadDependens)
            {
                // With unloadDependens the list also gets every direct and indirect dependency from
                // the manifest.
                List<string> dependencies = GetAssetBundleDependencies(bundleName, true);
                if (dependencies != null)
                    unloadBundleList.AddRange(dependencies);
            }

            int unloadIndex = 0;
            // Declared as a float so the progress division below is not integer division.
            float unloadTotalCount = unloadBundleList.Count;
            //卸载
            while (unloadIndex < unloadTotalCount)
            {
                // Disposed without its own dependency walk, since the list already holds every
                // dependency. Static or unloaded entries return early inside DisposeAssetBundle.
                DisposeAssetBundle(unloadBundleList[unloadIndex], false, release);
                if (progressHandle != null)
                {
                    // Copied so each queued progress call sees its own index. Progress runs from 0
                    // to (n−1)/n, e.g. 0, 0.25, 0.5, 0.75 for 4 bundles; finish follows.
                    int currentIndex = unloadIndex;
                    Loom.QueueOnMainThread(delegate
                    {
                        progressHandle(currentIndex / unloadTotalCount);
                    });
                }
                unloadIndex++;
            }

            if (finishHandle != null)
            {
                Loom.QueueOnMainThread(finishHandle);
            }
        });
    }
    #endregion

    #region 缓存相关：获取已加载Bundle列表
    /// <summary>
    /// 获取已经释放的Bundle列表
    /// </summary>
    /// <returns></returns>
    private List<AssetBundleData> GetLoadedDisposedAssetBundle()
    {
        List<AssetBundleData> tempList = new List<AssetBundleData>();
        // Collects the bundles that are both disposed and done (the release candidates), in
        // reverse order of the cache list.
        for (int i = _loadedAssetBundleCacheList.Count - 1; i >= 0; --i)
        {
            if (_loadedAssetBundleCacheList[i].IsDisposed && _loadedAssetBundleCacheList[i].IsDone)
            {
                tempList.Add(_loadedAssetBundleCacheList[i]);
            }
        }
        return tempList;
    }
    #endregion
}
