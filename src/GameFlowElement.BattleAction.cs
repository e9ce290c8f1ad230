/*
 * Turns the player's current selection into battle requests. For each action listed as available
 * in the current battle info, it reads the selected cards or fields from the scene controller and
 * checks the count against that action's limits. When the count fits, it sends the matching
 * request through BattleManager. Actions that need a card pair are skipped unless force is set. If
 * any request went out, the controller's selection is cleared, and the caller learns whether
 * anything was sent.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 对战阶段行动流程处理
/// </summary>
public class BattleActionProcessor
{
    /// <summary>
    /// Keeps the scene controller that supplies the current card and field selections, and whose
    /// selection is cleared after a send.
    /// </summary>
    public BattleActionProcessor(IBattleSceneController controller)
    {
        Controller = controller;
    }

    private IBattleSceneController Controller
    {
        get;
        set;
    }

    /// <summary>
    /// 处理对战行动
    /// </summary>
    public Boolean ProcessBattleAction(Boolean force)
    {
        // Stays false unless some action passes its checks and sends a request; it decides both
        // the return value and whether the selection is cleared.
        Boolean reqSend = false;

        List<BattleActionInfo> needSelectedActionList = BattleManager.Instance.CurBattleInfo.AvailableActionList;
        BattleActionInfo actionInfo;
        // Every available action is tried in list order, so one call can send several requests if
        // the selection satisfies more than one action.
        for (Int32 i = 0, cnt = needSelectedActionList.Count; i < cnt; i++)
        {
            actionInfo = needSelectedActionList[i];
            // Without force, pair-selection actions are left for later; with force they are
            // handled like the rest.
            if (actionInfo.IsNeedSelectCardPair() && !force)
            {
                continue;
            }
            switch (actionInfo.BattleAction)
            {
                // kIdleUse sends nothing and leaves reqSend unchanged.
                case GameConst.BattleAction.kIdleUse:
                    break;
                case GameConst.BattleAction.kSelectCard:

                    List<BattleCardInfo> selectedCardList = Controller.GetSelectedCardList();
                    Int32 selectedCnt = selectedCardList.Count;

                    // A count passes when it lies in the inclusive Min..Max range or equals the
                    // number of selectable cards; e.g. with limit 1..2 and 3 selectable cards,
                    // selecting 2 or 3 passes, while 0 fails.
                    if (
                        (selectedCnt >= actionInfo.AvailableCardLimit.Min && selectedCnt <= actionInfo.AvailableCardLimit.Max)
                        || selectedCnt == actionInfo.GetAvailableCardCount()
                    )
                    {
                        // Only the card IDs are sent, in the controller's selection order.
                        List<Int32> tempCardIDList = new List<Int32>(selectedCnt);
                        selectedCardList.ForEach((cardInfo) =>
                        {
                            tempCardIDList.Add(cardInfo.CardID);
                        });

                        //进行行动,并发送至服务器
                        BattleManager.Instance.RPCGameplaySelectCard(tempCardIDList, OnReqResponse);

                        reqSend = true;
                    }
                    break;
                case GameConst.BattleAction.kAssignCardPosition:

                    List<BattleFieldTargetInfo> selectedFieldList = Controller.GetSelectedFieldList();
                    selectedCnt = selectedFieldList.Count;
                    // With no field selected, no request is made for this action.
                    if (selectedCnt == 0)
                    {
                        break;
                    }

                    // Only the first selected field is used; any further selections are ignored.
                    BattleFieldTargetInfo tempFieldInfo = selectedFieldList[0];

                    //进行行动,并发送至服务器
                    BattleManager.Instance.RPCGameplayAssignCardPosition(0, (Int32)tempFieldInfo.Field, tempFieldInfo.SidePlayerID, OnReqResponse);

                    reqSend = true;
                    break;
                case GameConst.BattleAction.kSelectRow:

                    selectedFieldList = Controller.GetSelectedFieldList();
                    selectedCnt = selectedFieldList.Count;

                    // Passes when every selectable row is chosen or at least Min are chosen; e.g.
                    // with Min 1 and 3 target rows, selecting 1, 2 or 3 passes and selecting none
                    // fails.
                    if (selectedCnt == actionInfo.AvailableFieldTargetList.Count || selectedCnt >= actionInfo.AvailableFieldTargetLimit.Min)
                    {
                        List<BattleFieldTargetInfo> tempFieldTargetInfo = new List<BattleFieldTargetInfo>(selectedCnt);
                        BattleFieldTargetInfo battleFieldTargetInfo;
                        // Each target is rebuilt as a new BattleFieldTargetInfo with the same
                        // player ID and field, so the request list does not share entries with the
                        // controller's list.
                        for (Int32 j = 0; j < selectedCnt; j++)
                        {
                            battleFieldTargetInfo = selectedFieldList[j];
                            tempFieldTargetInfo.Add(new BattleFieldTargetInfo(battleFieldTargetInfo.SidePlayerID, battleFieldTargetInfo.Field));
                        }

                        //进行行动,并发送至服务器
                        BattleManager.Instance.RPCGameplaySelectRowReq(tempFieldTargetInfo, OnReqResponse);

                        reqSend = true;
                    }
                    break;
            }
        }

        //恢复Controller的状态
        if (reqSend)
        {
            // Clearing happens once, after the loop, so every action in this pass sees the same
            // selection.
            Controller.ClearSelection();
        }
        return reqSend;
    }

    private void OnReqResponse(Sproto.SprotoTypeBase args)
    {

    }
}
