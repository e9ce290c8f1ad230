/*
 * A container for card sounds that keeps one CardAudioItem per card tag. GetAssetAsync answers at
 * once for tags the container does not have and for sounds already cached. Otherwise it asks
 * AssetManager to load the sound asynchronously, puts the new object under this container and
 * stores its component. Release destroys the created objects through the base class, then empties
 * the cache.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 卡牌声音
/// </summary>
public class CardAudioContainer : AssetContainer
{
    /// <summary>
    /// Maps a card tag to its loaded audio component. An entry whose value is null counts as not
    /// cached.
    /// </summary>
    Dictionary<int, CardAudioItem> _cachedAudioDic = new Dictionary<int, CardAudioItem>();

    public void GetAssetAsync(int cardTag, System.Action<CardAudioItem> loadDone)
    {
        // An unknown tag gets a null result straight away, without any loading.
        if (!ContainAsset(cardTag))
        {
            if (null != loadDone)
            {
                loadDone(null);
            }
            return;
        }

        // The dictionary lookup is not enough on its own: a cached component that Unity has
        // destroyed also compares equal to null, so the sound is loaded again.
        if (_cachedAudioDic.ContainsKey(cardTag) && null != _cachedAudioDic[cardTag])
        {
            if (null != loadDone)
            {
                loadDone(_cachedAudioDic[cardTag]);
            }
            return;
        }
        // Two requests for the same uncached tag can both start a load; the later result replaces
        // the earlier entry.
        AssetManager.Instance.GetAssetAsync<CardAudioContainer>(cardTag, 
                                                                (audioGO, userData) =>
                                                                {
                                                                    CardAudioItem cardAudio = null;
                                                                    if (null != audioGO)
                                                                    {
                                                                        audioGO.transform.SetParent(this.transform);
                                                                        // If the loaded object has no CardAudioItem, the
                                                                        // cache stores null and the callback receives null.
                                                                        cardAudio = audioGO.GetComponent<CardAudioItem>();

                                                                        //add to cache
                                                                        CardAudioItem oriCardItem = null;
                                                                        if (_cachedAudioDic.TryGetValue(cardTag, out oriCardItem))
                                                                        {
                                                                            if (null != oriCardItem)
                                                                            {
                                                                                GameObject.Destroy(oriCardItem);
                                                                            }
                                                                            _cachedAudioDic[cardTag] = cardAudio;
                                                                        }
                                                                        else
                                                                        {
                                                                            _cachedAudioDic.Add(cardTag, cardAudio);
                                                                        }
                                                                    }

                                                                    if (null != loadDone)
                                                                    {
                                                                        loadDone(cardAudio);
                                                                    }
                                                                }, null);     
    }

    public override void Release()
    {
        base.Release();

        // The cache is cleared after the base class has destroyed the instances it tracked.
        _cachedAudioDic.Clear();
    }
}
