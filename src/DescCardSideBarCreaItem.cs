/*
 * Fills one generated-card entry of the side bar: name and description text come from the card
 * tag, the base card visuals come from the card's config, and the nation flag is turned off.
 */
using UnityEngine;
using UnityEngine.UI;


public class DescCardSideBarCreaItem : DeckPanelBaseCard
{
    public Text TextName;
    public Text TextDes;

    public void UpdateItem(int cardTag)
    {
        TextName.text = GameMsgManager.Instance.GetCardMsg(cardTag, GameMsgConst.Key.name);
        TextDes.text = GameMsgManager.Instance.GetCardMsg(cardTag, GameMsgConst.Key.desc);

        CardConfigData data;
        CardConfig.Instance.Get(cardTag, out data);
        UpdateBaseCard(new CardBaseInfo(data));
        this.BaseCardWidget.ShoeNationFlag(false);
    }
}
