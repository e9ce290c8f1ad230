/*
 * Shows a timed prompt asking the local player to accept or refuse a found match, in either normal
 * or ranked matchmaking. Show receives the timeout and mode, restarts a slider tween, and seeds a
 * countdown that Update decrements each frame; expiry sends a reject and hides the panel. Server
 * status notifications rebuild one confirm item per player and enable Agree only while the local
 * player is unconfirmed. Leave-queue and cancel-confirm notifications for either mode hide the
 * panel, and all six subscriptions are made in InitEvent and undone in RemoveEvent.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using static Protocol.s2c;

public class MatchmakingConfirmPanel : BaseUI
{
    public Slider SliderMatchTimeout;
    public Text TextCountDown;

    public Button BtnAgree;
    public Button BtnRefuse;

    public GameObject PlayerConfirmPrefab;
    public Transform ConfirmItemContainer;

    private float _cachedTime;
    /// <summary>
    /// Chooses which RPC family the buttons and timeout use; set by Show or SetMatchMode.
    /// </summary>
    private MatchMode curMatchMode;

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnAgree.onClick.AddListener(OnBtnAgree);
        BtnRefuse.onClick.AddListener(OnBtnRefuse);

        // Each registration here has a matching RemoveEvent call with the same handler, so both
        // lists must change together or a handler outlives the panel.
        EventDispatcher.Instance.RegistEvent<matchmaking_normal_notify_match_status>(OnUpdateMatchmakingNotifyMatchStat);
        EventDispatcher.Instance.RegistEvent<matchmaking_normal_leave_match_queue>(OnMatchmakingLeaveMatchQueue);
        EventDispatcher.Instance.RegistEvent<matchmaking_normal_cancel_confirm_match>(OnMatchmakingCancelConfirmMatch);
        EventDispatcher.Instance.RegistEvent<matchmaking_ranked_notify_match_status>(OnUpdateRankMatchmakingNotifyMatchStat);
        EventDispatcher.Instance.RegistEvent<matchmaking_ranked_leave_match_queue>(OnRankMatchmakingLeaveMatchQueue);
        EventDispatcher.Instance.RegistEvent<matchmaking_ranked_cancel_confirm_match>(OnRankMatchmakingCancelConfirmMatch);

    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();

        EventDispatcher.Instance.RemoveEvent<matchmaking_normal_notify_match_status>(OnUpdateMatchmakingNotifyMatchStat);
        EventDispatcher.Instance.RemoveEvent<matchmaking_normal_leave_match_queue>(OnMatchmakingLeaveMatchQueue);
        EventDispatcher.Instance.RemoveEvent<matchmaking_normal_cancel_confirm_match>(OnMatchmakingCancelConfirmMatch);
        EventDispatcher.Instance.RemoveEvent<matchmaking_ranked_notify_match_status>(OnUpdateRankMatchmakingNotifyMatchStat);
        EventDispatcher.Instance.RemoveEvent<matchmaking_ranked_leave_match_queue>(OnRankMatchmakingLeaveMatchQueue);
        EventDispatcher.Instance.RemoveEvent<matchmaking_ranked_cancel_confirm_match>(OnRankMatchmakingCancelConfirmMatch);
    }

    public override void Show(bool show, params object[] args)
    {
        if (show)
        {
            // The casts unbox, so args[0] must be a boxed float (a boxed int throws
            // InvalidCastException) and args[1] a boxed MatchMode; base.Show runs only after the
            // panel is primed.
            float timeout  = (float)args[0];
            curMatchMode = (MatchMode)(args[1]);
            UpdatePanel(timeout);
        }
        base.Show(show, args);

    }

    public void SetMatchMode(MatchMode mode)
    {
        curMatchMode = mode;
    }

    private void UpdatePanel(float timeout)
    {
        _cachedTime = timeout;
        // Killing any running tween first lets a re-shown panel restart from full instead of
        // fighting an older animation.
        this.SliderMatchTimeout.DOKill();
        this.SliderMatchTimeout.value = 1f;
        // The slider empties over the same number of seconds that _cachedTime counts down, so bar
        // and text reach zero together.
        this.SliderMatchTimeout.DOValue(0f, timeout);
    }

    private void UpdatePlayerStat(SprotoType.s2c.matchmaking_normal_notify_match_status.request stat)
    {
        // The list is rebuilt from scratch on every notification, so each entry in stat.info
        // becomes exactly one item.
        Util.ClearChild(ConfirmItemContainer);

        var list = stat.info;
        for (int i = 0, count = list.Count; i < count; i++)
        {
            var info = list[i];
            this.CreateConfirmItem(info, ConfirmItemContainer);
            if (info.player_id == InfoManager.Instance.PlayerID)
            {
                // Agree is disabled once the server reports the local player confirmed; if the
                // local player is absent from the list the button keeps its previous state.
                BtnAgree.interactable = info.confirmed== false;
            }
        }
    }

    /// <summary>
    /// Same rebuild as the normal overload, for the ranked notification type.
    /// </summary>
    private void UpdatePlayerStat(SprotoType.s2c.matchmaking_ranked_notify_match_status.request stat)
    {
        Util.ClearChild(ConfirmItemContainer);

        var list = stat.info;
        for (int i = 0, count = list.Count; i < count; i++)
        {
            var info = list[i];
            this.CreateConfirmItem(info, ConfirmItemContainer);
            if (info.player_id == InfoManager.Instance.PlayerID)
            {
                BtnAgree.interactable = info.confirmed == false;
            }
        }
    }

    private MatchmakingConfirmItem CreateConfirmItem(SprotoType.s2c.matchmaking_normal_notify_match_status.request.match_status stat, Transform parent)
    {
        MatchmakingConfirmItem item = UIManager.Instance.CreateUI<MatchmakingConfirmItem>(PlayerConfirmPrefab, ConfirmItemContainer);
        // The player id is narrowed to int before it reaches the item.
        item.UpdateData((int)stat.player_id, stat.confirmed);
        return item;
    }

    private MatchmakingConfirmItem CreateConfirmItem(SprotoType.s2c.matchmaking_ranked_notify_match_status.request.match_status stat, Transform parent)
    {
        MatchmakingConfirmItem item = UIManager.Instance.CreateUI<MatchmakingConfirmItem>(PlayerConfirmPrefab, ConfirmItemContainer);
        item.UpdateData((int)stat.player_id, stat.confirmed);
        return item;
    }

    /// <summary>
    /// Runs every frame while active. On expiry it sends the reject of the current mode (ranked, or
    /// else normal) and hides.
    /// </summary>
    private void Update()
    {
        _cachedTime -= Time.deltaTime;
        // The "0" format rounds to the nearest whole second, so 4.6 remaining shows "5".
        TextCountDown.text = _cachedTime.ToString("0");
        if (_cachedTime < 0f)
        {
            if (curMatchMode == MatchMode.rank)
                MatchmakingManager.Instance.RPCMatchmakingRankedConfirmReject(null);
            else
                MatchmakingManager.Instance.RPCMatchmakingConfirmReject(null);
            Show(false);
        }
    }

    private void OnBtnAgree()
    {
        // Only the normal and rank modes send anything; any other mode value makes Agree do
        // nothing.
        if (curMatchMode == MatchMode.normol)
        {
            MatchmakingManager.Instance.RPCMatchmakingConfirmAgree(null);

        }
        else if (curMatchMode == MatchMode.rank)
        {
            MatchmakingManager.Instance.RPCMatchmakingRankedConfirmAgree(null);
        }

    }

    /// <summary>
    /// Refuse sends the reject of the current mode (ranked, or else normal) and hides only once the
    /// server reports success.
    /// </summary>
    private void OnBtnRefuse()
    {
        if (curMatchMode == MatchMode.rank)
        {
            MatchmakingManager.Instance.RPCMatchmakingRankedConfirmReject((rpcRsp) =>
            {
                // The response is cast with as, so it must be the ranked reject response type;
                // when result is false the panel stays open.
                var rsp = rpcRsp as SprotoType.c2s.matchmaking_ranked_confim_reject.response;
                if (rsp.result == true)
                {
                    Show(false);
                }
            });
            // Returning here keeps the normal reject below from also being sent in ranked mode.
            return;
        }
        MatchmakingManager.Instance.RPCMatchmakingConfirmReject((rpcRsp) =>
        {
            var rsp = rpcRsp as SprotoType.c2s.matchmaking_normal_confim_reject.response;
            if (rsp.result == true)
            {
                Show(false);
            }
        });
    }


    private object OnUpdateMatchmakingNotifyMatchStat(string eventName, params object[] args)
    {
        // The payload is taken from args[0] with as; a different type arrives as null.
        this.UpdatePlayerStat(args[0] as SprotoType.s2c.matchmaking_normal_notify_match_status.request);
        return null;
    }
    private object OnUpdateRankMatchmakingNotifyMatchStat(string eventName, params object[] args)
    {
        this.UpdatePlayerStat(args[0] as SprotoType.s2c.matchmaking_ranked_notify_match_status.request);
        return null;
    }
    private object OnMatchmakingLeaveMatchQueue(string eventName, params object[] args)
    {
        // Leaving the queue in either mode ends the confirmation, so the panel hides without
        // sending any RPC.
        Show(false);
        return null;
    }
    private object OnRankMatchmakingLeaveMatchQueue(string eventName, params object[] args)
    {
        Show(false);
        return null;
    }
    private object OnMatchmakingCancelConfirmMatch(string eventName, params object[] args)
    {
        // A cancelled confirmation closes the panel the same way for both modes.
        Show(false);
        return null;
    }
    private object OnRankMatchmakingCancelConfirmMatch(string eventName, params object[] args)
    {
        Show(false);
        return null;
    }
}
