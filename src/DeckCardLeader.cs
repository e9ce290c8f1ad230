using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A leader slot of the deck editor, the recommended deck preview and the single-mode deck preview.
/// A leader the player lacks is marked and greyed; in the editor a click takes such a leader out of
/// the deck. A long press shows the card's details.
/// </summary>
public class DeckCardLeader : BaseUI
{
    public GameObject DescCardLeaderPrefab;
    public Transform CardContainer;
    public GameObject NotHasMarkGO;

    private BaseDescCardLeader _descCardLeader;
    private CardInfo _notHasInfo;
    private bool _isGrey;

    protected override void InitEvent()
    {
        base.InitEvent();

        LongPressEventTrigger trigger = LongPressEventTrigger.Get(gameObject);
        trigger.IsLongPressIgnorePointExit = true;
        trigger.OnClick += OnClick;
        trigger.onLongPress.AddListener(OnLongPressed);
        trigger.onLongPressRelease.AddListener(OnLongPressReleased);
    }

    /// <summary>
    /// cardNum above 0 is the number of copies the player lacks; 0 means the leader is owned.
    /// </summary>
    public void SetNotHasInfo(CardInfo info)
    {
        _notHasInfo = info;
    }

    public void UpdateCardLeaderShow(CardConfigData data)
    {
        if (null == _descCardLeader)
        {
            _descCardLeader = UIManager.Instance.CreateUI<BaseDescCardLeader>(DescCardLeaderPrefab, CardContainer);
        }
        _descCardLeader.UpdateData(new CardBaseInfo(data));
        NotHasMarkGO.SetActive(_notHasInfo.cardNum > 0);
        SetCardGrey(_isGrey);
    }

    /// <summary>
    /// May come before UpdateCardLeaderShow; a missing leader stays grey either way.
    /// </summary>
    public void SetCardGrey(bool needGrey)
    {
        _isGrey = needGrey;
        if (null != _descCardLeader)
        {
            _descCardLeader.SetCardGrey(needGrey || _notHasInfo.cardNum > 0);
        }
    }

    private void OnClick(PointerEventData eventData)
    {
        DeckEditePanel editePanel = GetComponentInParent<DeckEditePanel>();
        if (null == editePanel || _notHasInfo.cardNum <= 0)
        {
            return;
        }
        editePanel.ChangeCacheLeaderCard(_notHasInfo);
    }

    private void OnLongPressed()
    {
        UIManager.Instance.ShowUI<CardDescPanel>(true, _descCardLeader.CardInfo, transform);
    }

    private void OnLongPressReleased()
    {
        UIManager.Instance.ShowUI<CardDescPanel>(false);
    }
}
