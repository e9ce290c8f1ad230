/*
 * Shows one player's side of the battle: the player ID as the name, the deck and discard counts,
 * the passed mark and that player's leader cards, all rebuilt on every UpdatePanel. Init(game)
 * must run first so that Game and the leader card factory exist. Long pressing the discard count
 * opens the discard panel for the player last shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattlePlayerInfoPanel : BaseUI {

    #region 显示属性
    //玩家的头像
    public Image ImgPlayerPhoto;
    //玩家选手的名字
    public Text TextPlayerName;
    //选手的阵營
    public Text TextFaction;
    //牌库数量
    public GameObject DeckNumGO;
    public GameObject DiscardNumGO;
    public GameObject DestroyNumGO;
    public Text TextDeckNum;
    public Text TextDiscardNum;
    public Text TextDestroyNum;
    #endregion

    //领袖卡的挂载容器
    public Transform LeaderCardContainer;

    public GameObject LeaderCardPrefab;

    private CardFactory _cardFactory;

    public GameObject PassedMarkGO;

    private BattleGame _game;
    public BattleGame Game {
        get {
            return _game;
        }
    }

    public override void Init() {
        base.Init();
        _cardFactory = new CardFactory(LeaderCardPrefab);
    }

    public void Init(BattleGame game) {
        _game = game;
        Init();
    }

    #region 初始化
    protected override void InitEvent() {
        base.InitEvent();
        //挂起弃牌堆的长按事件
        LongPressEventTrigger.Get(DiscardNumGO).onLongPress.AddListener(OnLongPressDiscardNumGO);
    }

    #endregion

    #region 响应事件
    /// <summary>
    /// 更新玩家面板显示
    /// </summary>
    public void UpdatePanel() {
        // Looks up the player by Game.OwnerPlayerID, so it needs Init(game) to have run.
        UpdatePanel(BattleManager.Instance.CurBattleInfo.GetPlayerInfo(Game.OwnerPlayerID));
    }

    private void UpdatePanel(BattlePlayerInfo playerInfo) {
        //设置玩家的名称
        TextPlayerName.text = playerInfo.PlayerID.ToString();
        //设置牌库的额数量
        TextDeckNum.text = playerInfo.LastCardNum.ToString();
        TextDiscardNum.text = playerInfo.DiscardedCardInfoList.Count.ToString();
        //设置领袖卡
        Util.ClearChild(LeaderCardContainer);
        BattleLeaderCard mainLeaderCard = null;
        // The container is cleared and every leader card is recreated on each update.
        for (int i = 0, max = playerInfo.LeaderCardList.Count; i < max; i++) {
            var leaderCard = _cardFactory.CreateLeaderCard(playerInfo.LeaderCardList[i],
                                   LeaderCardContainer);
            leaderCard.InitBattleGame(Game);

            if (leaderCard.IsMainLeader) {
                mainLeaderCard = leaderCard;
            }
        }
        //主领袖放在第二个位置
        Loom.QueueOnMainThreadWithDely(() => {
            // After 0.1 s the main leader is moved to sibling index 1; if several cards report
            // IsMainLeader, the last one is moved.
            if (null != mainLeaderCard) {
                mainLeaderCard.transform.SetSiblingIndex(1);
            }
        }, 0.1F);

        //是否是放弃方
        PassedMarkGO.SetActive(playerInfo.IsPassed);
        // Kept for the long-press handler, which needs at least one UpdatePanel before it can open
        // the discard panel.
        _playerInfo = playerInfo;
    }

    private BattlePlayerInfo _playerInfo;

    private void OnLongPressDiscardNumGO() {
        UIManager.Instance.ShowUI<BattleDiscardPanel>(true, _playerInfo.PlayerID);
    }
}
#endregion
