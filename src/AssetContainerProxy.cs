/*
 * Wraps an AssetContainer of type T that is loaded from its own asset bundle, without the proxy
 * itself being a MonoBehaviour. Coroutines run on Loom.Instance: DoBeginLoadContainer loads the
 * container bundle, gets the container prefab and creates it under the global UI canvas.
 * DoBeginLoadAsset first makes sure the container exists (loading it if allowed), then loads the
 * item's bundle and creates the GameObject. Synchronous calls pass straight to the container and
 * return null, or do nothing, while IsAvailable is false. Release disposes the container's bundle
 * and then releases the container.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// assetContainer代理， 负责包含指定类型的assetcontainer的加载，卸载， 与资源释放
/// </summary>
public class AssetContainerProxy<T> : IAssetContainer, IReleasable where T:AssetContainer
{
    //所包含的mono_asset容器对象
    T _assetContainer;

    //assetBundle名字
    string _containerABName;

    //mono_container名字
    string _containerName;

    /// <summary>
    /// Uses the type name of T as the container asset name, so the prefab inside the bundle must
    /// carry that name.
    /// </summary>
    public AssetContainerProxy(string containerABName):this(containerABName, typeof(T).Name){ }

    public AssetContainerProxy(string containerABName, string containerName)
    {
        _containerABName = containerABName;
        _containerName = containerName;
    }

    public T AssetContainer
    {
        get
        {
            return _assetContainer;
        }
    }

    public bool IsAvailable
    {
        get
        {
            return null != _assetContainer;
        }
    }

    /// <summary>
    /// The container's IgnoreBundle flag is passed as the withDependence value.
    /// </summary>
    public void InitContainer(AssetContainer container)
    {
        InitContainer(container, container.IgnoreBundle);
    }

    public void InitContainer(AssetContainer container, bool withDependence)
    {
        // If the container is not of type T, the field becomes null and IsAvailable stays false.
        _assetContainer = container as T;

        //这步骤其实可以省略的噢
        //不加载依赖的所有资源
        if (!withDependence)
        {
            // Clearing every item's prefab reference makes CreateAssetGO depend on assets from
            // loaded bundles.
            for (int i = container.AssetItems.Length - 1; i >= 0; --i)
            {
                container.AssetItems[i].DYAssetPrefab = null;
            }
        }
    }

    /// <summary>
    /// 异步获取游戏对象
    /// </summary>
    /// <param name="assetID"></param>
    /// <param name="loadDone"></param>
    /// <param name="userData"></param>
    public void GetAssetAsync(int assetID, Action<GameObject, object[]> loadDone,params object[] userData)
    {
        // autoLoadContainer is true, so the container is loaded on demand before the asset is
        // created.
        LoadAsset(assetID,
                assetGO =>
                {
                    if (null != loadDone)
                    {
                        loadDone(assetGO, userData);
                    }
                },
                true);
    }

    /// <summary>
    /// 快速获取游戏对象
    /// </summary>
    /// <param name="assetID"></param>
    /// <param name="parent"></param>
    /// <returns></returns>
    public GameObject GetAssetSync(int assetID, Transform parent)
    {
        return GetAssetSync(assetID, parent, false);
    }

    public GameObject GetAssetSync(int assetID, Transform parent, bool usePool)
    {
        GameObject assetGo = null;

        //方便断点
        if (IsAvailable)
        {
            //这里要求被包含的container已经load，且加载了依赖
            //如果没有，则会会直接返回空对象
            assetGo = _assetContainer.CreateAssetGO(assetID, parent, usePool);
        }
        else
        {
            DYLogger.LogError("container尚未为加载!! containerType=" + typeof(T));
        }

        return assetGo;
    }
    #region interface impl

    /// <summary>
    /// ////不依赖具体的mono环境加载bundle, mono解关联bundle与asset的依赖
    /// </summary>
    /// <param name="loadDone"></param>
    /// <param name="withDependence"></param>
    public Coroutine LoadContainer(Action<AssetContainerProxy<T>> loadDone, bool withDependence)
    {
        // Runs on the Loom singleton's coroutine host, since this class has no MonoBehaviour of
        // its own.
        return Loom.Instance.StartCoroutine(DoBeginLoadContainer(_containerABName, _containerName, loadDone, withDependence));
    }

    /// <summary>
    /// like the impl of GetAssetBundle
    /// </summary>
    /// <param name="assetID"></param>
    /// <param name="loadDone"></param>
    /// <param name="autoLoadContainer"></param>
    /// <returns></returns>
    Coroutine LoadAsset(int assetID, Action<GameObject> loadDone, bool autoLoadContainer)
    {
        // When autoLoadContainer is false and no container is set, the callback receives null.
        return Loom.Instance.StartCoroutine(DoBeginLoadAsset(assetID, loadDone, autoLoadContainer, _containerABName, _containerName));
    }

    IEnumerator DoBeginLoadContainer(string containerABName, string containerName, Action<AssetContainerProxy<T>> loadDone, bool withDependence)
    {
        bool loadOK = true;
        //加载完对应的container包， 同时加载其依赖包, 这里还是二级依赖加载 (也就是container包不会依赖其他container包)
        yield return ResourceManager.Instance.LoadAssetBundleAsync(containerABName, abData => { }, withDependence);

        //不加载asset， 初始化asset数组即可
        UnityEngine.Object containerAsset = null;
        loadOK = false;
        ResourceManager.Instance.GetLoadedAssetAsync(containerABName, containerName, asset =>
        {
            containerAsset = asset;
            loadOK = true;
        });
        // Waits one frame at a time until the callback fires, including when it delivers a null
        // asset.
        while (!loadOK)
        {
            yield return null;
        }

        T tempContainer = _assetContainer;

        // An existing container is reused. A new one is only created when none is set and the
        // prefab asset was found.
        if (null == tempContainer && null != containerAsset)
        {
            GameObject tempGO = GameObject.Instantiate(containerAsset) as GameObject;
            tempGO.transform.SetParent(UIManager.Instance.GlobalCanvas.Root, false);

            tempContainer = tempGO.GetComponent<T>();
            if (null == tempContainer)
            {
                DYLogger.LogError("get container err containerName=" + containerName);
            }
        }

        if (null != tempContainer)
        {
            InitContainer(tempContainer, withDependence);
        }

        if (null != loadDone)
        {
            // Called even when the load fails, so the caller must check IsAvailable on the proxy
            // it receives.
            loadDone(this);
        }
    }

    /// <summary>
    /// 实际上调用这个方法的同时说明外部已经加载并初始化了容器(外部可以跳过初始化异步阶段直接get同步GO)
    /// 这里的自动加载mono_container主要是用于保证新容器实际存在的情况下调用
    /// </summary>
    /// <param name="assetID"></param>
    /// <param name="loadDone"></param>
    /// <param name="autoLoadContainer"></param>
    /// <returns></returns>
    IEnumerator DoBeginLoadAsset(int assetID, Action<GameObject> loadDone, bool autoLoadContainer, string containerABName, string containerName)
    {
        T tempContainer = _assetContainer;

        if (null == tempContainer)
        {
            if (autoLoadContainer)
            {
                // The on-demand load passes withDependence false, which clears the prefab
                // references on every item.
                yield return Loom.Instance.StartCoroutine(DoBeginLoadContainer(containerABName, containerName, container => { tempContainer = container.AssetContainer; }, false));
            }
            // A container that failed to load is reported like one not loaded.
            if (null == tempContainer)
            {
                DYLogger.LogError("container not loaded");
                if (null != loadDone)
                {
                    loadDone(null);
                }
                yield break;
            }
        }

        //加载对应item的ab数据
        GameObject assetGO = null;
        {
            AssetBundleData tempBundle = null;
            // An unknown tag gives an empty bundle name, which then fails to load and leads to the
            // null-bundle log below.
            var assetBundleName =  tempContainer.GetAssetBundleName(assetID);
            // The item's bundle is loaded with its dependencies, so CreateAssetGO can find the
            // asset through ResourceManager.
            yield return ResourceManager.Instance.LoadAssetBundleAsync(assetBundleName, bundle => { tempBundle = bundle; }, true);

            if (null == tempBundle)
            {
                DYLogger.LogError("null asset bundle! the assetTag: " + assetID);
            }
            else
            {
                //这个method里对bundle做处理了
                assetGO = tempContainer.CreateAssetGO(assetID);
            }
        }

        // loadDone receives null on failure, so every caller must handle a missing object.
        if (null != loadDone)
        {
            loadDone(assetGO);
        }

        yield return null;
    }

    public void Release()
    {
        //释放所有包含的的ab--->to container

        if (IsAvailable)
        {
            // The container's own bundle is disposed before the container releases the bundles of
            // its items.
            ResourceManager.Instance.DisposeAssetBundle(_containerABName, false, false);
            _assetContainer.Release();
        }
    }

    /// <summary>
    /// 创建资源GO
    /// </summary>
    /// <param name="assetID"></param>
    /// <param name="parent"></param>
    /// <returns></returns>
    public GameObject CreateAssetGO(int assetID, Transform parent, bool usePool)
    {
        if (!IsAvailable)
        {
            return null;
        }

        return _assetContainer.CreateAssetGO(assetID, parent, usePool);
    }

    public GameObject CreateAssetGO(int assetID)
    {
        if (!IsAvailable)
        {
            return null;
        }

        return _assetContainer.CreateAssetGO(assetID);
    }

    /// <summary>
    /// 依赖release策略
    /// </summary>
    /// <param name="assetID"></param>
    /// <param name="release"></param>
    public void ReleaseAsset(int assetID, bool release)
    {
        if (!IsAvailable)
        {
            return;
        }

        _assetContainer.ReleaseAsset(assetID, release);
    }

    public string GetAssetName(int assetID)
    {
        if (!IsAvailable)
        {
            // These lookups return null when the container is missing, while AssetContainer
            // returns an empty string for an unknown tag.
            return null;
        }

        return _assetContainer.GetAssetName(assetID);
    }

    public string GetAssetBundleName(int assetID)
    {
        if (!IsAvailable)
        {
            return null;
        }

        return _assetContainer.GetAssetBundleName(assetID);
    }

    #endregion
}
