/*
 * Shows one card entry in the battle history: a self or enemy background, the card name, and
 * either the card image loaded by card tag or the faction card back. Long pressing asks the owning
 * BattleHistoryPanel to open the card description, and releasing closes it; a drag in progress
 * suppresses the open. Init(panel) must be called before the item is used or destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//历史记录中的卡牌显示
public class HistoryCardContentItem : BaseUI {

    #region 数据

    private BattleCardInfo _cardInfo;
    public BattleCardInfo CardInfo {
        get {
            return _cardInfo;
        }
    }

    private BattleHistoryPanel _historyPanel;

    /// <summary>
    /// Holds the card image instantiated for the current tag; it is replaced or destroyed when the
    /// tag changes.
    /// </summary>
    private GameObject _cachedCardImgGO;
    #endregion

    #region 组件
    //己方/敌方的背景标记
    public GameObject BGMarkSelfGO;
    public GameObject BGMarkEnemyGO;

    //卡牌名称
    public Text TextCardName;

    //卡片图片
    public RawImage ImgCardBack;
    public GameObject CardBackGO;
    public Transform CardImageContainer;

    public void Init(BattleHistoryPanel panel) {
        _historyPanel = panel;
    }
    #endregion

    #region 事件
    protected override void InitEvent() {
        base.InitEvent();
        var trigger = LongPressEventTrigger.Get(gameObject);
        trigger.onLongPress.AddListener(OnLongPress);
        trigger.onLongPressRelease.AddListener(OnLongPressRelease);
        trigger.IsLongPressIgnorePointExit = true;
        trigger.OnDragBegin += OnDragBegin;
        trigger.OnDragEnd += OnDragEnd;
    }

    protected override void RemoveEvent() {
        base.RemoveEvent();
    }

    #endregion

    #region functions
    /// <summary>
    /// Starts at -1 so the first UpdateData loads for any tag of 0 or above.
    /// </summary>
    private int _cachedCardTag = -1;

    public void UpdateData(BattleCardInfo cardInfo, int source_player) {
        BGMarkSelfGO.SetActive(source_player == BattleManager.Instance.BattlePlayerIDSelf);
        BGMarkEnemyGO.SetActive(source_player != BattleManager.Instance.BattlePlayerIDSelf);

        TextCardName.text = GameMsgManager.Instance.GetCardMsg(cardInfo.CardTag, GameMsgConst.Key.name);
        // The card back's faction comes from the source player's start-up info, not from the card.
        UpdateCardImg(cardInfo.CardTag, BattleManager.Instance.CurBattleInfo.GetStartUpAddtionInfo(source_player).CardSetFaction);
        _cardInfo = cardInfo;
    }

    protected virtual void UpdateCardImg(int cardTag, GameConst.CardFaction cardFaction) {
        // A repeated tag changes nothing, the card back included.
        if (_cachedCardTag == cardTag) {
            return;
        }

        _cachedCardTag = cardTag;
        if (cardTag > 0) {
            // The load finishes later. A failed load is logged, an image arriving after the
            // container is gone is destroyed, and otherwise the image replaces the previous one.
            AssetManager.Instance.GetAssetAsync<CardContainer>(cardTag, (GameObject cardImgGO, object[] userData) => {
                if (null == cardImgGO) {
                    DYLogger.LogError("UpdateCardImg faild! " + cardTag);
                    return;
                }

                if (null == CardImageContainer) {
                    Destroy(cardImgGO);
                    return;
                }

                if (null != _cachedCardImgGO) {
                    Destroy(_cachedCardImgGO);
                }

                _cachedCardImgGO = cardImgGO;
                cardImgGO.transform.SetParent(CardImageContainer, false);
            });
        }
        else {
            // Tags of 0 or below drop the loaded image and use the faction card back; CardBackGO
            // is shown only for tag 0.
            if (null != _cachedCardImgGO) {
                Destroy(_cachedCardImgGO);
            }
            ImgCardBack.texture = GenericResourceManager.Instance.GetCardBackTex(cardFaction);
        }

        CardBackGO.SetActive(cardTag == 0);
    }

    protected override void OnDestroy() {
        // Closing the description here keeps the panel from holding a destroyed item and turns its
        // scrolling back on.
        if (_historyPanel.ShowingCardDescItem == this) {
            _historyPanel.ShowCardDesc(this, false);
        }
        base.OnDestroy();
    }

    #endregion

    #region 响应事件
    private void OnLongPress() {
        // A long press that fires during a drag is ignored, so scrolling the list does not open a
        // description.
        if (_isDraging) {
            return;
        }

        _historyPanel.ShowCardDesc(this, true);
    }
    private void OnLongPressRelease() {
        _historyPanel.ShowCardDesc(this, false);
    }

    private bool _isDraging = false;
    private void OnDragBegin(PointerEventData eventData) {
        _isDraging = true;
    }

    private void OnDragEnd(PointerEventData eventData) {
        _isDraging = false;
    }

    private void OnApplicationFocus(bool focus) {
        // Losing focus clears the drag flag, so a missed drag end cannot block later long presses.
        if (!focus) {
            _isDraging = false;
        }
    }
    #endregion
}
