/*
 * A serializable entry that links a tag to an asset name, a bundle name and an optional prefab.
 * Entries are ordered by tag.
 */
using System;

[Serializable]
public class AssetItem : IComparable<AssetItem>
{
    public string DYAssetName;
    public string DYAssetBundleName;
    public int DYAssetTag;
    public UnityEngine.GameObject DYAssetPrefab;

    public int CompareTo(AssetItem other)
    {
        return this.DYAssetTag.CompareTo(other.DYAssetTag);
    }
}
