/*
 * Tracks the lifecycle of one named asset bundle: whether it is loading, loaded or marked for
 * disposal, and how many times it and its assets have been used. BeginLoad and EndLoad bracket a
 * load, and EndLoad reports the finished bundle to ResourceManager. LoadAsset, LoadAssetAsync and
 * ActiveBundle clear any disposal mark and raise the asset count. Dispose only marks the bundle
 * and records a disposal index, and SortBundleDataFunc orders bundles by that index. Release
 * unloads the bundle and notifies ResourceManager, unless a load is still in progress.
 */
using UnityEngine;

/// <summary>
/// 自定义bundle类， 标记bundle释放状态以及加载状态
/// </summary>
public class AssetBundleData : IReleasable
{
    private AssetBundle _cachedbundle;
    private string _bundleName;
    private int _loadBundleCount;
    private int _loadAssetCount;
    private bool _isDone;
    private bool _isDisposed;
    private bool _isLoading;
    /// <summary>
    /// Highest disposal index seen since the last reset; ResetDisposedStat sets it back to 0.
    /// </summary>
    private int _disposeIndex;

    public AssetBundleData(string bundleName)
    {
        _bundleName = bundleName;
    }

    #region props

    /// <summary>
    /// //当前cacheBundle
    /// </summary>
    public AssetBundle BundleData
    {
        get
        {
            return _cachedbundle;
        }
    }

    /// <summary>
    /// bundle name
    /// </summary>
    public string AssetBundleName
    {
        get
        {
            return _bundleName;
        }
    }

    /// <summary>
    /// 加载ab次数
    /// </summary>
    public int LoadBundleCount
    {
        get
        {
            return _loadBundleCount;
        }
    }

    /// <summary>
    /// 加载资源次数
    /// </summary>
    public int LoadAssetCount
    {
        get
        {
            return _loadAssetCount;
        }
    }

    /// <summary>
    /// 加载状态
    /// </summary>
    public bool IsDone
    {
        get
        {
            // Both parts must hold: the done flag alone is not enough, because a loaded bundle
            // object must also be present.
            return _isDone && null != _cachedbundle;
        }
    }

    /// <summary>
    /// 是否已释放
    /// </summary>
    public bool IsDisposed
    {
        get
        {
            return _isDisposed;
        }
    }

    /// <summary>
    /// 是否在加载中
    /// </summary>
    public bool IsLoading
    {
        get
        {
            return _isLoading;
        }
    }

    /// <summary>
    /// 释放索引
    /// </summary>
    public int DisposeIndex
    {
        get
        {
            return _disposeIndex;
        }
    }
    #endregion

    #region interface
    public void BeginLoad()
    {
        // Starting a new load cancels any earlier disposal mark, so a bundle being reloaded is not
        // picked for release.
        ResetDisposedStat();
        _isLoading = true;
    }

    public void EndLoad(AssetBundle bundle)
    {
        // A null bundle leaves the object still marked as loading and skips the ResourceManager
        // callback.
        if (null == bundle)
        {
            DYLogger.LogError("bundle cant be none!");
            return;
        }

        _cachedbundle = bundle;
        _isDone = true;
        _isLoading = false;

        ResetDisposedStat();

        // Completing a load counts as one bundle load and one asset use.
        ++_loadBundleCount;
        ++_loadAssetCount;

        ResourceManager.Instance.OnAssetBundleEndLoad(this);
    }

    public Object LoadAsset(string assetName)
    {
        Object asset = null;

        if (!IsDone)
        {
            DYLogger.LogError(string.Format("bundle {0} have not been loaded", _bundleName));
        }
        else
        {
            // Each asset request counts as a use and removes the disposal mark before Unity loads
            // the asset.
            ActiveBundle();
            asset = _cachedbundle.LoadAsset(assetName);
        }
        return asset;
    }

    public T LoadAsset<T>(string assetName) where T : Object
    {
        return LoadAsset(assetName) as T;
    }

    public AssetBundleRequest LoadAssetAsync(string assetName)
    {
        AssetBundleRequest request = null;

        if (!IsDone)
        {
            DYLogger.LogError(string.Format("bundle {0} have not been loaded", _bundleName));
        }
        else
        {
            ActiveBundle();
            request = _cachedbundle.LoadAssetAsync(assetName);
        }

        return request;
    }

    public void Release()
    {
        // The bundle is marked as disposed before the loading check, so a bundle that is still
        // loading returns without being unloaded.
        Dispose();
        //正在请求的bundle跳过释放
        if (_isLoading)
        {
            return;
        }

        if (_isDone)
        {
            _isDone = false;
        }

        if (null != _cachedbundle)
        {
            DYLogger.Log("Unload bundle succeed! " + _bundleName);
            // Unload(true) also destroys any assets already loaded from this bundle.
            _cachedbundle.Unload(true);
        }

        ResourceManager.Instance.OnAssetBundleRelease(this);
    }

    /// <summary>
    /// 标记一个bundle的释放状态
    /// </summary>
    public void Dispose(int disposedIndex)
    {
        if (_isLoading)
        {
            DYLogger.LogWarningFormat("you cannot dispose a bundle while it's still loading!!\n{0}", _bundleName);
            return;
        }

        // Only a larger index is kept. For example, Dispose(3) followed by Dispose(1) leaves the
        // index at 3.
        if (disposedIndex > _disposeIndex)
        {
            _disposeIndex = disposedIndex;
        }

        _isDisposed = true;
    }

    public void Dispose()
    {
        // Passes the current index, so this only sets the disposed flag and leaves the index
        // unchanged.
        Dispose(_disposeIndex);
    }

    public void ActiveBundle()
    {
        ResetDisposedStat();
        ++_loadAssetCount;
    }
    #endregion

    #region private
    private void ResetDisposedStat()
    {
        _isDisposed = false;
        _disposeIndex = 0;
    }
    #endregion

    #region assist method
    public static int SortBundleDataFunc(AssetBundleData bundleDataLeft, AssetBundleData bundleDateRight)
    {
        // Ascending comparison for List.Sort: the bundle with the lowest disposal index comes
        // first.
        return bundleDataLeft._disposeIndex.CompareTo(bundleDateRight._disposeIndex);
    }
    #endregion
}
