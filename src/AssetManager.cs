using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 资源容器管理: one AssetContainerProxy per container type. A container T is loaded on first use
/// as the asset named T from the bundle "game/prefabs/assetcontainer/" + lower-case T.
/// </summary>
public class AssetManager
{
    public const string kContainerBundlePath = "game/prefabs/assetcontainer/";

    private static AssetManager _instance;
    public static AssetManager Instance
    {
        get
        {
            if (null == _instance)
            {
                _instance = new AssetManager();
            }
            return _instance;
        }
    }

    private Dictionary<Type, IReleasable> _containerProxyDic = new Dictionary<Type, IReleasable>();

    private AssetManager()
    {
    }

    public static string GetContainerBundleName(Type containerType)
    {
        return kContainerBundlePath + containerType.Name.ToLower();
    }

    private AssetContainerProxy<T> GetProxy<T>() where T : AssetContainer
    {
        IReleasable proxy;
        if (!_containerProxyDic.TryGetValue(typeof(T), out proxy))
        {
            proxy = new AssetContainerProxy<T>(GetContainerBundleName(typeof(T)));
            _containerProxyDic.Add(typeof(T), proxy);
        }
        return proxy as AssetContainerProxy<T>;
    }

    /// <summary>
    /// loadDone gets the new asset object (null if it could not be loaded) and userData.
    /// </summary>
    public void GetAssetAsync<T>(int assetTag, Action<GameObject, object[]> loadDone, params object[] userData) where T : AssetContainer
    {
        GetProxy<T>().GetAssetAsync(assetTag, loadDone, userData);
    }

    /// <summary>
    /// Loads the container if needed; loadDone gets it, or null if it could not be loaded.
    /// </summary>
    public void GetContainer<T>(Action<T> loadDone) where T : AssetContainer
    {
        AssetContainerProxy<T> proxy = GetProxy<T>();
        if (proxy.IsAvailable)
        {
            if (null != loadDone)
            {
                loadDone(proxy.AssetContainer);
            }
            return;
        }
        proxy.LoadContainer(loadedProxy =>
        {
            if (null != loadDone)
            {
                loadDone(loadedProxy.AssetContainer);
            }
        }, false);
    }

    /// <summary>
    /// Uses a container that already exists (for example one placed in a scene) for its type.
    /// </summary>
    public void InitContainer(AssetContainer container)
    {
        if (null == container)
        {
            return;
        }
        Type type = container.GetType();
        IReleasable proxy;
        if (!_containerProxyDic.TryGetValue(type, out proxy))
        {
            Type proxyType = typeof(AssetContainerProxy<>).MakeGenericType(type);
            proxy = (IReleasable)Activator.CreateInstance(proxyType, GetContainerBundleName(type));
            _containerProxyDic.Add(type, proxy);
        }
        proxy.GetType().GetMethod("InitContainer", new Type[] { typeof(AssetContainer) }).Invoke(proxy, new object[] { container });
    }

    /// <summary>
    /// Destroys the objects every container created and disposes their bundles.
    /// </summary>
    public void Release()
    {
        foreach (IReleasable proxy in _containerProxyDic.Values)
        {
            proxy.Release();
        }
    }
}
