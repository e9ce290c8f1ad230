/*
 * Shows one player's side of a 3D battle: rank trophy, name, deck and discard counts, faction card
 * backs, the pass flag, an operation mask and up to three leader cards. Init(game) stores the
 * BattleGame3D. Its OwnerPlayerID chooses which player's data UpdatePanel and UpdateLeaderCard
 * read from BattleManager. Registered events refresh the leader cards, show or hide the operation
 * mask from server messages, let the guide switch discard clicks on and off, and enable leader
 * dragging on this player's turn. They also dim leader cards while another card is dragged. Leader
 * cards are created lazily, cached by list index, and stay hidden until their appear effect is
 * about to finish.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SprotoType;
using TMPro;
/// <summary>
/// 玩家信息面板
/// </summary>
public class BattlePlayerInfoPanel3D : BaseUI
{
    #region const variable

    #endregion

    #region public variable
    public Renderer RankTrophyRender;
    /// <summary>
    /// 头像的名字Txt
    /// </summary>
    public TextMesh TextPlayerName;
    /// <summary>
    /// 牌库节点
    /// </summary>
    public GameObject DeckNumGO;
    /// <summary>
    /// 弃牌节点
    /// </summary>
    public GameObject DiscardNumGO;
    /// <summary>
    /// 魔导节点
    /// </summary>
    public GameObject DestroyNumGO;
    /// <summary>
    /// 牌库文本
    /// </summary>
    public TextMeshPro TextDeckNum;
    /// <summary>
    /// 弃牌库文本
    /// </summary>
    public TextMeshPro TextDiscardNum;
    /// <summary>
    /// 一张领导者卡牌时的节点
    /// </summary>
    public Transform LeaderCardContainer_1;
    /// <summary>
    /// 两张领导者卡牌时的节点
    /// </summary>
    public Transform[] LeaderCardContainer_2;
    /// <summary>
    /// 三张领导者卡牌时的节点
    /// </summary>
    public Transform[] LeaderCardContainer_3;
    /// <summary>
    /// 领导者卡牌预制
    /// </summary>
    public GameObject LeaderCardPrefab;
    /// <summary>
    /// pass状态的标记
    /// </summary>
    public GameObject PassedMarkGO;
    /// <summary>
    /// 各派牌库背景的材质
    /// </summary>
    public Renderer DeckCardBackRender;
    /// <summary>
    /// 各派弃牌库背景的材质
    /// </summary>
    public Renderer DiscardCardBackRender;
    /// <summary>
    /// 操作遮罩
    /// </summary>
    public GameObject OperationMaskGO;
    
    /// <summary>
    /// 该玩家触发被动时播放的特效终点节点
    /// </summary>
    public Transform PassiveEffectPos;
    /// <summary>
    /// 触发被动时播放的文本
    /// </summary>
    public TextMeshPro TextTriggerPassive;

    #endregion

    #region private variable
    /// <summary>
    /// Set only by Init(game). UpdatePanel, UpdatePassEffect and leader card creation dereference
    /// it, so Init(game) must run before them.
    /// </summary>
    private BattleGame3D _game = null;

    /// <summary>
    /// The player info from the last UpdatePanel call, stored at its end. It stays null until then,
    /// which is why the server event handlers check it first.
    /// </summary>
    private BattlePlayerInfo _playerInfo = null;

    /// <summary>
    /// Tracks what PassedMarkGO shows. It changes only when the queued pass animation runs, not
    /// when UpdatePassEffect is called.
    /// </summary>
    private bool _isPass;
    /// <summary>
    /// 缓存的阵营
    /// </summary>
    private GameConst.CardFaction _cachedFaction;
    /// <summary>
    /// 被动的特效播放时间
    /// </summary>
    public float PassiveEffectDuration = 1f;

    /// <summary>
    /// Seconds to wait after a leader card notification before the leader cards are rebuilt from
    /// fresh data.
    /// </summary>
    public float DelayUpdateLeaderCardTime = 1.2f;

    /// <summary>
    /// Length of the empty animation entry queued for the local player while leader cards refresh.
    /// </summary>
    public float UpdateLeaderCardTimeDruation = 1.2f;
    #endregion
    //-------------------------------------
    #region property
    public BattleGame3D Game
    {
        get
        {
            return _game;
        }
    }
    #endregion
    /// <summary>
    /// 通过引导解锁状态来设置是否可点击弃牌库
    /// </summary>
    private bool _discardClickEnableLimitByGuide = true;
    //-------------------------------------
    #region public function
    /// <summary>
    /// 初始化面板非私有数据
    /// </summary>
    public override void Init()
    {
        base.Init();
    }
    /// <summary>
    /// 设置初始化数据
    /// </summary>
    /// <param name="game"></param>
    public void Init(BattleGame3D game)
    {
        _game = game;
        // The game is stored before the base Init chain runs.
        Init();
    }
    #endregion
    //------------------------------------
    #region private function
    protected override void InitEvent()
    {
        base.InitEvent();
        // Each registration below has a matching removal in RemoveEvent. The two guide events
        // share one handler, which tells them apart by event type.
        UIEventTrigger.Get(DiscardNumGO).OnClick += OnDiscardNumGOClick;
        EventDispatcher.Instance.RegistEvent(GameEventConst.kNotifyUpdateLeaderCards, OnNotifyUpdateLeaderCars);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_finish_operation>(OnFinishOperation);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_response_to_event>(OnResponseToEvent);

        //引导点击限制
        GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleDiscardClickEnable, OnGuideTriggerEvent);
        GuideManager.Instance.AddGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleDiscardClickDisable, OnGuideTriggerEvent);

        EventDispatcher.Instance.RegistEvent<Protocol.s2c.gameplay_enter_idle>(OnEnterIdleHandler);
        EventDispatcher.Instance.RegistEvent<BattleCard3D>(GameEventConst.kOnCardBeginDrag, OnCardBeginDrag);
        EventDispatcher.Instance.RegistEvent<BattleCard3D>(GameEventConst.kOnCardEndDrag, OnCardEndDrag);
    }
    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent(GameEventConst.kNotifyUpdateLeaderCards, OnNotifyUpdateLeaderCars);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_finish_operation>(OnFinishOperation);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_response_to_event>(OnResponseToEvent);

        GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleDiscardClickEnable, OnGuideTriggerEvent);
        GuideManager.Instance.RemoveGuideTriggerEvent(GuideTriggerEventType.kNotifyBattleDiscardClickDisable, OnGuideTriggerEvent);

        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.gameplay_enter_idle>(OnEnterIdleHandler);
        EventDispatcher.Instance.RemoveEvent<BattleCard3D>(GameEventConst.kOnCardBeginDrag, OnCardBeginDrag);
        EventDispatcher.Instance.RemoveEvent<BattleCard3D>(GameEventConst.kOnCardEndDrag, OnCardEndDrag);
    }
    /// <summary>
    /// 更新整个面板
    /// </summary>
    public void UpdatePanel()
    {
        // Reads the player chosen by Game.OwnerPlayerID, so Init(game) must have been called
        // first.
        UpdatePanel(BattleManager.Instance.CurBattleInfo.GetPlayerInfo(Game.OwnerPlayerID));
    }

    /// <summary>
    /// 更新被动名字主动技能
    /// </summary>
    /// <param name="cardTag">相关卡的cardTag</param>
    private void UpdateTriggerPassive(int cardTag)
    {
        // Card tag 0 selects a generic passive name message; any other tag looks up that card's
        // passive_name text.
        TextTriggerPassive.text = cardTag == 0 ? GameMsgManager.GetMsg("battle_scene", "passive_name_default") : GameMsgManager.Instance.GetCardMsg(cardTag, GameMsgConst.Key.passive_name);
    }
    /// <summary>
    /// 通过卡牌id获得领导者卡牌对象
    /// </summary>
    /// <param name="cardID">卡牌id</param>
    /// <returns></returns>
    private bool GetCard(int cardID,out BattleLeaderCard3D card)
    {
        bool isSuccess = false;
        card = null;
        // Searches the cached leader cards from the end. When no card has the id it returns false
        // and card stays null.
        for (int i = _cachedLeaderCardList.Count - 1; i >= 0; --i)
        {
            if(_cachedLeaderCardList[i].CardInfo.CardID == cardID)
            {
                card = _cachedLeaderCardList[i];
                isSuccess = true;
                break;
            }
        }
        return isSuccess;
    }
    /// <summary>
    /// 更新整个面板
    /// </summary>
    /// <param name="playerInfo"></param>
    private void UpdatePanel(BattlePlayerInfo playerInfo)
    {
        // The trophy and the name come from the start-up info for this player, not from
        // BattlePlayerInfo.
        StartUpAddtionInfo info = BattleManager.Instance.CurBattleInfo.GetStartUpAddtionInfo(playerInfo.PlayerID);
        RankTrophyRender.material.mainTexture = GenericResourceManager.Instance.GetRankTrophy(info.rank_lable, false);
        TextPlayerName.text = info.PlayerName;
        if (InfoManager.Instance.SingLevel1NameChanged)
        {
            // When SingLevel1NameChanged is set, every player ID except 10010 shows the local
            // player's current name, and that ID shows a fixed label.
            if (playerInfo.PlayerID != 10010)
            {
                TextPlayerName.text = InfoManager.Instance.CurPlayerInfo.PlayerName;
            }
            else
            {
                TextPlayerName.text = "新手训练员";
            }
        }
        TextDeckNum.text = playerInfo.LastCardNum.ToString();
        TextDiscardNum.text = playerInfo.DiscardedCardInfoList.Count.ToString();
        // Both the deck and the discard pile use the same faction texture, and it is fetched only
        // on a faction change.
        if (_cachedFaction != playerInfo.CardSetFaction)
        {
            Texture tex = GenericResourceManager.Instance.GetCardBackTex(playerInfo.CardSetFaction);
            DeckCardBackRender.material.mainTexture = tex;
            DiscardCardBackRender.material.mainTexture = tex;
            _cachedFaction = playerInfo.CardSetFaction;
        }
        UpdatePassEffect(playerInfo.IsPassed);

        // Leader cards refresh here only when LogGameStart is set or no card confirmation is
        // pending, and the opening hand animation is not playing. Otherwise they wait for a
        // kNotifyUpdateLeaderCards event.
        if (BattleManager.Instance.CurBattleInfo.LogGameStart || BattleManager.Instance.RequireConfirmCardInfo == null)
        {

            if (!Game.Controller.IsPlayingInitHandCardAnim())
            {
                UpdateLeaderCard(playerInfo.LeaderCardList);
            }
        }
        _playerInfo = playerInfo;
    }
    /// <summary>
    /// 设置pass状态
    /// </summary>
    /// <param name="isPass">是否是pass状态</param>
    private void UpdatePassEffect(bool isPass)
    {
        // Compares against _isPass, which is updated only inside the queued action, so a change
        // still waiting in the queue is not seen here.
        if(_isPass == isPass)
        {
            return;
        }
        ///处理延时
        float delayTime = isPass ? PassiveEffectDuration : 0.0f;
        // Going through the animation queue makes the flag change happen in order with other
        // battle animations.
        Game.Controller.AnimateController.BattleEmptyAnimEnQueue(delayTime, (userData) =>
        {
            //pass状态的小旗子
            PassedMarkGO.SetActive(isPass);
            _isPass = isPass;
        }, null);
    }
    /// <summary>
    /// 更新领到者卡牌
    /// </summary>
    private void UpdateLeaderCard()
    {
        // Takes a fresh list from BattleManager, so it can be called later by Loom without
        // arguments.
        UpdateLeaderCard(BattleManager.Instance.CurBattleInfo.GetPlayerInfo(Game.OwnerPlayerID).LeaderCardList);
    }

    /// <summary>
    /// Leader card objects, indexed in the same order as the player's LeaderCardList.
    /// </summary>
    private List<BattleLeaderCard3D> _cachedLeaderCardList = new List<BattleLeaderCard3D>(3);
    /// <summary>
    /// 更新领导者卡牌
    /// </summary>
    /// <param name="leaderCardInfoList">领导者卡牌列表</param>
    private void UpdateLeaderCard(List<BattleCardInfo> leaderCardInfoList)
    {
        int leaderCardListCount = leaderCardInfoList.Count;
        // Cards that are already cached are reused by index and keep the container they were
        // created under. Only indexes past the cache get new objects.
        for (int index = 0; index < leaderCardListCount; ++index)
        {
            BattleCardInfo cardInfo = leaderCardInfoList[index];
            BattleLeaderCard3D card;
            if (index < _cachedLeaderCardList.Count)
            {
                card = _cachedLeaderCardList[index];
            }
            else
            {
                // The container depends on the list length and the index: with two leaders, index
                // 1 goes under LeaderCardContainer_2[1].
                card = Util.Instantiate<BattleLeaderCard3D>(LeaderCardPrefab, GetLeaderCardContainer(leaderCardListCount, index));
                card.InitBattleGame(Game);
                _cachedLeaderCardList.Add(card);

                // New cards start hidden and are revealed by the appear effect's callback.
                card.Show(false);
                BattleEffectElement effect = ShowLeaderCardAppearEffect(card.Trans);
                effect.UserData = card;
                UnityEngine.Events.UnityAction<EffectElement> callback = null;
                // The callback is declared as null first so that the lambda can remove itself
                // after it runs once.
                callback = (effectCallback) =>
                {
                    effect = effectCallback as BattleEffectElement;
                    // An effect whose UserData is null leaves the card hidden.
                    if (effect.UserData == null)
                    {
                        return;
                    }
                    (effect.UserData as BattleLeaderCard3D).Show(true);
                    effect.BeforeFinsihEvent.RemoveListener(callback);
                };
                effect.BeforeFinsihEvent.AddListener(callback);
            }
            // Runs for reused and newly created cards alike.
            card.UpdateData(cardInfo);
        }
    }
    /// <summary>
    /// 获得领到者等候节点
    /// </summary>
    /// <param name="leaderCount"></param>
    /// <param name="index"></param>
    /// <returns></returns>
    private Transform GetLeaderCardContainer(int leaderCount, int index)
    {
        Transform container = null;
        // An index past the count is logged and clamped to the last slot, e.g. count 2 and index 3
        // uses index 1.
        if (index >= leaderCount)
        {
            DYLogger.LogError("GetLeaderCardContainer err, index is bigger then leaderCount " + leaderCount + " " + index);
            index = leaderCount - 1;
        }
        switch (leaderCount)
        {
            case 1:
                container = LeaderCardContainer_1;
                break;
            case 2:
                container = LeaderCardContainer_2[index];
                break;
            case 3:
                container = LeaderCardContainer_3[index];
                break;
            default:
                // Counts other than 1 to 3 log an error and place the card under the single-leader
                // container.
                container = LeaderCardContainer_1;
                DYLogger.LogError("GetLeaderCardContainer fail, leaderCount = " + leaderCount);
                break;
        }
        return container;
    }
    /// <summary>
    /// 显示领导者卡牌特效
    /// </summary>
    /// <param name="target"></param>
    /// <returns></returns>
    private BattleEffectElement ShowLeaderCardAppearEffect(Transform target)
    {
        return _game.Controller.EffectController.ShowEffect(BattleEffectName.kAppearLeaderCard, target, false, false);
    }

    /// <summary>
    /// 显示遮罩
    /// </summary>
    /// <param name="show"></param>
    private void ShowOperationMask(bool show)
    {
        // The mask object is optional; without it this does nothing.
        if (null == OperationMaskGO)
        {
            return;
        }
        OperationMaskGO.SetActive(show);
    }

    /// <summary>
    /// 更新卡牌选择状态
    /// </summary>
    /// <param name="isShowEffect"></param>
    private void UpdateCardSelection(bool isShowEffect)
    {
        if(_cachedLeaderCardList.Count > 0)
        {
            foreach(BattleLeaderCard3D card in _cachedLeaderCardList)
            {
                // Usability is checked against the card's keeper player, not against this panel's
                // player.
                BattlePlayerInfo info = BattleManager.Instance.CurBattleInfo.GetPlayerInfo(card.CardInfo.CardKepper);
                bool isUsable = info.IsLeaderCardUsable(card.CardInfo.CardID);
                // The usable highlight needs both isShowEffect and a usable card, while
                // Interactable follows isShowEffect alone.
                card.UpdateLeaderCardUsableStat( isShowEffect && isUsable );
                card.Interactable = isShowEffect;
            }
        }
    }

    //-------------------------------------
    #region event
    private void OnDiscardNumGOClick(UnityEngine.EventSystems.PointerEventData eventData)
    {
        if (!_discardClickEnableLimitByGuide)
        {
            return;
        }
        // Opens the discard panel for the player from the last UpdatePanel call.
        UIManager.Instance.ShowUI<BattleDiscardPanel>(true, _playerInfo.PlayerID);
    }
    /// <summary>
    /// 可以通知这个界面更新领导者卡牌信息
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    private object OnNotifyUpdateLeaderCars(string eventName, params object[] args)
    {
        // The rebuild runs on the main thread after DelayUpdateLeaderCardTime. For the local
        // player, an empty animation entry of UpdateLeaderCardTimeDruation is also queued.
        Loom.QueueOnMainThreadWithDely(UpdateLeaderCard, DelayUpdateLeaderCardTime);
        if(null != _playerInfo && _playerInfo.PlayerID == BattleManager.Instance.BattlePlayerIDSelf)
        {
            Game.Controller.AnimateController.BattleEmptyAnimEnQueue(UpdateLeaderCardTimeDruation, null, null);
        }
        return null;
    }
    /// <summary>
    /// 通知玩家操作完成
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    private object OnFinishOperation(string eventName, params object[] args)
    {
        SprotoType.s2c.gameplay_finish_operation.request request = args[0] as SprotoType.s2c.gameplay_finish_operation.request;
        if (null == _playerInfo)
        {
            return null;
        }
        // Messages for other players are ignored. The mask is hidden only for this panel's player.
        if(request.player_id != _playerInfo.PlayerID)
        {
            return null;
        }
        ShowOperationMask(false);
        return null;
    }
    /// <summary>
    /// 将要回应事件
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    private object OnResponseToEvent(string eventName, params object[] args)
    {
        SprotoType.s2c.gameplay_response_to_event.request request = args[0] as SprotoType.s2c.gameplay_response_to_event.request;
        if (null == _playerInfo)
        {
            return null;
        }
        if (request.player_id != _playerInfo.PlayerID)
        {
            return null;
        }
        // The mask is shown only when the current event tag is "event_assign_position".
        if(BattleManager.Instance.CurBattleInfo.EventInfo.EventTag == "event_assign_position")
        {
            ShowOperationMask(true);
        }
        return null;
    }
    /// <summary>
    /// 引导交互事件
    /// </summary>
    /// <param name="eventType"></param>
    /// <param name="args"></param>
    private void OnGuideTriggerEvent(GuideTriggerEventType eventType, params object[] args)
    {
        if(eventType == GuideTriggerEventType.kNotifyBattleDiscardClickEnable)
        {
            _discardClickEnableLimitByGuide = true;
        }
        else if(eventType == GuideTriggerEventType.kNotifyBattleDiscardClickDisable)
        {
            _discardClickEnableLimitByGuide = false;
        }
    }
    /// <summary>
    /// 回合进入
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="args"></param>
    private object OnEnterIdleHandler(string eventName, params object[] args)
    {
        // Only the panel owned by the local player reacts. Its leader cards become draggable only
        // when the current round belongs to that player.
        if (Game.OwnerPlayerID != InfoManager.Instance.PlayerID)
        {
            return null;
        }
        int curRoundPlayerID = BattleManager.Instance.CurBattleInfo.CurRoundPlayerID;
        foreach (BattleLeaderCard3D card in _cachedLeaderCardList)
        {
            card.SetLdDragEnable(curRoundPlayerID == Game.OwnerPlayerID);
        }
        return null;
    }
    /// <summary>
    /// 拖动卡牌开始
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="card"></param>
    /// <returns></returns>
    private object OnCardBeginDrag(string eventName, BattleCard3D card)
    {
        // While any card is dragged, leader cards lose their highlight and interaction, and
        // OnCardEndDrag restores both.
        UpdateCardSelection(false);
        return null;
    }
    /// <summary>
    /// 拖动卡牌结束
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="card"></param>
    /// <returns></returns>
    private object OnCardEndDrag(string eventName, BattleCard3D card)
    {
        UpdateCardSelection(true);
        return null;
    }
    #endregion
    #endregion
}
