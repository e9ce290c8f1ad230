/*
 * Runs the 3D card battle scene. On start it registers with BattleManager and sets up the
 * animation, effect and audio controllers. It then builds the UI panels, binds the local player's
 * and the enemy's BattleGame3D sides, and sends a standby request. Server messages arrive through
 * EventDispatcher handlers, which refresh both sides, clear selection and open an operation panel
 * when the pending event belongs to the local player. Player input fills three shared selection
 * lists: cards, fields and target cards. Selecting can hand off to BattleActionProcessor, while
 * BattleUseCard packs the lists into a use-card request and then empties them. Every side lookup
 * compares a player ID with InfoManager's PlayerID, and any other ID maps to the enemy side.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using SprotoType;

public class BattleSceneController3D : BaseSceneController, IBattleSceneController
{
    /// <summary>
    /// Indexed by depth through GetLayout. The prepare panel uses depth 1 and every other panel
    /// here uses depth 2.
    /// </summary>
    public Transform[] UILayouts;

    public Canvas CanvasDefault;
    public Canvas CanvasUI;

    /// <summary>
    /// Parent transform that AddProcessCard moves cards under while they are being resolved.
    /// </summary>
    public Transform ProcessingCardContainer;

    public GameObject BattleGameSelfGO;
    public GameObject BattleGameEnemyGO;

    public GameObject BattleAnimationControllerGO;
    public GameObject BattleEffectControllerGO;
    public GameObject BattleAudioControllerGO;

    [Header("AreasPos")]
    public Transform PersonalDeckPosSelf;
    public Transform PersonalDeckPosEnemy;
    public Transform DiscardDeckPosSelf;
    public Transform DiscardDeckPosEnemy;

    [Header("Panels")]
    public GameObject CardDescPanelGO;
    public GameObject SkillDescPanelGO;

    [Space(10)]
    public GameObject BattleEventSelectCardPanelPrefab;
    public GameObject BattleEventAssignCardPosPanelPrefab;
    public GameObject BattleEventSelectFieldPanelPrefab;
    public GameObject BattleOpponentOperationPanelPrefab;

    [Space(10)]
    public GameObject BattlePreparePanelPrefab;
    public GameObject BattleRoundResultPanelPrefab;
    public GameObject BattleGameResultPanelPrefab;
    public GameObject BattleDiscardCardPanelPrefab;
    public GameObject BattleShowTimePanelPrefab;
    public GameObject BattleEnemyPassHintPrefab;
    public GameObject BattleInfoPanelPrefab;
    public GameObject BattleHistoryPanelPrefab;
    public GameObject GuideBattleControllerPrefab;

    /// <summary>
    /// Ordered list of selected cards. Index 0 is read as the acting card by both target checks,
    /// and SelectCard moves a card that is selected again to the end.
    /// </summary>
    private List<BattleCardInfo>             _selectedCardList        = new List<BattleCardInfo>();
    /// <summary>
    /// Selected field targets, kept free of duplicates through Contains, so they rely on
    /// BattleFieldTargetInfo equality.
    /// </summary>
    private List<BattleFieldTargetInfo>      _selectedField           = new List<BattleFieldTargetInfo>();
    /// <summary>
    /// Cards chosen as targets. Their CardIDs become the card target list of the use-card request.
    /// </summary>
    private List<BattleCardInfo>             _selectedCardForTargetList = new List<BattleCardInfo>();

    private BattleGame3D                     _battleGameSelf;
    private BattleGame3D                     _battleGameEnemy;

    private BattleAnimateController          _animateController;
    private BattleEffectController           _effectController;
    private BattleAudioController            _audioController;

    /// <summary>
    /// Maps server event tags to panel prefabs. ProcessBattleEvent shows a panel only for tags
    /// present in this map.
    /// </summary>
    private Dictionary<string, GameObject>    _operationPanelPrefabDic;
    /// <summary>
    /// Cache of created operation panels by event tag. InitPanel fills two entries, and any other
    /// mapped tag gets its panel on first use.
    /// </summary>
    private Dictionary<string, BattleOperationPanel> _operationPanelDic = new Dictionary<string, BattleOperationPanel>();
    /// <summary>
    /// Panel most recently shown by ProcessBattleEvent. ClearOperationPanel hides it but leaves the
    /// reference set, so hiding again just hides the same panel.
    /// </summary>
    private BattleOperationPanel _showingOperationPanel;

    private BattleActionProcessor            _battleActionProcessor;

    private BattlePreparePanel               _battlePreparePanel;

    private BattleShowTimePanel              _showTimePanel;

    /// <summary>
    /// Cards being resolved, keyed by CardID. An entry can outlive its GameObject, which
    /// GetProcessCard checks for.
    /// </summary>
    private Dictionary<int, BattleCard3D> _processingCardDic = new Dictionary<int, BattleCard3D>();

    #region Init

    /// <summary>
    /// Registers with BattleManager before base initialisation. It then inits the three helper
    /// controllers, the panels and both sides. StartGame runs last because it shows the prepare
    /// panel and sends the standby request, which need those objects to exist.
    /// </summary>
    protected override void InitController()
    {
        BattleManager.Instance.RegistController(this);
        base.InitController();

        _animateController = BattleAnimationControllerGO.GetComponent<BattleAnimateController>();
        _animateController.Init(this);

        _effectController = BattleEffectControllerGO.GetComponent<BattleEffectController>();
        _effectController.Init(this);

        _audioController = BattleAudioControllerGO.GetComponent<BattleAudioController>();
        _audioController.Init(this);

        this.InitPanel();
        this.InitGame();

        this.StartGame();
    }

    /// <summary>
    /// Each registration here has a matching removal in RemoveEvent. Adding or changing a handler
    /// needs the same edit in both methods, or a handler stays bound after the scene goes away.
    /// </summary>
    protected override void InitEvent()
    {
        base.InitEvent();
        EventDispatcher.Instance.RegistEvent(11001, _OnQuitRound);
        EventDispatcher.Instance.RegistEvent(11002, _OnSurrender);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_finish_operation>(_OnGameplayFinishOperation);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_update_profile>(_OnGameplayUpdateProfile);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gamplay_update_process_area>(_OnGameplayUpdateProcessArea);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_game_complete>(_OnGameComplete);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_enter_idle>(_OnGameplayEnterIdle);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_response_to_event>(_OnGameplayResponseToEvent);

        EventDispatcher.Instance.RegistEvent<bool>(GameEventConst.kOnApplicationFocus, _OnApplicationFocusHandler);

        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_log_endturn>(_OnLogEndTurn);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_notify_show_time_start>(_OnNotifyShowTimeStart);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent(11001, _OnQuitRound);
        EventDispatcher.Instance.RemoveEvent(11002, _OnSurrender);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_finish_operation>(_OnGameplayFinishOperation);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_update_profile>(_OnGameplayUpdateProfile);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gamplay_update_process_area>(_OnGameplayUpdateProcessArea);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_game_complete>(_OnGameComplete);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_enter_idle>(_OnGameplayEnterIdle);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_response_to_event>(_OnGameplayResponseToEvent);

        EventDispatcher.Instance.RemoveEvent<bool>(GameEventConst.kOnApplicationFocus, _OnApplicationFocusHandler);

        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_log_endturn>(_OnLogEndTurn);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_notify_show_time_start>(_OnNotifyShowTimeStart);
    }

    /// <summary>
    /// Panels registered with UIManager by type can be reached elsewhere by that type, for example
    /// ShowUIQueued&lt;BattleGameResultPanel&gt; in _OnGameComplete. The show-time panel is kept in
    /// a field instead of being registered.
    /// </summary>
    private void InitPanel()
    {
        // base panel
        CardDescPanel cardDescPanel = UIManager.Instance.CreateUI<CardDescPanel>(CardDescPanelGO, GetLayout(2), false);
        UIManager.Instance.RegistUI<CardDescPanel>(cardDescPanel);

        BattleSkillDescPanel skillDescPanel = UIManager.Instance.CreateUI<BattleSkillDescPanel>(SkillDescPanelGO, GetLayout(2), false);
        UIManager.Instance.RegistUI<BattleSkillDescPanel>(skillDescPanel);

        // common panel
        BattleRoundResultPanel roundResultPanel = UIManager.Instance.CreateUI<BattleRoundResultPanel>(BattleRoundResultPanelPrefab, GetLayout(2), false);
        roundResultPanel.Init(this);
        UIManager.Instance.RegistUI<BattleRoundResultPanel>(roundResultPanel);

        BattleGameResultPanel gameResultPanel = UIManager.Instance.CreateUI<BattleGameResultPanel>(BattleGameResultPanelPrefab, GetLayout(2), false);
        gameResultPanel.Init(this);
        UIManager.Instance.RegistUI<BattleGameResultPanel>(gameResultPanel);

        BattleDiscardPanel discardCardPanel = UIManager.Instance.CreateUI<BattleDiscardPanel>(BattleDiscardCardPanelPrefab, GetLayout(2), false);
        discardCardPanel.Init(this);
        UIManager.Instance.RegistUI<BattleDiscardPanel>(discardCardPanel);

        _showTimePanel = UIManager.Instance.CreateUI<BattleShowTimePanel>(BattleShowTimePanelPrefab, GetLayout(2), false);
        _showTimePanel.InitController(this);

        // operation panel
        _operationPanelPrefabDic = new Dictionary<string, GameObject>()
        {
            { "event_select_card", BattleEventSelectCardPanelPrefab },
            { "event_assign_position", BattleEventAssignCardPosPanelPrefab },
            { "event_select_row", BattleEventSelectFieldPanelPrefab },
        };

        BattleActionSelectCardPanel selectCardPanel = UIManager.Instance.CreateUI<BattleActionSelectCardPanel>(BattleEventSelectCardPanelPrefab, GetLayout(2), false);
        selectCardPanel.Init(this);
        UIManager.Instance.RegistUI<BattleActionSelectCardPanel>(selectCardPanel);
        // Pre-filling the cache means ProcessBattleEvent reuses this instance instead of creating
        // a second panel from the same prefab.
        _operationPanelDic.Add("event_select_card", selectCardPanel);

        BattleAssignCardPosPanel3D assignCardPosPanel = UIManager.Instance.CreateUI<BattleAssignCardPosPanel3D>(BattleEventAssignCardPosPanelPrefab, GetLayout(2), false);
        assignCardPosPanel.Init(this);
        UIManager.Instance.RegistUI<BattleAssignCardPosPanel3D>(assignCardPosPanel);
        _operationPanelDic.Add("event_assign_position", assignCardPosPanel);

        // others
        BattleOpponentOperationPanel opponentOperationHintPanel = UIManager.Instance.CreateUI<BattleOpponentOperationPanel>(BattleOpponentOperationPanelPrefab, GetLayout(2), false);
        // Created and initialised, but neither registered nor stored in a field here.
        opponentOperationHintPanel.Init();

        BattlePassHintPanel passHintPanel = UIManager.Instance.CreateUI<BattlePassHintPanel>(BattleEnemyPassHintPrefab, GetLayout(2), false);
        passHintPanel.Init();
        UIManager.Instance.RegistUI<BattlePassHintPanel>(passHintPanel);

        // These three sat shown in the battle scene itself.
        UIManager.Instance.CreateUI<BattleInfoPanel3D>(BattleInfoPanelPrefab, GetLayout(2));
        UIManager.Instance.CreateUI<BattleHistoryPanel>(BattleHistoryPanelPrefab, GetLayout(2));
        UIManager.Instance.CreateUI<GuideBattleController>(GuideBattleControllerPrefab, GetLayout(2));

        // Creates the prepare panel on layout depth 1 and leaves it hidden. StartGame shows it
        // afterwards.
        ShowPreparePanel(false);
    }

    /// <summary>
    /// Also called from ClearBattleData, which rebuilds the action processor and re-inits both
    /// sides. The self side takes InfoManager's PlayerID and the enemy side takes the enemy ID from
    /// CurBattleInfo.
    /// </summary>
    private void InitGame()
    {
        _battleActionProcessor = new BattleActionProcessor(this);

        _battleGameSelf = this.BattleGameSelfGO.GetComponent<BattleGame3D>();
        _battleGameEnemy = this.BattleGameEnemyGO.GetComponent<BattleGame3D>();
        _battleGameSelf.Init(this, InfoManager.Instance.PlayerID);
        _battleGameEnemy.Init(this, BattleManager.Instance.CurBattleInfo.PlayerInfoEnemy.PlayerID);
    }
    /// <summary>
    /// Sends the standby request with a null callback, so nothing here reacts to its response.
    /// </summary>
    private void PlayerStandby()
    {
        BattleManager.Instance.RPCGameplayStandbyReq(null);
    }

    private void StartGame()
    {
        ShowPreparePanel(true);

        PlayerStandby();
    }
    #endregion

    #region Panel

    public Camera CamDefault
    {
        get { return CanvasDefault.worldCamera; }
    }

    /// <summary>
    /// Expects a non-negative depth and at least one layout. With three layouts, depth 2 returns
    /// UILayouts[2], while depth 5 logs an error and also returns UILayouts[2], the last entry.
    /// </summary>
    private Transform GetLayout(int depth)
    {
        if (depth < UILayouts.Length)
        {
            return UILayouts[depth];
        }

        DYLogger.LogError("GetLayout fail, depth=" + depth);
        return this.UILayouts[this.UILayouts.Length - 1];
    }

    /// <summary>
    /// Creates the prepare panel on first call and reuses it afterwards. Every call passes the same
    /// argument array { true } to Show, whatever the value of show.
    /// </summary>
    private void ShowPreparePanel(bool show)
    {
        if (null == _battlePreparePanel)
        {
            _battlePreparePanel = UIManager.Instance.CreateUI<BattlePreparePanel>(BattlePreparePanelPrefab, GetLayout(1), false);
            _battlePreparePanel.InitBattleSceneController(this);
        }
        _battlePreparePanel.Show(show, new object[] { true });
    }
    public void ShowShowTimePanel(bool show)
    {
        this.ShowShowTimePanel(show, 0f);
    }
    /// <summary>
    /// Routed through UIManager's queue with the given delay. The one-argument overload passes a
    /// delay of 0.
    /// </summary>
    public void ShowShowTimePanel(bool show, float showDelay)
    {
        UIManager.Instance.ShowUIQueued(_showTimePanel, show, showDelay, true);
    }
    #endregion

    #region Game

    public BattleGame3D BattleGameSelf
    {
        get
        {
            return _battleGameSelf;
        }
    }

    /// <summary>
    /// Any player ID that is not the local one, including an unknown ID, returns the enemy side's
    /// position.
    /// </summary>
    public Transform GetProcessingCardPos(int playerID)
    {
        return playerID == InfoManager.Instance.PlayerID ? _battleGameSelf.ProcessingCardPos : _battleGameEnemy.ProcessingCardPos;
    }

    public BattleGame3D GetBattleGame(int playerID)
    {
        return playerID == InfoManager.Instance.PlayerID ? _battleGameSelf : _battleGameEnemy;
    }

    /// <summary>
    /// Checks the self side first, so if both sides could match a position the self area wins.
    /// Returns null when neither side has an area there.
    /// </summary>
    public BattleArea3D GetAreaByPos(Vector3 worldPos)
    {
        BattleArea3D area = null;
        area = _battleGameSelf.GetAreaByPos(worldPos);
        if (null == area)
        {
            area = _battleGameEnemy.GetAreaByPos(worldPos);
        }
        return area;
    }

    /// <summary>
    /// Chooses the side by the card's SidePlayerID. The same rule applies as elsewhere: anything
    /// but the local ID goes to the enemy game.
    /// </summary>
    public BattleArea3D GetAreaByCardInfo(BattleCardInfo cardInfo)
    {
        if (cardInfo.SidePlayerID == InfoManager.Instance.PlayerID)
        {
            return _battleGameSelf.GetAreaByCardInfo(cardInfo);
        }
        else
        {
            return _battleGameEnemy.GetAreaByCardInfo(cardInfo);
        }
    }

    private bool ProcessBattleAction()
    {
        // 有其他操作的时候不能发送
        return this.ProcessBattleAction(false);
    }
    /// <summary>
    /// force is true only through ConfirmBattleAction. The selection paths go through the
    /// parameterless overload with false.
    /// </summary>
    private bool ProcessBattleAction(bool force)
    {
        return _battleActionProcessor.ProcessBattleAction(force);
    }

    #endregion

    #region Battle Animation

    public BattleAnimateController AnimateController { get { return _animateController; } }

    #endregion

    #region Battle Effect

    public BattleEffectController EffectController { get { return _effectController; } }

    #endregion

    #region Battle Audio

    public BattleAudioController AudioController { get { return _audioController; } }

    #endregion

    #region Battle Opearation

    #region Select&Targeting

    public bool IsHandCardAreaSelectedCard
    {
        get
        {
            return _battleGameSelf.IsHandCardAreaSelectedCard;
        }
    }

    /// <summary>
    /// Returns null instead of the side's value whenever the hand area reports no selected card.
    /// </summary>
    public BattleCard3D HandCardAreaSelectedCard
    {
        get
        {
            if (_battleGameSelf.IsHandCardAreaSelectedCard)
            {
                return _battleGameSelf.HandCardAreaSelectedCard;
            }
            return null;
        }
    }

    public bool IsSelectedCard
    {
        get
        {
            return _selectedCardList.Count > 0;
        }
    }

    public List<BattleCardInfo> SelectedCardList
    {
        get { return _selectedCardList; }
    }

    public List<BattleFieldTargetInfo> SelectedFieldList
    {
        get { return _selectedField; }
    }

    public List<BattleCardInfo> SelectedCardForTargetList
    {
        get { return _selectedCardForTargetList; }
    }

    public List<BattleCardInfo> GetSelectedCardList()
    {
        return this.SelectedCardList;
    }

    public List<BattleFieldTargetInfo> GetSelectedFieldList()
    {
        return this.SelectedFieldList;
    }

    public List<BattleCardInfo> GetSelectedCardForTargetList()
    {
        return this.SelectedCardForTargetList;
    }

    /// <summary>
    /// Matches by CardID, so a different BattleCardInfo object for the same card counts as
    /// selected.
    /// </summary>
    public bool CheckCardSelected(int cardID)
    {
        for (int i = _selectedCardList.Count - 1; i >= 0; i--)
        {
            if (_selectedCardList[i].CardID == cardID)
            {
                return true;
            }
        }
        return false;
    }

    public bool CheckFieldSelected(BattleFieldTargetInfo field)
    {
        return _selectedField.Contains(field);
    }

    /// <summary>
    /// With no selection the tag is 0 and the result is false without asking CurBattleInfo. With
    /// the first selected card's tag above 0, CurBattleInfo decides whether checkCardID is a valid
    /// target.
    /// </summary>
    public bool CheckSelectedCardAvailableCardTarget(int checkCardID)
    {
        var cardTag = this.IsSelectedCard ? this.SelectedCardList[0].CardTag : 0;
        return cardTag > 0 && BattleManager.Instance.CurBattleInfo.CheckAvailableCardTarget(cardTag, checkCardID);
    }
    /// <summary>
    /// Uses only the first selected card. An empty selection returns false.
    /// </summary>
    public bool CheckSelectedCardAvailableFieldTarget(BattleFieldTargetInfo field)
    {
        var isAvailable = false;
        if (this.SelectedCardList.Count > 0)
        {
            var cardInfo = this.SelectedCardList[0];
            isAvailable = BattleManager.Instance.CurBattleInfo.IsAvailableFieldTargetForCard(field, cardInfo);
        }
        return isAvailable;
    }

    #endregion

    /// <summary>
    /// Resets BattleManager before the transfer panel appears. The main scene is loaded inside the
    /// callback whatever its success flag.
    /// </summary>
    public void ExitGame()
    {
        BattleManager.Instance.Reset();
        UIManager.Instance.GlobalCanvas.ShowGlobalTransferPanel(true, (bool success) => {
            SceneManager.Instance.LoadSceneAsync(Scene.MainScene);
        });
    }

    public bool ConfirmBattleAction()
    {
        return this.ProcessBattleAction(true);
    }

    /// <summary>
    /// First clears the visual selection on both sides, then empties all three lists. It runs after
    /// a card is used, after an operation finishes, at turn end and when focus returns.
    /// </summary>
    public void ClearSelection()
    {
        UnSelectAllCard();
        UnSelectAllField();
        _selectedField.Clear();
        _selectedCardList.Clear();
        _selectedCardForTargetList.Clear();
    }

    /// <summary>
    /// A second add with the same CardID keeps the first dictionary entry, but the given card is
    /// still reparented under ProcessingCardContainer.
    /// </summary>
    public void AddProcessCard(BattleCard3D card)
    {
        if (false == _processingCardDic.ContainsKey(card.CardInfo.CardID))
        {
            _processingCardDic.Add(card.CardInfo.CardID, card);
        }
        card.SetCardParent(this.ProcessingCardContainer, true);
    }
    /// <summary>
    /// Returns false when the ID is absent. It also returns false when the stored card has been
    /// destroyed, because Unity's == reports a destroyed object as null. In that case the out value
    /// still holds the stale reference.
    /// </summary>
    public bool GetProcessCard(int cardID, out BattleCard3D card)
    {
        var ret = _processingCardDic.TryGetValue(cardID, out card);
        if (ret)
        {
            ret = card != null && card.gameObject != null;
        }
        return ret;
    }

    public bool IsProcessingCard(int cardID)
    {
        BattleCard3D card;
        return GetProcessCard(cardID, out card);
    }

    public bool RemoveProcessCard(int cardID)
    {
        return this._processingCardDic.Remove(cardID);
    }
    /// <summary>
    /// Disposes from a copied array, so anything that changes _processingCardDic during DisposeCard
    /// does not break the loop.
    /// </summary>
    public void ClearProcessCard()
    {
        var cards = new BattleCard3D[this._processingCardDic.Count];
        _processingCardDic.Values.CopyTo(cards, 0);
        for (int i = cards.Length - 1; i >= 0; i--)
        {
            var card = cards[i];
            card.DisposeCard();
        }
    }
    /// <summary>
    /// Looks in the self side, then the enemy side, then the processing cards. The first hit wins.
    /// </summary>
    public bool GetCard(int cardID, out BattleCard3D card)
    {
        var ret = false;
        ret = _battleGameSelf.GetCard(cardID, out card);
        if (false == ret)
        {
            ret = _battleGameEnemy.GetCard(cardID, out card);
        }
        if (false == ret)
        {
            ret = this.GetProcessCard(cardID, out card);
        }
        return ret;
    }

    /// <summary>
    /// Selection and processing cards are cleared before the sides and CurBattleInfo are wiped.
    /// InitGame then re-inits both sides with fresh player IDs.
    /// </summary>
    public void ClearBattleData()
    {
        this.ClearSelection();
        this.ClearProcessCard();

        _battleGameSelf.ClearBattleData();
        _battleGameEnemy.ClearBattleData();
        BattleManager.Instance.CurBattleInfo.ClearBattleInfo();
        this.InitGame();
    }

    public bool IsPlayingInitHandCardAnim()
    {
        return null != this._battlePreparePanel && this._battlePreparePanel.IsPlayingInitHandCardAnim;
    }

    /// <summary>
    /// Removes an earlier entry with the same CardID before appending, so the list holds no
    /// duplicates. For example, selecting A on [A, B] gives [B, A]. Dispatches event 11003 with the
    /// card and true, then fires the guide trigger, and processes the action only when
    /// processAction is set.
    /// </summary>
    public void SelectCard(BattleCardInfo cardInfo, bool processAction)
    {
        for (int i = _selectedCardList.Count - 1; i >= 0; --i)
        {
            if (_selectedCardList[i].CardID == cardInfo.CardID)
            {
                _selectedCardList.RemoveAt(i);
                break;
            }
        }
        _selectedCardList.Add(cardInfo);

        EventDispatcher.Instance.DispatchEvent(11003, null, cardInfo, true);
        GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnCardSelection);

        if (processAction)
        {
            this.ProcessBattleAction();
        }
    }

    public void SelectCard(BattleCardInfo cardInfo)
    {
        this.SelectCard(cardInfo, true);
    }

    /// <summary>
    /// Removes at most one match. Event 11003 with false and the guide trigger fire only when a
    /// card was actually removed.
    /// </summary>
    public void UnSelectCard(BattleCardInfo cardInfo)
    {
        for (int i = _selectedCardList.Count - 1; i >= 0; --i)
        {
            if (_selectedCardList[i].CardID == cardInfo.CardID)
            {
                _selectedCardList.RemoveAt(i);
                EventDispatcher.Instance.DispatchEvent(11003, null, cardInfo, false);
                GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnCardUnselection);
                break;
            }
        }
    }

    /// <summary>
    /// A field already selected is not added again. The guide trigger and the non-forced action
    /// processing still run on every call.
    /// </summary>
    public void SelectField(BattleFieldTargetInfo field)
    {
        if (false == _selectedField.Contains(field))
        {
            _selectedField.Add(field);
        }
        GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnFieldSelection);

        this.ProcessBattleAction();
    }

    /// <summary>
    /// Unlike SelectField, this does not process a battle action.
    /// </summary>
    public void UnSelectField(BattleFieldTargetInfo field)
    {
        _selectedField.Remove(field);
        GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnFieldUnSelection);
    }

    /// <summary>
    /// Acts as a set update keyed by CardID. Any existing entry is removed first and re-added at
    /// the end only when isSelect is true, so selecting twice leaves one entry.
    /// </summary>
    public void SelectCardForTarget(BattleCardInfo cardInfo, bool isSelect)
    {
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

    public void BattleUseCard(BattleCardInfo cardInfo, System.Action<bool> useResponse)
    {
        // Passes Empty and -1, so the request carries row 0, position 0 and target player 0.
        this.BattleUseCard(cardInfo, BattleFieldTargetInfo.Empty, -1, useResponse);
    }
    /// <summary>
    /// Snapshots the selection into request data, sends the use-card RPC, and clears the selection
    /// right away instead of waiting for the response.
    /// </summary>
    public void BattleUseCard(BattleCardInfo cardInfo, BattleFieldTargetInfo area, int cardPosIndex, System.Action<bool> useResponse)
    {
        List<int> cardTargetList = new List<int>(this._selectedCardForTargetList.Count);
        this._selectedCardForTargetList.ForEach((cardTargetInfo) =>
        {
            cardTargetList.Add(cardTargetInfo.CardID);
        });

        // fieldList stays null when no field is selected. When CurBattleInfo reports
        // HasFieldAvailable, every selected field is kept. Otherwise only fields valid for the
        // first selected card are kept.
        List<BattleFieldTargetInfo> fieldList = null;
        if (this._selectedField.Count > 0)
        {
            bool hasAvailableField = BattleManager.Instance.CurBattleInfo.HasFieldAvailable();
            fieldList = new List<BattleFieldTargetInfo>(this._selectedField.Count);
            // Walks backwards, so fieldList is in reverse selection order. For example, selected
            // [F1, F2] becomes [F2, F1].
            for (int i = _selectedField.Count - 1; i >= 0; i--)
            {
                var field = _selectedField[i];
                if (hasAvailableField || CheckSelectedCardAvailableFieldTarget(field))
                {
                    // Sends clones, so the request does not share field objects with
                    // _selectedField.
                    fieldList.Add(field.Clone());
                }
            }
        }

        // Row and target player stay 0 unless a real area is given. The request sends cardPosIndex
        // + 1, so -1 becomes 0 and index 2 becomes 3.
        int targetCardRow = 0;
        int targetCardPlayerID = 0;
        if (area != BattleFieldTargetInfo.Empty)
        {
            targetCardRow = (int)area.Field;
            targetCardPlayerID = area.SidePlayerID;
        }

        // 使用卡片
        BattleManager.Instance.RPCGameplayUseCardReq(cardInfo.CardID, cardTargetList, fieldList, targetCardRow, cardPosIndex + 1, targetCardPlayerID, (rpcRsp) =>
        {
            // The callback receives only the response's result flag, and is skipped when
            // useResponse is null.
            var rsp = rpcRsp as SprotoType.c2s.gameplay_use_card.response;
            if (null != useResponse)
            {
                useResponse(rsp.result);
            }
        });

        // The guide trigger receives the same target data that was sent in the request, before
        // ClearSelection empties the lists.
        GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnCardUse,
            cardInfo.CardID, cardTargetList, fieldList, targetCardRow, targetCardPlayerID);

        // 重置选择列表
        this.ClearSelection();
    }

    public void BattleContinue()
    {
        this.BattleContinue(null);
    }
    /// <summary>
    /// Sends nothing when CurBattleInfo says continuing is not allowed. In that case onResponse is
    /// never called.
    /// </summary>
    public void BattleContinue(RpcRspHandler onResponse)
    {
        if (BattleManager.Instance.CurBattleInfo.IsCanContinue)
        {
            BattleManager.Instance.RPCGameplayContinueReq(onResponse);
        }
    }
    /// <summary>
    /// Passing goes through the continue request. Event 11013 with true is dispatched only when the
    /// server result is true.
    /// </summary>
    public void BattlePass()
    {
        this.BattleContinue((rpcRsp) =>
        {
            var rsp = rpcRsp as SprotoType.c2s.gameplay_continue.response;
            if (rsp.result)
            {
                EventDispatcher.Instance.DispatchEvent(11013, null, true);
            }
        });
    }
    #endregion

    #region Battle Areas
    public Transform GetPersonalDeckPos(int playerID)
    {
        return playerID == InfoManager.Instance.PlayerID ? this.PersonalDeckPosSelf : this.PersonalDeckPosEnemy;
    }
    public Transform GetDiscardDeckPos(int playerID)
    {
        return playerID == InfoManager.Instance.PlayerID ? this.DiscardDeckPosSelf : this.DiscardDeckPosEnemy;
    }
    #endregion

    #region Private Methods
    private void UnSelectAllCard()
    {
        _battleGameSelf.UnSelectAllCard();
        _battleGameEnemy.UnSelectAllCard();
    }

    private void UnSelectAllField()
    {
        _battleGameSelf.UnSelectAllField();
        _battleGameEnemy.UnSelectAllField();
    }

    /// <summary>
    /// Returns without showing anything when the event has no tag, belongs to another player, or
    /// has a tag without a mapped prefab.
    /// </summary>
    private void ProcessBattleEvent()
    {
        var eventInfo = BattleManager.Instance.CurBattleInfo.EventInfo;
        if (string.IsNullOrEmpty(eventInfo.EventTag))
        {
            return;
        }

        if (eventInfo.PlayerID != BattleManager.Instance.BattlePlayerIDSelf)
        {
            return;
        }

        if (false == this._operationPanelPrefabDic.ContainsKey(eventInfo.EventTag))
        {
            return;
        }

        BattleOperationPanel operationPanel;
        // Tags without a cached panel, such as event_select_row, get their panel created on layout
        // depth 2 and cached on first use.
        if (false == this._operationPanelDic.TryGetValue(eventInfo.EventTag, out operationPanel))
        {
            operationPanel = UIManager.Instance.CreateUI<BattleOperationPanel>(this._operationPanelPrefabDic[eventInfo.EventTag], GetLayout(2));
            operationPanel.Init(this);
            _operationPanelDic.Add(eventInfo.EventTag, operationPanel);
        }

        // The panel is refreshed with the current event info before it is shown. It is then
        // remembered so the finish-operation and game-complete handlers can hide it.
        operationPanel.UpdatePanel(eventInfo);
        operationPanel.Show(true);

        this._showingOperationPanel = operationPanel;
    }

    /// <summary>
    /// Hides the most recently shown operation panel. It does nothing if no operation panel has
    /// been shown yet.
    /// </summary>
    private void ClearOperationPanel()
    {
        if (null == _showingOperationPanel)
        {
            return;
        }
        _showingOperationPanel.Show(false);
    }

    #endregion

    #region EventHandler

    private object _OnQuitRound(string eventName, params object[] args)
    {
        this.BattlePass();
        return null;
    }

    private object _OnSurrender(string eventName, params object[] args)
    {
        DYLogger.Log("OnSurrender");
        return null;
    }

    /// <summary>
    /// The result panel is queued behind the animation queue by an empty animation with zero delay,
    /// so it appears after earlier animations. The operation panel is hidden immediately.
    /// </summary>
    private object _OnGameComplete(string eventName, params object[] args)
    {
        var request = args[0] as SprotoType.s2c.gameplay_game_complete.request;
        var winnerList = Util.ConvertList(request.winner_list, true);

        this.AnimateController.BattleEmptyAnimEnQueue(0f, (obj) =>
        {
            UIManager.Instance.ShowUIQueued<BattleGameResultPanel>(true, 0f, true, winnerList);
        });

        ClearOperationPanel();

        return null;
    }

    /// <summary>
    /// Clears the stored battle action, selection and operation panel. Both sides are told which
    /// player finished before each refreshes its actions.
    /// </summary>
    private object _OnGameplayFinishOperation(string eventName, params object[] args)
    {
        var request = args[0] as SprotoType.s2c.gameplay_finish_operation.request;

        BattleManager.Instance.CurBattleInfo.UpdateBattleAction(null);

        this.ClearSelection();
        this.ClearOperationPanel();
        _battleGameSelf.OnFinishOperation((int)request.player_id);
        _battleGameEnemy.OnFinishOperation((int)request.player_id);

        _battleGameSelf.OnUpdateAction();
        _battleGameEnemy.OnUpdateAction();

        return null;
    }

    private object _OnGameplayUpdateProfile(string eventName, params object[] args)
    {
        _battleGameSelf.OnUpdateProfile();
        _battleGameEnemy.OnUpdateProfile();

        return null;
    }

    /// <summary>
    /// Both sides refresh their process area for every such message, whichever player it concerns.
    /// </summary>
    private object _OnGameplayUpdateProcessArea(string eventName, params object[] args)
    {
        _battleGameSelf.OnUpdateProcessArea();
        _battleGameEnemy.OnUpdateProcessArea();

        return null;
    }

    private object _OnGameplayEnterIdle(string eventName, params object[] args)
    {
        _battleGameSelf.OnUpdateAction();
        _battleGameEnemy.OnUpdateAction();

        return null;
    }

    /// <summary>
    /// Actions are refreshed only when the local player is the one who responded.
    /// ProcessBattleEvent runs for every response.
    /// </summary>
    private object _OnGameplayResponseToEvent(string eventName, params object[] args)
    {
        var request = args[0] as SprotoType.s2c.gameplay_response_to_event.request;
        if (request.player_id == InfoManager.Instance.PlayerID)
        {
            _battleGameSelf.OnUpdateAction();
            _battleGameEnemy.OnUpdateAction();
        }
        this.ProcessBattleEvent();

        return null;
    }

    /// <summary>
    /// Only regaining focus clears the selection. Losing focus changes nothing.
    /// </summary>
    private object _OnApplicationFocusHandler(string eventName, bool focus)
    {
        if (focus)
        {
            this.ClearSelection();
        }
        return null;
    }

    private object _OnLogEndTurn(string eventName, params object[] args)
    {
        this.ClearSelection();
        return null;
    }

    /// <summary>
    /// A show_time_player of 0 leaves the show-time panel hidden. Any other value shows it with no
    /// delay.
    /// </summary>
    private object _OnNotifyShowTimeStart(string eventName, params object[] args)
    {
        var request = args[0] as SprotoType.s2c.gameplay_notify_show_time_start.request;
        if (request.show_time_player == 0)
        {
            return null;
        }
        ShowShowTimePanel(true);
        return null;
    }
    #endregion
}
