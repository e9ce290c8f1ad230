/*
 * Hand area of the game's owning player: each refresh syncs its cards from that player's hand list
 * and shows the card count.
 */
using UnityEngine;
using System.Collections.Generic;

using UnityEngine.UI;

public class BattleHandCardArea : BattleArea
{
    public Text TextHandCardNum;
    public void Init(BattleGame game)
    {
        base.Init(BattleAreaType.kHand, game);
    }

    public override void UpdateArea()
    {
        base.UpdateArea();
        List<BattleCardInfo> cardinfos = AreaPlayerInfo.HandCardInfoList;
        this.UpdateCards(cardinfos);
        TextHandCardNum.text = cardinfos.Count.ToString();
    }
}
