/*
 * Detailed card view that keeps one BaseDescCard face per card type (leader, stratagem, unit).
 * Each face is created from its prefab the first time it is needed, then reused and toggled on and
 * off. It also shows description text, leader-only passive text and a faction flag. UpdateData
 * either refreshes the current face in place or switches to the cached face for the new type,
 * hiding the old one. Each face's art-load callback is routed to CacheDescardDoneCallBack, and
 * ShowDesc moves the card between a centre and a left anchor.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DescCard : BaseUI
{
    public GameObject DescCardLeaderPrefab;
    public GameObject DescCardStratagemPrefab;
    public GameObject DescCardUnitPrefab;

    public Transform CardContainer;
    public Transform RightCornerEffectContainer;

    public Transform CardParentTrans;
    public Transform CardCenterPos;
    public Transform CardAnchorLeftPos;

    //卡片描述
    public UnityEngine.UI.Text TextCardDesc;

    //被动
    public UnityEngine.UI.Text TextCardPassiveName;
    public UnityEngine.UI.Text TextCardPassiveDesc;

    //被动描述父节点
    public GameObject PassiveDescLayoutGO;

    //卡片描述父节点
    public GameObject CardDescLayout;

    public List<GameObject> NationFlagArray;

    /// <summary>
    /// Raised whenever the active face reports that its art has loaded, or that its tag was
    /// unchanged.
    /// </summary>
    public Action CacheDescardDoneCallBack;

    private BaseDescCard _baseDescCard;
    public BaseDescCard BaseDescCard
    {
        get
        {
            return _baseDescCard;
        }
    }

    public CardBaseInfo BaseInfo
    {
        get;
        private set;
    }

    /// <summary>
    /// One face per card type; the capacity of 3 matches the three types CreateCard has prefabs
    /// for.
    /// </summary>
    private Dictionary<GameConst.CardType, BaseDescCard> _cachedBaseCardDic = new Dictionary<GameConst.CardType, BaseDescCard>(3);

    protected override void InitUI()
    {
        base.InitUI();
        // Starts with both text sections hidden, which also places the card at the centre anchor.
        ShowDesc(false);
        ShowPassiveDesc(false);
    }

    public void UpdateData(CardBaseInfo info)
    {
        // Same type as the current face: it is refreshed in place and no other face is touched.
        if (null != _baseDescCard && _baseDescCard.CardInfo.CardType == info.CardType)
        {
            _baseDescCard.UpdateData(info);
            _baseDescCard.LoadCardImgCallback = delegate(int loadCardTag)
            {
                if (this.CacheDescardDoneCallBack != null)
                {
                    this.CacheDescardDoneCallBack();
                }
            };
        }
        else
        {
            BaseDescCard card = null;
            // kUnknow creates no face, so after the old face is hidden _baseDescCard becomes null.
            if (info.CardType != GameConst.CardType.kUnknow)
            {
                if (!_cachedBaseCardDic.TryGetValue(info.CardType, out card))
                {
                    card = CreateCard(info, CardContainer);
                    // Cached by type so switching back later reuses this instance instead of
                    // instantiating again.
                    _cachedBaseCardDic.Add(info.CardType, card);
                }
                else
                {
                    card.UpdateData(info);
                    card.LoadCardImgCallback = delegate (int loadCardTag)
                    {
                        if (this.CacheDescardDoneCallBack != null)
                        {
                            this.CacheDescardDoneCallBack();
                        }
                    };
                }
                card.Show(true);
            }

            // The previous face belongs to a different type here, so hiding it leaves only the new
            // face visible.
            if (null != _baseDescCard)
            {
                _baseDescCard.Show(false);
            }
            _baseDescCard = card;
        }
        TextCardDesc.text = GameMsgManager.Instance.GetCardMsg(info.CardTag, GameMsgConst.Key.desc);
        // Passive name and text are filled only for leaders and cleared for every other type.
        TextCardPassiveDesc.text = (info.CardType == GameConst.CardType.kLeader) ? GameMsgManager.Instance.GetCardMsg(info.CardTag, GameMsgConst.Key.passive) : string.Empty;
        TextCardPassiveName.text = (info.CardType == GameConst.CardType.kLeader) ? GameMsgManager.Instance.GetCardMsg(info.CardTag, GameMsgConst.Key.passive_name) : string.Empty;
        ShoeNationFlagWithFation(info.CardFaction);
        BaseInfo = info;
    }

    public void ShowDesc(bool show)
    {
        CardDescLayout.SetActive(show);
        // An open description moves the card to the left anchor, and a closed one recentres it.
        CardParentTrans.position = show ? CardAnchorLeftPos.position : CardCenterPos.position;
    }

    public void ShowPassiveDesc(bool show)
    {
        PassiveDescLayoutGO.SetActive(show);
    }

    public void ShoeNationFlag(bool show)
    {
        // Only hiding is handled: passing true changes nothing, and flags are turned on only by
        // ShoeNationFlagWithFation.
        if (!show && NationFlagArray.Count > 0)
        {
            for (int i = 0; i < NationFlagArray.Count; i++)
            {
                NationFlagArray[i].SetActive(false);
            }
        }
    }

    public void SetGrey(bool grey)
    {
        // The face is greyed through its own SetGrey so its stored flag also greys art that loads
        // later.
        Util.SetUIWidgetGrey(gameObject, grey, true);
        if (null != _baseDescCard)
        {
            _baseDescCard.SetGrey(grey);
        }
    }

    private void ShoeNationFlagWithFation(GameConst.CardFaction faciton)
    {
        // Every flag is hidden first, then at most one is shown. kShu maps to index 0, kTongYong
        // to 1, kWei to 2 and kWu to 3, so the list needs four entries; other factions leave all
        // flags hidden.
        if (NationFlagArray.Count <= 0)
        {
            return;
        }

        ShoeNationFlag(false);

        switch (faciton)
        {
            case GameConst.CardFaction.kShu:
                NationFlagArray[0].SetActive(true);
                break;
            case GameConst.CardFaction.kTongYong:
                NationFlagArray[1].SetActive(true);
                break;
            case GameConst.CardFaction.kWei:
                NationFlagArray[2].SetActive(true);
                break;
            case GameConst.CardFaction.kWu:
                NationFlagArray[3].SetActive(true);
                break;
            default:
                break;
        }

    }

    private BaseDescCard CreateCard(CardBaseInfo info, Transform parent)
    {
        GameObject prefab = null;
        switch (info.CardType)
        {
            case GameConst.CardType.kLeader:
                prefab = DescCardLeaderPrefab;
                break;
            case GameConst.CardType.kStratagem:
                prefab = DescCardStratagemPrefab;
                break;
            case GameConst.CardType.kUnit:
                prefab = DescCardUnitPrefab;
                break;
            default:
                DYLogger.LogError("CreateCard fail, get card type = " + info.CardType);
                return null;
        }
        // Any of the three prefabs works here because each face subclass is found as its
        // BaseDescCard base type.
        var widget = UIManager.Instance.CreateUI<BaseDescCard>(prefab, parent);
        widget.UpdateData(info);
        widget.LoadCardImgCallback = delegate (int loadCardTag)
        {
            if (this.CacheDescardDoneCallBack != null)
            {
                this.CacheDescardDoneCallBack();
            }
        };
        return widget;
    }
}
