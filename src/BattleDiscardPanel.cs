/*
 * Lists one player's discarded cards in a selection panel. While the panel is open, it refreshes
 * whenever a server move-card log sends a card to that player's discard or abandon pile.
 * Show(true) needs the player ID as its first argument. The two selection overrides are empty, so
 * the panel only displays cards.
 */
using static Protocol.s2c;
using UnityEngine.UI;

public class BattleDiscardPanel : BattleCardSelectionPanel
{
    public Button BtnClose;

    /// <summary>
    /// The player whose pile is on screen. OnLogMoveCard compares each move against it.
    /// </summary>
    private int _showingPlayerID;

    public override void Show(bool show, params object[] args)
    {
        if (show)
        {
            var playerID = (int) args[0];
            UpdatePanel(playerID);
            _showingPlayerID = playerID;
        }
        base.Show(show, args);
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        BtnClose.onClick.AddListener(OnBtnClose);

        EventDispatcher.Instance.RegistEvent<gameplay_log_move_card>(OnLogMoveCard);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();

        EventDispatcher.Instance.RemoveEvent<gameplay_log_move_card>(OnLogMoveCard);
    }

    private void UpdatePanel(int playerID)
    {
        var battleInfo = BattleManager.Instance.CurBattleInfo;
        var discardedList = battleInfo.GetPlayerInfo(playerID).DiscardedCardInfoList;

        UpdateCards(discardedList);
    }


    public override void UpdatePanel(BattleEventInfo eventInfo)
    {
    }

    public override void SelectCard(BattleCardInfo cardInfo, bool isSelect)
    {
    }

    private void OnBtnClose()
    {
        Show(false);
    }

    /// <summary>
    /// Moves are ignored while the panel is hidden, or when they go to any area other than discard
    /// or abandon.
    /// </summary>
    private object OnLogMoveCard(string eventName, params object[] args)
    {
        if (!IsShowing)
        {
            return null;
        }

        var moveCardInfo = new BattleLogMoveCardInfo(args[0] as SprotoType.s2c.gameplay_log_move_card.request);

        if (moveCardInfo.TargetArea != GameConst.CardArea.kDiscard
            && moveCardInfo.TargetArea != GameConst.CardArea.kAbandon)
        {
            return null;
        }


        // A side player ID of 0 falls back to the card keeper. Example: side 0, keeper 7, and the
        // panel shows 7, so the list is rebuilt.
        var moveToPlayerID = moveCardInfo.CardInfo.SidePlayerID;
        if (moveToPlayerID == 0)
        {
            moveToPlayerID = moveCardInfo.CardInfo.CardKepper;
        }

        if (moveToPlayerID != _showingPlayerID)
        {
            return null;
        }

        UpdatePanel(_showingPlayerID);
        return null;
    }
}
