/*
 * A MonoBehaviour base class that maps integer asset tags to AssetItem entries and turns them into
 * GameObject instances. For each item it takes the prefab either from a bundle that
 * ResourceManager has already loaded or, when IgnoreBundle is set, from the prefab referenced on
 * the item. Every instance it creates is stored in _cachedAssetGO. Release destroys those
 * instances and asks ResourceManager to dispose the bundle of every item. Subclasses add typed
 * helpers on top of CreateAssetGO.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public abstract class AssetContainer : ImplMonoBehaviour, IAssetContainer, IReleasable
{
    /// <summary>
    /// ///缓存下来所有的gameobj， managed by mono...
    /// </summary>
    protected List<GameObject> _cachedAssetGO = new List<GameObject>();

    public AssetItem[] AssetItems;
    public bool IgnoreBundle = false;

    #region IAsset impl


    public virtual GameObject CreateAssetGO(int assetTag, Transform parent, bool usePool)
    {
        GameObject assetGo = null;

        // A tag that matches no item skips straight to the error log and returns null.
        AssetItem assetItem = GetAssetItem(assetTag);

        if (null != assetItem)
        {
            if (usePool)
            {
                // usePool only triggers this log; the method then goes on to create an ordinary
                // instance.
                DYLogger.LogError("pool obj not support yet");
            }

            GameObject prefab = null;

            //是否使用AB
            if (!IgnoreBundle)
            {
                // Whenever the bundle has loaded the asset, the asset overwrites the item's prefab
                // field. Otherwise the existing field value is used.
                var prefabAsset = ResourceManager.Instance.GetLoadedAsset(assetItem.DYAssetBundleName, assetItem.DYAssetName);
                if (null != prefabAsset)
                {
                    assetItem.DYAssetPrefab = prefabAsset as GameObject;
                }
            }

            prefab = assetItem.DYAssetPrefab;

            if (null != prefab)
            {
                assetGo = GameObject.Instantiate<GameObject>(prefab);
            }
        }

        if (null != assetGo)
        {
            _cachedAssetGO.Add(assetGo);
            if (null != parent)
            {
                // The false argument keeps the local transform values, so the instance sits
                // relative to the parent rather than keeping its world position.
                assetGo.transform.SetParent(parent, false);
            }
        }
        else
        {
            DYLogger.LogError("cannot find asset : " + assetTag);
        }

        return assetGo;
    }
    
    /// <summary>
    /// 实例化资源对象
    /// </summary>
    /// <param name="assetTag"></param>
    /// <param name="parent"></param>
    /// <returns></returns>
    public virtual GameObject CreateAssetGO(int assetTag, Transform parent)
    {
        return CreateAssetGO(assetTag, parent, false);
    }

    /// <summary>
    /// 实例化资源对象, 默认root为父节点， 特别是3d节点
    /// </summary>
    /// <param name="assetTag"></param>
    /// <returns></returns>
    public virtual GameObject CreateAssetGO(int assetTag)
    {
        // Uses Unity's overloaded null check, so calling this on a destroyed container returns
        // null instead of failing.
        if (null == this)
        {
            return null;
        }

        return CreateAssetGO(assetTag, null);
    }

    public virtual int ParseAssetTag(string prefabName)
    {
        int tag = 0;
        try
        {
            // Reads the digits after the last underscore: "card_12" gives 12. A name with no
            // underscore gets an index of -1 + 1 = 0, so the whole name is parsed.
            string idStr = prefabName.Substring(prefabName.LastIndexOf('_') + 1);

            tag = Int32.Parse(idStr);
        }
        catch (Exception e)
        {
            // On any parse failure the error is logged and the tag stays at 0.
            DYLogger.LogError("cannot parse asset tag : " + prefabName + "\nexception: " + e);
        }

        return tag;
    }

    /// <summary>
    /// 获取assetname
    /// </summary>
    /// <param name="assetTag"></param>
    /// <returns></returns>
    public virtual string GetAssetName(int assetTag)
    {
        AssetItem assetItem = GetAssetItem(assetTag);
        if (null != assetItem)
        {
            return assetItem.DYAssetName;
        }

        // A missing tag gives an empty string, not null.
        return string.Empty;
    }

    /// <summary>
    /// 获取bundleName
    /// </summary>
    /// <param name="assetTag"></param>
    /// <returns></returns>
    public virtual string GetAssetBundleName(int assetTag)
    {
        AssetItem assetItem = GetAssetItem(assetTag);
        if (null != assetItem)
        {
            return assetItem.DYAssetBundleName;
        }

        return string.Empty;
    }

    /// <summary>
    /// 获取item, 仅仅框架类方法使用
    /// </summary>
    /// <param name="assetTag"></param>
    /// <returns></returns>
    protected virtual AssetItem GetAssetItem(int assetTag)
    {
        return GetAssetItem(assetTag, true);
    }

    /// <summary>
    /// 获取item
    /// </summary>
    /// <param name="assetTag"></param>
    /// <returns></returns>
    protected virtual AssetItem GetAssetItem(int assetTag, bool logErr)
    {
        AssetItem assetItem = null;

        if (null != AssetItems && AssetItems.Length > 0)
        {
            //这里出现过关于遍历器无效的问题。。。
            for (int i = AssetItems.Length - 1; i >= 0; --i)
            {
                if (AssetItems[i].DYAssetTag == assetTag)
                {
                    assetItem = AssetItems[i];
                    break;
                }
            }
        }

        if (null == assetItem && logErr)
        {
            DYLogger.LogError("cannot find assetTag : " + assetTag);
        }

        return assetItem;
    }

    /// <summary>
    /// 查询是否包含某个资源
    /// </summary>
    /// <param name="assetTag"></param>
    /// <returns></returns>
    public virtual bool ContainAsset(int assetTag)
    {
        // Passes logErr false, so a failed lookup is not logged.
        return !(null == GetAssetItem(assetTag, false));
    }
    #endregion

    #region IReleasable impl

    public virtual void Release()
    {
        //一级缓存回收
        for (int i = _cachedAssetGO.Count - 1; i >= 0; --i)
        {
            if (null == _cachedAssetGO[i])
            {
                continue;
            }

            GameObject.Destroy(_cachedAssetGO[i]);
        }

        if (null != AssetItems && AssetItems.Length > 0)
        {
            for (int i = AssetItems.Length - 1; i >= 0; --i)
            {
                // Disposes the bundle of every item, including duplicates, whether or not this
                // container created anything from it.
                ResourceManager.Instance.DisposeAssetBundle(AssetItems[i].DYAssetBundleName, true, false);
            }
        }
    }

    /// <summary>
    /// 释放某个资源, 高级版释放策略管理
    /// </summary>
    /// <param name="assetTag"></param>
    /// <param name="release"></param>
    public virtual void ReleaseAsset(int assetTag, bool release)
    {
        // An unknown tag passes an empty bundle name to ResourceManager.
        ResourceManager.Instance.DisposeAssetBundle(GetAssetBundleName(assetTag), true, release);
    }

    /// <summary>
    /// 默认会直接根据资源是否依赖其他资源，且已经载入进行处理
    /// </summary>
    /// <param name="assetTag"></param>
    public virtual void ReleaseAsset(int assetTag)
    {
        ReleaseAsset(assetTag, true);
    }
    #endregion
}
