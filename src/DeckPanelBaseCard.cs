/*
 * Base for deck panel cards: keeps the shown CardInfo and lazily creates one DescCard face, reused
 * on each update.
 */
using UnityEngine;

public class DeckPanelBaseCard : BaseUI {
    public Transform BaseCardContainer;
    public GameObject BaseCardPrefab;

    protected CardInfo _cardInfo = new CardInfo();
    public CardInfo CardInfo { get { return _cardInfo; } }

    protected DescCard BaseCardWidget { get; set; }
    /// <summary>
    /// The DescCard is created only on the first call; later calls just pass new data to it.
    /// </summary>
    protected virtual void UpdateBaseCard(CardBaseInfo cardInfo)   {
        if (null == BaseCardWidget)
        {
            BaseCardWidget = UIManager.Instance.CreateUIPrefab<DescCard>(BaseCardPrefab, BaseCardContainer);
        }
        BaseCardWidget.UpdateData(cardInfo);
    }

}
