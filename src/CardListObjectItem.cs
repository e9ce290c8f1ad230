/*
 * Shows one card of a list: UpdateData fills the name, field text and power from the card's config
 * entry and picks which frame objects are active. It also tracks whether the item is being dragged
 * or long-pressed, so that a drag suppresses the description popup and a drag or long press
 * suppresses the click. A long press opens CardDescPanel for the stored config, and releasing
 * hides it.
 */
using LitJson;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;

public class CardListObjectItem : BaseUI
{
    public GameObject LeaderObj;
    public GameObject FuObj;

    public GameObject CombatObj;
    public GameObject PosObj;
    public GameObject onemoreCard;
    public GameObject twomoreCard;
    public Text cardName;
    public Text cardPower;
    public Text cardPos;

    public Button btn;

    private CardConfigData _cardConfigData;

    /// <summary>
    /// Set by the drag begin and end handlers registered in InitEvent; while true, OnLongPressed
    /// does nothing and OnBtnClick returns early.
    /// </summary>
    private bool _isDragging;
    /// <summary>
    /// True from a long press until its release; OnBtnClick ignores clicks while it is set.
    /// </summary>
    private bool _isLongPressed;

    protected override void InitEvent()
    {
        base.InitEvent();
        btn.onClick.AddListener(OnBtnClick);
        LongPressEventTrigger.Get(gameObject).onLongPress.AddListener(OnLongPressed);
        LongPressEventTrigger.Get(gameObject).onLongPressRelease.AddListener(OnLongPressReleased);

        UIEventTrigger.Get(gameObject).OnDragBegin += (PointerEventData eventData) => { _isDragging = true; };
        UIEventTrigger.Get(gameObject).OnDragEnd += (PointerEventData enentData) => { _isDragging = false; };
    }

    /// <summary>
    /// The config lookup has to happen before OnLongPressed, which builds its description from the
    /// _cardConfigData stored at the end.
    /// </summary>
    public void UpdateData(CardInfo info, bool isMainLeader)
    {
        CardConfigData configData;
        CardConfig.Instance.Get(info.cardTag, out configData);
        cardName.text = GameMsgManager.Instance.GetCardMsg(configData.Tag, GameMsgConst.Key.name);
        cardPos.text = GameMsgManager.Instance.GetCardFieldMsg(configData.AvailableField);
        //Controls which division objects need to activate
        bool isLeader = configData.CardType == GameConst.CardType.kLeader;       
        // A leader card shows LeaderObj when it is the main leader and FuObj otherwise; any
        // non-leader shows the combat and position objects instead.
        LeaderObj.SetActive(isLeader && isMainLeader);
        FuObj.SetActive(isLeader && !isMainLeader);
        CombatObj.SetActive(!isLeader);
        PosObj.SetActive(!isLeader);
        cardPower.text = configData.CardBasePower.ToString();
        // The extra card backs stack by count: cardNum 1 shows neither, 2 shows one, 3 or more
        // shows both.
        onemoreCard.SetActive(info.cardNum > 1);
        twomoreCard.SetActive(info.cardNum > 2);

        _cardConfigData = configData;
    }

    /// <summary>
    /// Hides every frame object and blanks the three texts.
    /// </summary>
    void SetAllNotActive()
    {
        LeaderObj.SetActive(false);
        FuObj.SetActive(false);
        CombatObj.SetActive(false);
        PosObj.SetActive(false);
        onemoreCard.SetActive(false);
        twomoreCard.SetActive(false);

        cardName.text = string.Empty;
        cardPower.text = string.Empty;
        cardPos.text = string.Empty;
    }

    void OnBtnClick()
    {
        if (_isDragging || _isLongPressed)
        {
            return;
        }
    }

    /// <summary>
    /// 显示卡牌描述
    /// </summary>
    void OnLongPressed()
    {
        if (_isDragging)
        {
            return;
        }
        _isLongPressed = true;
        // The popup is anchored to this item's transform.
        UIManager.Instance.ShowUI<CardDescPanel>(true, new CardBaseInfo(_cardConfigData), transform);
    }

    void OnLongPressReleased()
    {
        _isLongPressed = false;
        UIManager.Instance.ShowUI<CardDescPanel>(false);
    }
}
