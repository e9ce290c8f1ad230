/*
 * Runs the battle scene. InitController builds and registers the description, round, result,
 * discard and event-select panels, then sets up two BattleGame components (own side and enemy
 * side), then shows the prepare panel and sends a standby request. The cards, fields and target
 * cards the player picks are kept in three lists here. Select calls pass control to a
 * BattleActionProcessor, and BattleUseCard turns the lists into a use-card request and then clears
 * them. Server messages reach handlers registered in InitEvent; these update both BattleGame
 * instances, clear selections, or open the operation panel that matches the current event tag.
 */
using DG.Tweening;
using SprotoType;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 战斗场景控制器
/// </summary>
public class BattleSceneController : BaseSceneController, IBattleSceneController
{
    /// <summary>
    /// Indexed by depth through GetLayout: depth 2 holds the description and result panels, depth 1
    /// holds discard, select-card, prepare and event panels.
    /// </summary>
    public Transform[] UILayouts;
    public Canvas CanvasDefault;
    public GameObject BattleGameSelfGO;
    public GameObject BattleGameEnemyGO;
    [Header("Panels")]
    public GameObject CardDescPanelGO;
    public GameObject SkillDescPanelGO;
    [Space(10)]
    public GameObject BattleEventSelectCardPanelPrefab;
    [Space(10)]
    public GameObject BattlePreparePanelPrefab;
    public GameObject BattleRoundBeginPanelPrefab;
    public GameObject BattleRoundResultPanelPrefab;
    public GameObject BattleGameResultPanelPrefab;
    public GameObject BattleDiscardCardPanelPrefab;

    /// <summary>
    /// 相机-默认UI
    /// </summary>
    public Camera CamDefaultUI
    {
        get { return CanvasDefault.worldCamera; }
    }

    /// <summary>
    /// Assigned in InitGame from BattleGameSelfGO and BattleGameEnemyGO; the selection, query and
    /// event-handler methods read these, so they rely on InitGame having run.
    /// </summary>
    private BattleGame _battleGameSelf;
    private BattleGame _battleGameEnemy;
    /// <summary>
    /// Maps an event tag to its panel prefab; ProcessBattleEvent ignores any tag missing from this
    /// map. InitPanel fills it with a single entry, "event_select_card".
    /// </summary>
    private Dictionary<string, GameObject> _operationPanelPrefabDic;
    /// <summary>
    /// Holds the last panel opened by ProcessBattleEvent; ClearOperationPanel hides it but never
    /// sets it back to null.
    /// </summary>
    private BattleOperationPanel _showingOperationPanel;

    //战斗动作处理器
    private BattleActionProcessor _battleActionProcessor;

    #region 牌库选择
    /// <summary>
    /// 备战区面板
    /// </summary>
    private BattlePreparePanel _battlePreparePanel;
    #endregion

    #region 选择
    /// <summary>
    /// 手牌区选中的卡牌
    /// </summary>
    public bool IsHandCardAreaSelectedCard
    {
        get { return _battleGameSelf.IsHandCardAreaSelectedCard; }
    }
    /// <summary>
    /// 手牌区选中的卡牌
    /// </summary>
    public BattleCard HandCardAreaSelectedCard
    {
        // Returns null when the own-side game reports no hand selection, so callers get null
        // rather than a stale card.
        get { if (_battleGameSelf.IsHandCardAreaSelectedCard) { return _battleGameSelf.HandCardAreaSelectedCard; } else { return null; } }
    }

    /// <summary>
    /// 已选择卡牌
    /// </summary>
    private List<BattleCardInfo> _selectedCardList = new List<BattleCardInfo>();
    /// <summary>
    /// 已选择卡牌
    /// </summary>
    public bool IsSelectedCard
    {
        get { return _selectedCardList.Count > 0; }
    }
    /// <summary>
    /// 已选择卡牌列表
    /// </summary>
    public List<BattleCardInfo> SelectedCardList
    {
        get { return _selectedCardList; }
    }

    /// <summary>
    /// 已选中场
    /// </summary>
    private List<BattleFieldTargetInfo> _selectedField = new List<BattleFieldTargetInfo>();
    /// <summary>
    /// 已选择场列表
    /// </summary>
    public List<BattleFieldTargetInfo> SelectedFieldList
    {
        get { return _selectedField; }
    }

    /// <summary>
    /// 已选择 做为目标的卡牌
    /// </summary>
    private List<BattleCardInfo> _selectedCardForTargetList = new List<BattleCardInfo>();
    /// <summary>
    /// 已选择 做为目标的卡牌列表
    /// </summary>
    public List<BattleCardInfo> SelectedCardForTargetList
    {
        get { return _selectedCardForTargetList; }
    }

    #endregion

    #region 事件
    /// <summary>
    /// Cache of event panels keyed by event tag. InitPanel pre-fills "event_select_card", so
    /// ProcessBattleEvent reuses that instance and does not create a second one.
    /// </summary>
    private Dictionary<string, BattleOperationPanel> _operationPanelDic = new Dictionary<string, BattleOperationPanel>();
    #endregion

    protected override void InitController()
    {
        // Order matters: InitGame runs before StartGame, so both BattleGame components are
        // initialised before the standby request goes out.
        base.InitController();
        InitPanel();
        InitGame();
        StartGame();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        // Each registration here has a matching removal in RemoveEvent; a new handler needs to be
        // added in both places.
        EventDispatcher.Instance.RegistEvent((int)EEvent.BATTLE_QUIT_ROUND, OnQuitRound);
        EventDispatcher.Instance.RegistEvent((int)EEvent.BATTLE_SURRENDER, OnSurrender);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_finish_operation>(OnGameplayFinishOperation);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_update_profile>(OnGameplayUpdateProfile);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gamplay_update_process_area>(OnGameplayUpdateProcessArea);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_game_complete>(OnGameComplete);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_enter_idle>(OnGameplayEnterIdle);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_response_to_event>(OnGameplayResponseToEvent);
    }
    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent((int)EEvent.BATTLE_QUIT_ROUND, OnQuitRound);
        EventDispatcher.Instance.RemoveEvent((int)EEvent.BATTLE_SURRENDER, OnSurrender);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_finish_operation>(OnGameplayFinishOperation);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_update_profile>(OnGameplayUpdateProfile);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gamplay_update_process_area>(OnGameplayUpdateProcessArea);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_game_complete>(OnGameComplete);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_enter_idle>(OnGameplayEnterIdle);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_response_to_event>(OnGameplayResponseToEvent);
    }

    private void InitPanel()
    {
        // Only the round-result, game-result, discard and select-card panels get Init; the last
        // three receive this controller.
        CardDescPanel panelCardDesc = UIManager.Instance.CreateUI<CardDescPanel>(CardDescPanelGO, GetLayout(2), false);
        UIManager.Instance.RegistUI(panelCardDesc);

        BattleSkillDescPanel panelSkillDesc = UIManager.Instance.CreateUI<BattleSkillDescPanel>(SkillDescPanelGO, GetLayout(2), false);
        UIManager.Instance.RegistUI(panelSkillDesc);

        BattleRoundBeginPanel panelRoundBegin = UIManager.Instance.CreateUI<BattleRoundBeginPanel>(BattleRoundBeginPanelPrefab, GetLayout(2), false);
        UIManager.Instance.RegistUI(panelRoundBegin);

        BattleRoundResultPanel panelRoundResult = UIManager.Instance.CreateUI<BattleRoundResultPanel>(BattleRoundResultPanelPrefab, GetLayout(2), false);
        panelRoundResult.Init();
        UIManager.Instance.RegistUI(panelRoundResult);

        BattleGameResultPanel panelGameResult = UIManager.Instance.CreateUI<BattleGameResultPanel>(BattleGameResultPanelPrefab, GetLayout(2), false);
        panelGameResult.Init(this);
        UIManager.Instance.RegistUI(panelGameResult);

        BattleDiscardPanel panelDiscard = UIManager.Instance.CreateUI<BattleDiscardPanel>(BattleDiscardCardPanelPrefab, GetLayout(1), false);
        panelDiscard.Init(this);
        UIManager.Instance.RegistUI(panelDiscard);

        // The same prefab serves the select-card panel built eagerly here and any lazy creation in
        // ProcessBattleEvent under the same key.
        _operationPanelPrefabDic = new Dictionary<string, GameObject>() { { "event_select_card", BattleEventSelectCardPanelPrefab } };
        BattleActionSelectCardPanel panelSelectCard = UIManager.Instance.CreateUI<BattleActionSelectCardPanel>(BattleEventSelectCardPanelPrefab, GetLayout(1), false);
        panelSelectCard.Init(this);
        UIManager.Instance.RegistUI(panelSelectCard);
        _operationPanelDic.Add("event_select_card", panelSelectCard);

        //预选牌界面
        ShowPreparePanel(false);
    }
    private void InitGame()
    {
        //处理器
        _battleActionProcessor = new BattleActionProcessor(this);

        _battleGameSelf = BattleGameSelfGO.GetComponent<BattleGame>();
        _battleGameEnemy = BattleGameEnemyGO.GetComponent<BattleGame>();
        // Own side uses the local PlayerID, enemy side the enemy PlayerID from CurBattleInfo, so
        // the current battle info must already be set.
        _battleGameSelf.Init(this, InfoManager.Instance.PlayerID);
        _battleGameEnemy.Init(this, BattleManager.Instance.CurBattleInfo.PlayerInfoEnemy.PlayerID);
    }
    private void PlayerStandby()
    {
        BattleManager.Instance.RPCGameplayStandbyReq(null);
    }
    /// <summary>
    /// 开始游戏
    /// </summary>
    private void StartGame()
    {
        ShowPreparePanel(true);//预选牌界面
        PlayerStandby();
    }


    private void ShowPreparePanel(bool show)
    {
        // The prepare panel is created once, on the first call. InitPanel calls this with false
        // and StartGame with true, and both reuse the same instance.
        if (null == _battlePreparePanel)
        {
            _battlePreparePanel = UIManager.Instance.CreateUI<BattlePreparePanel>(BattlePreparePanelPrefab, GetLayout(1), false);
            _battlePreparePanel.InitBattleSceneController(this);
        }
        _battlePreparePanel.Show(show, true);
    }

    /// <summary>
    /// 获取已选择的卡牌
    /// </summary>
    /// <returns></returns>
    public List<BattleCardInfo> GetSelectedCardList()
    {
        return SelectedCardList;
    }

    /// <summary>
    /// 获取已选择的场
    /// </summary>
    /// <returns></returns>
    public List<BattleFieldTargetInfo> GetSelectedFieldList()
    {
        return SelectedFieldList;
    }

    /// <summary>
    /// 获取已选择做为目标的卡牌
    /// </summary>
    /// <returns></returns>
    public List<BattleCardInfo> GetSelectedCardForTargetList()
    {
        return SelectedCardForTargetList;
    }

    /// <summary>
    /// 在本游戏中根据坐标判断所在战区
    /// </summary>
    /// <param name="worldPos"></param>
    /// <returns></returns>
    public BattleArea GetAreaByPos(Vector3 worldPos)
    {
        // The own side is searched first and the enemy side only when that returns null; if
        // neither side matches, the result is null.
        BattleArea area = null;

        //己方战区
        area = _battleGameSelf.GetAreaByPos(worldPos);

        //对方战区
        if (null == area)
        {
            area = _battleGameEnemy.GetAreaByPos(worldPos);
        }
        return area;
    }
    /// <summary>
    /// 在本游戏中根据卡牌获取战区
    /// </summary>
    /// <param name="cardInfo"></param>
    /// <returns></returns>
    public BattleArea GetAreaByCardInfo(BattleCardInfo cardInfo)
    {

        // A card belongs to the own side only when its SidePlayerID equals the local PlayerID; any
        // other ID is looked up on the enemy side.
        if (cardInfo.SidePlayerID == InfoManager.Instance.PlayerID)
        {
            //己方卡牌
            return _battleGameSelf.GetAreaByCardInfo(cardInfo);
        }
        else
        {
            //对方卡牌
            return _battleGameEnemy.GetAreaByCardInfo(cardInfo);
        }
    }
    /// <summary>
    /// 查询该ID对应的卡牌是否被选中
    /// </summary>
    /// <param name="cardID"></param>
    /// <returns></returns>
    public bool CheckCardSelected(int cardID)
    {
        // Matches by CardID, not by reference, so a different BattleCardInfo object with the same
        // CardID counts as selected.
        for (int i = _selectedCardList.Count - 1; i >= 0; i--)
        {
            if (_selectedCardList[i].CardID == cardID)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 查询该目标场是否被选中
    /// </summary>
    /// <param name="field"></param>
    /// <returns></returns>
    public bool CheckFieldSelected(BattleFieldTargetInfo field)
    {
        return _selectedField.Contains(field);
    }
    /// <summary>
    /// 检查当前选择的卡牌是否能作为目标卡牌
    /// </summary>
    /// <param name="checkCardID"></param>
    /// <returns></returns>
    public bool CheckSelectedCardAvailableCardTarget(int checkCardID)
    {
        // Only the first selected card's CardTag is used. With no selection, or a tag of 0, this
        // returns false without asking the battle info.
        var cardTag = IsSelectedCard ? SelectedCardList[0].CardTag : 0;
        return cardTag > 0 && BattleManager.Instance.CurBattleInfo.CheckAvailableCardTarget(cardTag, checkCardID);
    }
    /// <summary>
    /// 检查点击的目标场是否合法
    /// </summary>
    /// <param name="field"></param>
    /// <returns></returns>
    public bool CheckSelectedCardAvailableFieldTarget(BattleFieldTargetInfo field)
    {
        bool result = false;
        // Returns false when no card is selected; otherwise field legality is judged for
        // SelectedCardList[0] only.
        if (SelectedCardList.Count > 0)
        {
            //检查是否可以选该目标
            BattleCardInfo selectedCard = SelectedCardList[0];
            result = BattleManager.Instance.CurBattleInfo.IsAvailableFieldTargetForCard(field, selectedCard);
        }
        return result;
    }

    /// <summary>
    /// 离开战备场景
    /// </summary>
    public void ExitGame()
    {
        // Battle state is reset before the main scene starts loading.
        BattleManager.Instance.Reset();
        SceneManager.Instance.LoadSceneAsync(Scene.MainScene);
    }
    /// <summary>
    /// 确认战斗-出牌结束
    /// </summary>
    public bool ConfirmBattleAction()
    {
        // Passes force = true, so the processor acts even when its normal conditions are not met.
        return ProcessBattleAction(true);
    }
    /// <summary>
    /// 清除所有选择的卡牌以及要操作的目标卡牌
    /// </summary>
    public void ClearSelection()
    {
        // Clears the highlight state in both BattleGame views, then empties all three lists. No
        // per-card BATTLE_SELECT_CARD_STATE_UPDATE event is sent here.
        UnSelectAllCard();
        UnSelectAllField();
        _selectedField.Clear();
        _selectedCardList.Clear();
        _selectedCardForTargetList.Clear();
    }

    /// <summary>
    /// 选择卡牌信息（仅用于类型操作卡面的效果，与使用卡牌无关）
    /// </summary>
    public void SelectCard(BattleCardInfo cardInfo)
    {
        SelectCard(cardInfo, true);
    }
    public void SelectCard(BattleCardInfo cardInfo, bool processAction)
    {
        // Removing any entry with the same CardID before appending moves a reselected card to the
        // end. Example: with [A, B], selecting A gives [B, A], so SelectedCardList[0] becomes B.
        // The select event fires with true even if the card was already selected.
        for (int i = _selectedCardList.Count - 1; i >= 0; i--)
        {
            if (_selectedCardList[i].CardID == cardInfo.CardID)
            {
                _selectedCardList.RemoveAt(i);
                break;
            }
        }
        _selectedCardList.Add(cardInfo);
        EventDispatcher.Instance.DispatchEvent((int)EEvent.BATTLE_SELECT_CARD_STATE_UPDATE, null, cardInfo, true);
        // Passing false updates the selection and fires the event without running the action
        // processor.
        if (processAction)
        {
            ProcessBattleAction();
        }
    }
    /// <summary>
    /// 取消选择卡牌
    /// </summary>
    /// <param name="cardInfo"></param>
    public void UnSelectCard(BattleCardInfo cardInfo)
    {
        // The deselect event fires only when a matching CardID was found and removed; an
        // unselected card is a no-op.
        for (int i = _selectedCardList.Count - 1; i >= 0; i--)
        {
            if (_selectedCardList[i].CardID == cardInfo.CardID)
            {
                _selectedCardList.RemoveAt(i);
                EventDispatcher.Instance.DispatchEvent((int)EEvent.BATTLE_SELECT_CARD_STATE_UPDATE, null, cardInfo, false);
                break;
            }
        }
    }
    /// <summary>
    /// 选择场
    /// </summary>
    /// <param name="field"></param>
    public void SelectField(BattleFieldTargetInfo field)
    {
        // A duplicate field is not added again, but ProcessBattleAction still runs.
        if (!_selectedField.Contains(field))
            _selectedField.Add(field);
        ProcessBattleAction();
    }
    /// <summary>
    /// 取消选场
    /// </summary>
    /// <param name="field"></param>
    public void UnSelectField(BattleFieldTargetInfo field)
    {
        // Unlike SelectField, this neither runs the action processor nor sends any event.
        _selectedField.Remove(field);
    }
    /// <summary>
    ///  选择做为目标的卡牌
    /// </summary>
    /// <param name="cardInfo"></param>
    /// <param name="isSelect"></param>
    public void SelectCardForTarget(BattleCardInfo cardInfo, bool isSelect)
    {
        // Any existing entry with this CardID is removed first. isSelect true re-adds it at the
        // end; false leaves it removed, and an absent card with false changes nothing.
        for (int i = _selectedCardForTargetList.Count - 1; i >= 0; i--)
        {
            if (_selectedCardForTargetList[i].CardID == cardInfo.CardID)
            {
                _selectedCardForTargetList.RemoveAt(i);
                break;
            }
        }

        if (isSelect)
        {
            _selectedCardForTargetList.Add(cardInfo);
        }
    }
    /// <summary>
    /// 使用卡牌
    /// </summary>
    public void BattleUseCard(BattleCardInfo cardInfo)
    {
        // Sends no area and position -1, which reaches the request as area type 0, player 0 and
        // position 0.
        BattleUseCard(cardInfo, null, -1);
    }
    /// <summary>
    /// 使用卡牌
    /// </summary>
    public void BattleUseCard(BattleCardInfo cardInfo, BattleArea area, int cardPosIndex)
    {
        List<int> cardTargetList = new List<int>(_selectedCardForTargetList.Count);
        _selectedCardForTargetList.ForEach((cardTargetInfo) =>
        {
            cardTargetList.Add(cardTargetInfo.CardID);
        });
        // Stays null when no field is selected, so the request gets null instead of an empty list.
        List<BattleFieldTargetInfo> selectFieldTargetList = null;
        if (_selectedField.Count > 0)
        {
            //是否有场可以为空
            var hasFieldAvailable = BattleManager.Instance.CurBattleInfo.HasFieldAvailable();

            selectFieldTargetList = new List<BattleFieldTargetInfo>(_selectedField.Count);
            BattleFieldTargetInfo selectedField;
            for (int i = _selectedField.Count - 1; i >= 0; i--)
            {
                selectedField = _selectedField[i];
                //选中的目标场在可使用列表中有效
                if (hasFieldAvailable || CheckSelectedCardAvailableFieldTarget(selectedField))
                {
                    selectFieldTargetList.Add(new BattleFieldTargetInfo(selectedField.SidePlayerID, selectedField.Field));
                }
            }
        }

        // area_type is set only for a BattleField, from its FieldType. Other areas send type 0
        // with their player ID, and a null area sends 0 for both.
        int area_type = 0;
        int area_player_id = 0;
        //操作卡需要的信息
        if (null != area)
        {
            if (area is BattleField)
            {
                area_type = (int)(area as BattleField).FieldType;
            }
            area_player_id = area.AreaPlayerInfo.PlayerID;
        }
        // cardPosIndex is shifted by one: zero-based slot 2 is sent as 3, and -1 is sent as 0.
        BattleManager.Instance.RPCGameplayUseCardReq(cardInfo.CardID, cardTargetList, selectFieldTargetList, area_type, cardPosIndex + 1, area_player_id, null);
        // Selections are cleared right after the request is sent, without waiting for a reply.
        ClearSelection();
    }
    /// <summary>
    /// 繼續
    /// </summary>
    public void BattleContinue()
    {
        // Sends the continue request only when CurBattleInfo allows it; otherwise nothing happens.
        if (BattleManager.Instance.CurBattleInfo.IsCanContinue)
            BattleManager.Instance.RPCGameplayContinueReq(null);
    }
    /// <summary>
    /// 跳过
    /// </summary>
    public void BattlePass()
    {
        // Pass and continue go through the same path, including the IsCanContinue check.
        BattleContinue();
    }

    /// <summary>
    /// 根据UI深度获取layout
    /// </summary>
    /// <param name="depth"></param>
    /// <returns></returns>
    private Transform GetLayout(int depth)
    {
        // A depth past the end logs an error and falls back to the last layout; for example, with
        // three layouts depth 5 returns UILayouts[2].
        if (depth < UILayouts.Length)
            return UILayouts[depth];
        else
        {
            DYLogger.LogError("GetLayout fail, depth=" + depth);
            return UILayouts[UILayouts.Length - 1];
        }
    }
    /// <summary>
    /// 处理战斗动作（条件足够的话）
    /// </summary>
    private bool ProcessBattleAction()
    {
        return ProcessBattleAction(false);
    }
    /// <summary>
    /// 处理战斗动作，
    /// 检查是否充足条件，
    /// 若充足（force=true则强制）则
    /// 清理已选择的卡牌及目标牌以及目标场
    /// 清理完成若是包含出牌的战斗动作状态则发动出牌请求
    /// 战斗动作状态改变后，检查下之前选牌时临时修改的权限（抵抗卡或牌库选择卡）
    /// 
    /// </summary>
    private bool ProcessBattleAction(bool force)
    {
        // Both overloads end here; the processor was built with this controller in InitGame.
        return _battleActionProcessor.ProcessBattleAction(force);
    }

    /// <summary>
    /// 取消选择所有卡牌
    /// </summary>
    private void UnSelectAllCard()
    {
        // Both sides are cleared, because selected cards may sit on either side.
        _battleGameSelf.UnSelectAllCard();
        _battleGameEnemy.UnSelectAllCard();
    }
    /// <summary>
    /// 取消选择所有场
    /// </summary>
    private void UnSelectAllField()
    {
        _battleGameSelf.UnSelectAllField();
        _battleGameEnemy.UnSelectAllField();
    }



    /// <summary>
    /// 处理战斗事件
    /// </summary>
    private void ProcessBattleEvent()
    {
        // Returns early when there is no event tag or the tag has no prefab; any panel already
        // showing stays as it is.
        BattleEventInfo EventInfo = BattleManager.Instance.CurBattleInfo.EventInfo;
        //若没有当前战斗事件
        if (string.IsNullOrEmpty(EventInfo.EventTag)) { return; }
        if (!_operationPanelPrefabDic.ContainsKey(EventInfo.EventTag)) { return; }
        BattleOperationPanel battleOperationPanel;
        //执行
        if (!_operationPanelDic.TryGetValue(EventInfo.EventTag, out battleOperationPanel))
        {
            // A panel is created only for a tag that has a prefab but no cached panel, then cached
            // so later events reuse it.
            battleOperationPanel = UIManager.Instance.CreateUI<BattleOperationPanel>(_operationPanelPrefabDic[EventInfo.EventTag], GetLayout(1));
            battleOperationPanel.Init(this);
            _operationPanelDic.Add(EventInfo.EventTag, battleOperationPanel);
        }
        // The panel is filled with the current event before it is shown.
        battleOperationPanel.UpdatePanel(EventInfo);
        battleOperationPanel.Show(true);

        _showingOperationPanel = battleOperationPanel;
    }
    private void ClearOperationPanel()
    {
        // Nothing is hidden until some event panel has been shown.
        if (null == _showingOperationPanel)
        {
            return;
        }
        _showingOperationPanel.Show(false);
    }

    #region 监听-事件
    /// <summary>
    /// 点击结束-结束本轮出牌
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="args"></param>
    private object OnQuitRound(string eventName, params object[] args)
    {
        // Ending the round goes through BattlePass, which sends a continue request only if
        // continuing is allowed.
        BattlePass();
        return null;
    }
    /// <summary>
    /// 认输
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    private object OnSurrender(string eventName, params object[] args)
    {
        // Surrender only logs here; no request is sent.
        DYLogger.Log("OnSurrender");
        return null;
    }
    /// <summary>
    /// 游戏结束
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    private object OnGameComplete(string eventName, params object[] args)
    {
        // args[0] is expected to be the game-complete request; its winner list is converted and
        // passed to the queued game-result panel.
        SprotoType.s2c.gameplay_game_complete.request request = args[0] as SprotoType.s2c.gameplay_game_complete.request;
        List<int> winner_list = Util.ConvertList(request.winner_list, true);
        UIManager.Instance.ShowUIQueued<BattleGameResultPanel>(true, 0, false, winner_list);
        return null;
    }
    /// <summary>
    /// 操作被响应完
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    private object OnGameplayFinishOperation(string eventName, params object[] args)
    {
        // Selections are cleared and the event panel hidden before both sides are told which
        // player finished.
        SprotoType.s2c.gameplay_finish_operation.request request = args[0] as SprotoType.s2c.gameplay_finish_operation.request;
        //清除界面的选项
        ClearSelection();
        ClearOperationPanel();
        _battleGameSelf.OnFinishOperation((int)request.player_id);
        _battleGameEnemy.OnFinishOperation((int)request.player_id);
        return null;
    }
    /// <summary>
    /// 更新profile
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    private object OnGameplayUpdateProfile(string eventName, params object[] args)
    {
        // Both sides refresh from the updated profile, since the message may concern either
        // player.
        _battleGameSelf.OnUpdateProfile();
        _battleGameEnemy.OnUpdateProfile();
        return null;
    }
    /// <summary>
    /// 进场更新战区
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    private object OnGameplayUpdateProcessArea(string eventName, params object[] args)
    {
        // Both sides refresh their process areas in the same way.
        _battleGameSelf.OnUpdateProcessArea();
        _battleGameEnemy.OnUpdateProcessArea();
        return null;
    }
    private object OnGameplayEnterIdle(string eventName, params object[] args)
    {
        //请求战斗操作（卡牌与场）
        _battleGameSelf.OnUpdateAction();
        _battleGameEnemy.OnUpdateAction();
        return null;
    }
    private object OnGameplayResponseToEvent(string eventName, params object[] args)
    {
        // Messages for other players are ignored. For the local player, actions on both sides are
        // refreshed before the event panel opens.
        SprotoType.s2c.gameplay_response_to_event.request request = args[0] as SprotoType.s2c.gameplay_response_to_event.request;
        //不是自己时不处理
        if (request.player_id != InfoManager.Instance.PlayerID)
        {
            return null;
        }
        //请求战斗操作（卡牌与场）
        _battleGameSelf.OnUpdateAction();
        _battleGameEnemy.OnUpdateAction();
        //弹出事件面板
        ProcessBattleEvent();
        return null;
    }
    #endregion
}
