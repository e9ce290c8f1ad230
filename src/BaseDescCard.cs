/*
 * Shows a card's description face: name, power-rank marks, field marks, faction background, spy
 * mark, collection stars, keywords, and card art loaded asynchronously by tag. UpdateData(int)
 * looks up the config and hands a CardBaseInfo to UpdateData(CardBaseInfo), which calls each
 * part's update method and relies on a BaseCardWidget from a parent when none is assigned. The art
 * loader keeps the last requested tag and the art object currently shown. LoadCardImgCallback
 * fires once the art is in place, or at once when the tag is unchanged. The grey state is stored
 * so that art arriving later can be greyed to match.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class BaseDescCard : BaseUI
{
    public UnityEngine.UI.Text TextCardName;
    public GameObject[] PowerRankMarkArray;

    public CardAvilableFieldMarkItem[] AvailableFieldMarkArray;

    public GameObject[] FactionBGArray;

    public GameObject SpyMarkGO;

    public Transform CardImageContainer;
    public Transform CardCollectionRankContainer;
    public Transform CardKeywordContainer;
    public BaseCardWidget CardWidegt;

    /// <summary>
    /// Receives the card tag from OnUpdateCardImgCallback, after new art is attached or when the
    /// same tag is requested again.
    /// </summary>
    public Action<int> LoadCardImgCallback;
    /// <summary>
    /// The art instance currently parented under CardImageContainer, destroyed when newer art
    /// replaces it.
    /// </summary>
    private GameObject _cachedCardImgGO;
    /// <summary>
    /// Last requested tag, used to skip reloading and to drop stale async results. It starts at 0,
    /// so a first request for tag 0 loads nothing and only fires the callback.
    /// </summary>
    private int _cachedCardTag;

    public CardBaseInfo CardInfo
    {
        get;
        private set;
    }

    /// <summary>
    /// Kept so UpdateCardImgGreyStat can reapply grey to art that loads after SetGrey was called.
    /// </summary>
    private bool _isGrey = false;

    /// <summary>
    /// Falls back to a BaseCardWidget on this object or a parent, because UpdateData needs it for
    /// stars and keywords.
    /// </summary>
    protected virtual void CachedCardWidget()
    {
        if (null == CardWidegt)
        {
            CardWidegt = GetComponentInParent<BaseCardWidget>();
        }
    }


    public virtual void UpdateData(int cardTag)
    {
        CardConfigData data;
        CardConfig.Instance.Get(cardTag, out data);
        UpdateData(new CardBaseInfo(data));
    }

    public virtual void UpdateData(CardBaseInfo info)
    {
        CachedCardWidget();
        TextCardName.text = GameMsgManager.Instance.GetCardMsg(info.CardTag, GameMsgConst.Key.name);
        UpdatePowerRank(info.PowerRank);
        UpdateAvailableField(info.AvailableField);
        UpdateCardImg(info.CardTag);
        UpdateFactionBG(info.CardFaction);
        CardWidegt.UpdateCollectionRank(CardCollectionRankContainer, info.CollectionRank);
        CardWidegt.UpdateKeyWord(CardKeywordContainer, info.KeywordList);
        // The spy mark appears only when the role list has exactly one entry and that entry is
        // CARD_ROLE_DISLOYAL.
        SetSpyMark(info.Role.Count == 1 && info.Role[0] == GameConst.CARD_ROLE_DISLOYAL);

        CardInfo = info;
    }

    public virtual void SetGrey(bool grey)
    {
        _isGrey = grey;
        // The whole widget is greyed, then the art container is greyed again from the stored flag.
        // The same step runs when art arrives, so late art matches.
        Util.SetUIWidgetGrey(gameObject, grey, true);
        UpdateCardImgGreyStat();
    }

    protected void UpdateCardImgGreyStat()
    {
        Util.SetUIWidgetGrey(CardImageContainer.gameObject, this._isGrey, true);
    }

    protected virtual void SetSpyMark(bool value)
    {
        if (null != SpyMarkGO)
        {
            SpyMarkGO.gameObject.SetActive(value);
        }
    }

    protected virtual void UpdateCardImg(int cardTag)
    {
        // The same tag as the last request skips the load and fires the callback immediately.
        if (this._cachedCardTag == cardTag)
        {
            OnUpdateCardImgCallback(cardTag);
            return;
        }
        // The tag is recorded before the async request so the callback can tell whether a newer
        // request replaced it.
        this._cachedCardTag = cardTag;
        AssetManager.Instance.GetAssetAsync<CardContainer>(cardTag, (cardImgGO, userData) =>
        {
            if (null == cardImgGO)
            {
                DYLogger.LogError("UpdateCardImg faild! " + cardTag);
                return;
            }
            // A newer tag was requested while this load was pending; its art is not shown.
            if (this._cachedCardTag != cardTag)
            {
                Destroy(cardImgGO);
                return;
            }
            // The container may have been destroyed while loading, so the art has nowhere to go
            // and is discarded.
            if (null == CardImageContainer)
            {
                Destroy(cardImgGO);
                return;
            }
            // Earlier art is destroyed so the container holds one art object at a time.
            if (null != this._cachedCardImgGO)
            {
                Destroy(this._cachedCardImgGO);
            }
            this._cachedCardImgGO = cardImgGO;
            // Passing false keeps the art's local layout relative to the container instead of its
            // world position.
            cardImgGO.transform.SetParent(CardImageContainer, false);
            OnUpdateCardImgCallback(cardTag);
        });
    }

    protected virtual void UpdatePowerRank(GameConst.CardPowerRank rank)
    {
        // Same 1-based rule as the base card: rank 1 shows mark 0, and 0 hides all.
        var index = (int)rank;
        for (int i = 0, count = PowerRankMarkArray.Length; i < count; ++i)
        {
            PowerRankMarkArray[i].SetActive(i + 1 == index);
        }
    }

    protected virtual void UpdateAvailableField(List<GameConst.BattleFieldType> fieldList)
    {
        // A null list leaves every mark as it was. Otherwise each mark item decides on its own, so
        // more than one can show if configured with equal sets.
        if (fieldList != null)
        {
            for (int i = 0, count = AvailableFieldMarkArray.Length; i < count; ++i)
            {
                AvailableFieldMarkArray[i].UpdateMarkStat(fieldList);
            }
        }
    }

    protected virtual void UpdateFactionBG(GameConst.CardFaction faction)
    {
        // The faction value is 1-based: faction 1 shows background 0, and faction 0 hides every
        // background.
        var index = (int)faction;
        for (int i = 0, count = FactionBGArray.Length; i < count; ++i)
        {
            FactionBGArray[i].SetActive(i == index - 1);
        }
    }

    protected virtual void OnUpdateCardImgCallback(int cardTag)
    {
        UpdateCardImgGreyStat();
        if (LoadCardImgCallback != null)
        {
            LoadCardImgCallback(cardTag);
        }
    }
}
