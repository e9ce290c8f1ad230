/*
 * Separator row in the history list that shows the turn number through the battle_scene round_num
 * message.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//回合隔离的显示
public class HistoryCardContentItem_Roundline : BaseUI {
    #region 组件
    public Text TextRound;
    #endregion

    #region functions

    public void UpdateData(int round) {
        TextRound.text = GameMsgManager.GetMsg("battle_scene", "round_num", round);
    }
    #endregion
}
