/*
 * Fills a card view's text fields and power-rank marks from a CardBaseInfo. Awake runs InitCard
 * and then InitEvent as hooks for subclasses. OnDestroy calls RemoveEvent, so anything hooked up
 * in InitEvent can be undone there.
 */
using UnityEngine;

public class BaseCard : ImplMonoBehaviour
{
    public UnityEngine.UI.Text TextCardName;
    public UnityEngine.UI.Text TextCardPower;
    public UnityEngine.UI.Text TextCardType;
    public UnityEngine.UI.Text TextAvailableField;
    public UnityEngine.UI.Text TextRole;
    public GameObject[] PowerRankMarkArray;
    public UnityEngine.UI.Text TextDesc;
    public UnityEngine.UI.Text TextKeyword;
    [Tooltip("效果计时器")]
    public UnityEngine.UI.Text TextCountdown;

    /// <summary>
    /// Assigned only at the end of UpdateData, so it stays null until the first update.
    /// </summary>
    protected CardBaseInfo _baseInfo;
    public CardBaseInfo BaseInfo
    {
        get
        {
            return _baseInfo;
        }
    }

    protected override void Awake()
    {
        base.Awake();
        InitCard();
        InitEvent();
    }

    protected virtual void InitCard()
    {
    }

    protected virtual void InitEvent()
    {
    }

    protected virtual void RemoveEvent()
    {
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        RemoveEvent();
    }

    protected virtual void UpdatePowerRank(GameConst.CardPowerRank rank)
    {
        // The rank's integer value is treated as 1-based: mark i is shown only when i + 1 equals
        // it, so rank 2 shows the second mark. A value of 0, or one above the array length, leaves
        // every mark hidden.
        var index = (int)rank;
        for (int i = 0, count = PowerRankMarkArray.Length; i < count; ++i)
        {
            PowerRankMarkArray[i].SetActive(i + 1 == index);
        }
    }

    public virtual void UpdateData(CardBaseInfo info)
    {
        TextCardName.text = GameMsgManager.Instance.GetCardMsg(info.CardTag, GameMsgConst.Key.name);
        TextCardPower.text = info.CardPower.ToString();
        TextCardType.text = string.Format("T{0}", info.CardType);
        TextAvailableField.text = GameMsgManager.Instance.GetCardFieldMsg(info.AvailableField);
        // Cleared before appending so keywords from an earlier update don't pile up. Each keyword
        // is followed by "/", so keywords A and B give "A/B/".
        TextKeyword.text = string.Empty;
        info.KeywordList.ForEach(keyword =>
        {
            TextKeyword.text += keyword.ToString() + "/";
        });
        TextCountdown.text = info.CardCountDown.ToString();
        TextDesc.text = GameMsgManager.Instance.GetCardMsg(info.CardTag, GameMsgConst.Key.desc);
        UpdatePowerRank(info.PowerRank);

        // Stored after all fields are filled, so BaseInfo only changes once the whole view
        // reflects the new data.
        _baseInfo = info;
    }
}
