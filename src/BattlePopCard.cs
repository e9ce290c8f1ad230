/*
 * A card in the operation panel's pop-up. Selection lives in BattleOperationPanel; this card shows
 * only the mark. A click toggles the selection through the panel. Event 11003 makes every pop card
 * refresh its mark. A long press shows the card description.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BattlePopCard : BattleBaseCard
{
    public GameObject SelectedMarkGO;
    public GameObject AllSeeMarkGO;
    public GameObject SelectedEffectGO;
    public GameObject SelectedEffect_StratagemGO;
    public RawImage ImgCardBack;

    private BattleOperationPanel _operationPanel;

    /// <summary>
    /// Must run before UpdateData, because UpdateSelectStat reads _operationPanel.
    /// </summary>
    public void Init(BattleOperationPanel operationPanel)
    {
        _operationPanel = operationPanel;
        Init();
    }

    public override void UpdateData(BattleCardInfo cardInfo)
    {
        base.UpdateData(cardInfo);

        // The AllSee mark is optional and appears only for public cards in the hand.
        if (null != AllSeeMarkGO)
        {
            AllSeeMarkGO.SetActive(cardInfo.AllSee && cardInfo.CardArea == GameConst.CardArea.kHand);
        }
        this.BaseCardWidget.ShoeNationFlag(false);
        // Exactly one selection effect is active: the stratagem variant for stratagem cards and
        // the plain one for every other type.
        SelectedEffect_StratagemGO.SetActive(cardInfo.CardType == GameConst.CardType.kStratagem);
        SelectedEffectGO.SetActive(!(cardInfo.CardType == GameConst.CardType.kStratagem));

        // A CardTag of 0 shows the card back, textured with the keeper's card-set faction.
        var isBack = cardInfo.CardTag == 0;
        if (isBack)
        {
            var faction = BattleManager.Instance.CurBattleInfo.GetPlayerInfo(cardInfo.CardKepper).CardSetFaction;
          
            ImgCardBack.texture = GenericResourceManager.Instance.GetCardBackTex(faction);
        }
        ImgCardBack.gameObject.SetActive(isBack);

        UpdateSelectStat();
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        LongPressEventTrigger.Get(gameObject).onLongPress.AddListener(OnLongPress);
        LongPressEventTrigger.Get(gameObject).onLongPressRelease.AddListener(OnLongPressRelease);

        UIEventTrigger.Get(gameObject).OnClick += OnCardClick;
        EventDispatcher.Instance.RegistEvent(11003, OnCardSelection);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent(11003, OnCardSelection);
    }

    private void UpdateSelectStat()
    {
        SelectedMarkGO.SetActive(_operationPanel.IsSelectedCard(CardInfo.CardID));
    }

    private void OnCardClick(PointerEventData eventData)
    {
        if (_longPressed)
        {
            return;
        }

        _operationPanel.SelectCard(CardInfo, !_operationPanel.IsSelectedCard(CardInfo.CardID));
    }


    private void OnLongPress()
    {
        _longPressed = true;
        UIManager.Instance.ShowUI<CardDescPanel>(true, CardInfo.BaseInfo, transform as RectTransform);
    }

    private void OnLongPressRelease()
    {
        _longPressed = false;
        UIManager.Instance.ShowUI<CardDescPanel>(false);
    }

    private bool _longPressed;

    private object OnCardSelection(string eventName, params object[] args)
    {
        UpdateSelectStat();
        return null;
    }
}
