/*
 * Fills one row of the detail panel's point list with a localized line giving a faction and its
 * points, and shows a marker only when that faction is the current player's.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 军团战详情分值说明面板.
/// </summary>
public class FactionWarDetailPointItem : BaseUI {
    [SerializeField]
    public Text TextPointDesc;
    [SerializeField]
    public GameObject SelfPlayerFactionMarkGO;

    public void UpdateData(FactionWarPointInfo pointInfo, bool isHighest) {
        TextPointDesc.text = GameMsgManager.GetMsg("FactionWar", "faction_point_desc", GameMsgManager.Instance.GetFactionMsg(pointInfo.Faction), pointInfo.Point);
        SelfPlayerFactionMarkGO.SetActive(pointInfo.Faction == InfoManager.Instance.CurPlayerInfo.FactionWarFaction);
    }
}
