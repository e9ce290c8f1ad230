/*
 * A leader card in the leader-confirm panel. A click passes the card to the panel through
 * SetSltLeaderCard, and UpdateSltImageGO shows or hides its selection image.
 * InitConfirmLeaderPanel must run before the first click.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleInitialLeaderCard_new : BattleBaseCard
{
    public GameObject SelectionImageGO;
    public Text TextCardPassiveDesc;

    private BattleConfirmHeroPanel _confirmLeaderPanel;

    protected override void InitEvent()
    {
        UIEventTrigger.Get(gameObject).OnClick += OnClick;
        base.InitEvent();
    }

    public void InitConfirmLeaderPanel(BattleConfirmHeroPanel confirmLeaderPanel)
    {
        _confirmLeaderPanel = confirmLeaderPanel;
    }

    public override void UpdateData(BattleCardInfo cardInfo)
    {
        base.UpdateData(cardInfo);
        this.BaseCardWidget.ShoeNationFlag(false);

        // Only leader-type cards show a passive description looked up by CardTag; every other card
        // gets an empty string.
        var isTextPassiveDescActive = cardInfo.CardType == GameConst.CardType.kLeader;
        var textPassiveDesc = isTextPassiveDescActive ? GameMsgManager.Instance.GetCardMsg(cardInfo.CardTag, GameMsgConst.Key.passive) : string.Empty;
        TextCardPassiveDesc.text = textPassiveDesc;
    }

    public void UpdateSltImageGO(bool isOn)
    {
        SelectionImageGO.SetActive(isOn);
    }

    private void OnClick(UnityEngine.EventSystems.PointerEventData eventData)
    {
        _confirmLeaderPanel.SetSltLeaderCard(this);
    }
}
