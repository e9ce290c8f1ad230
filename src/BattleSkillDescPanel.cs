/*
 * A panel that lists the skill text of each leader card a player holds, rebuilt from the current
 * battle info on every show. Each item is created from a prefab and filled with a name and
 * description looked up by CardTag.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleSkillDescItem : ImplMonoBehaviour
{
    public Text TextTitle;
    public Text ActiveSkillName;
    public Text ActiveSkillDesc;
    public Text PassiveSkillName;
    public Text PassiveSkillDesc;
    
    public void UpdateData(BattleCardInfo cardInfo)
    {
        TextTitle.text = GameMsgManager.Instance.GetCardMsg(cardInfo.CardTag, GameMsgConst.Key.name);
        // The active skill name is cleared, and the passive fields are not set here.
        ActiveSkillName.text = string.Empty;
        ActiveSkillDesc.text = GameMsgManager.Instance.GetCardMsg(cardInfo.CardTag, GameMsgConst.Key.desc);
    }
}

public class BattleSkillDescPanel : BaseUI
{
    public Transform SkillDescItemContainer;
    public GameObject SkillDescItemPrefab;

    public override void Show(bool show, params object[] args)
    {
        // args[0] must be the int player ID. A failed cast is logged, and player 0 is used
        // instead.
        if (show && args != null)
        {
            var playerID = 0;
            try
            {
                playerID = (int) args[0];
            }
            catch (System.Exception e)
            {
                DYLogger.LogError(e);
            }

            UpdatePanel(playerID);
        }

        base.Show(show, args);
    }

    private void UpdatePanel(int playerID)
    {
        var battleInfo = BattleManager.Instance.CurBattleInfo;
        var playerInfo = battleInfo.GetPlayerInfo(playerID);
        var heroList = playerInfo.LeaderCardList;

        // Clears the old items before building new ones, so repeated shows do not stack.
        Util.ClearChild(SkillDescItemContainer);
        BattleSkillDescItem heroItem;
        BattleSkillDescItem curSltHeroItem = null;
        for (int i = 0, count = heroList.Count; i < count; i++)
        {
            heroItem = CreateSkillDescItem(heroList[i], SkillDescItemContainer);
            if (heroList[i].CardID == playerInfo.LeaderCardID)
            {
                curSltHeroItem = heroItem;
            }
        }

        // The item for the player's current leader card, if any, is moved to sibling index 1, the
        // second child.
        if (null != curSltHeroItem)
        {
            curSltHeroItem.transform.SetSiblingIndex(1);
        }
    }

    private BattleSkillDescItem CreateSkillDescItem(BattleCardInfo cardInfo, Transform parent)
    {
        var item = UIManager.Instance.CreateUIPrefab<BattleSkillDescItem>(SkillDescItemPrefab, parent);
        item.UpdateData(cardInfo);
        return item;
    }
}
