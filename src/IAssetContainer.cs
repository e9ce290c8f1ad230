using UnityEngine;

/// <summary>
/// 资源容器接口: creates and releases tagged assets; implemented by AssetContainer and by
/// AssetContainerProxy, which forwards to the container it loaded.
/// </summary>
public interface IAssetContainer
{
    GameObject CreateAssetGO(int assetTag, Transform parent, bool usePool);
    GameObject CreateAssetGO(int assetTag);
    void ReleaseAsset(int assetTag, bool release);
    string GetAssetName(int assetTag);
    string GetAssetBundleName(int assetTag);
}
