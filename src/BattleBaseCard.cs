/*
 * Displays a battle card through one DescCard widget built from BaseCardPrefab inside
 * BaseCardContainer and refreshed from the card's base info on every UpdateData.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleBaseCard : BaseUI {
    public Transform BaseCardContainer;
    public GameObject BaseCardPrefab;
    protected BattleCardInfo _cardInfo;
    public BattleCardInfo CardInfo {
        get {
            return _cardInfo;
        }
    }

    protected DescCard BaseCardWidget { get; set; }

    public virtual void UpdateData(BattleCardInfo cardInfo) {
        UpdateBaseCard(cardInfo.BaseInfo);
        _cardInfo = cardInfo;
    }

    protected virtual void UpdateBaseCard(CardBaseInfo cardInfo) {
        // The widget is created on the first update only; later updates reuse it.
        if (null == BaseCardWidget) {
            BaseCardWidget = UIManager.Instance.CreateUIPrefab<DescCard>(BaseCardPrefab, BaseCardContainer);
        }

        BaseCardWidget.UpdateData(cardInfo);
    }
}
