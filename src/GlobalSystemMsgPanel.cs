/*
 * Scrolls system announcements across a strip. GlobalSystemMsgPanel runs a coroutine that, once
 * every UpdateMsgTimeGap seconds, takes the head of RelationManager's SystemMsgList and spawns a
 * GlobalSysMsgItem at BeginPos, but only once the previous item has moved far enough. Each item
 * tweens toward EndPos at ScrollSpeed and calls RemoveMsg when its tween ends. When the panel is
 * destroyed, the positions of items still scrolling are saved in the static
 * CachedShowingMsgItemPos, and the next instance restarts those items from those positions. A
 * received server message restarts the coroutine if it stopped because the queue emptied.
 */
using System.Collections;
using System.Collections.Generic;
using static Protocol.s2c;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// One scrolling announcement. Init must be called with the owning panel before Play, because Play
/// reads the panel's ScrollSpeed and the end of the tween calls back into the panel.
/// </summary>
public class GlobalSysMsgItem : BaseUI
{
    public Text TextContent;

    private RectTransform _rectTrans;
    public RectTransform RectTrans
    {
        get
        {
            // The transform is cast once and cached; Width reads the rect through it.
            if (null == _rectTrans)
            {
                _rectTrans = transform as RectTransform;
            }
            return _rectTrans;
        }
    }
    public float Width
    {
        get
        {
            return RectTrans.rect.width;
        }
    }

    public DOTweenPosition TweenPosWidget;

    private SysMsgInfo _curInfo;
    public SysMsgInfo CurInfo
    {
        get { return _curInfo; }
    }
    private GlobalSystemMsgPanel _globalPanel;
    public void Init(GlobalSystemMsgPanel Panel)
    {
        _globalPanel = Panel;
    }

    protected override void InitUI ()
	{
		base.InitUI ();
	}

    /// <summary>
    /// 更新显示
    /// </summary>
    /// <param name="info"></param>
    public void UpdateItem(SysMsgInfo info)
    {
        _curInfo = info;
        TextContent.text = GetMsgContent(info);
    }

    /// <summary>
    /// 执行消息滚动播放
    /// </summary>
    public void Play(Vector2 f, Vector2 t)
    {
        // The end x is moved left by the item's width so the whole item passes EndPos, and the
        // duration is distance divided by speed. From x=600 to x=0 with width 200, the end becomes
        // -200, giving 800 units, or 16 s at speed 50.
        TweenPosWidget.From = f;
        t.x = t.x - Width;
        TweenPosWidget.To = t;
        TweenPosWidget.Duration = Mathf.Abs(f.x - t.x) / _globalPanel.ScrollSpeed;
        TweenPosWidget.ApplyDOTweenSetup();
        TweenPosWidget.Play(true);

        // When the tween finishes, the item unregisters from the panel and destroys its
        // GameObject.
        TweenPosWidget.OnDOTweenComplete.AddListener(() =>
        {
            DestroyItemSelf();
        });
    }

    public void ShowItem(bool show)
    {
        gameObject.SetActive(show);
    }

    private void DestroyItemSelf()
    {
        // Returns early for a destroyed component or an item that was never given data.
        if (null == this || null == _curInfo)
        {
            return;
        }
        _globalPanel.RemoveMsg(this);
        Destroy(gameObject);
    }

    /// <summary>
    /// Builds the localized text by message tag. Other tags, and gold-card draws whose card is
    /// neither silver nor gold rank, yield an empty string.
    /// </summary>
    private string GetMsgContent(SysMsgInfo info)
    {
        string content = string.Empty;
        string reward_desc = string.Empty;
        switch (info.msg_tag)
        {
            case GameConst.SystemNotifyMsgType.kDrawGoldCard:
                string cardName = GameMsgManager.Instance.GetCardMsg(info.msg_param_info.cardTag, GameMsgConst.Key.name);
                CardConfigData cardCfg;
                CardConfig.Instance.Get(info.msg_param_info.cardTag, out cardCfg);

                if (cardCfg.PowerRank == GameConst.CardPowerRank.kSilver)
                {
                    reward_desc = "Draw_card_luck_desc1";
                }
                else if (cardCfg.PowerRank == GameConst.CardPowerRank.kGold)
                {
                    reward_desc = "Draw_card_luck_desc2";
                }

                if (!string.IsNullOrEmpty(reward_desc))
                {
                    content = GameMsgManager.GetMsg("public_announcement", reward_desc,
                        info.msg_targe_name,
                        cardName);
                }
                break;
            case GameConst.SystemNotifyMsgType.kFactionWarRefresh:
                // The timestamp becomes a local DateTime shown with the "t" short-time pattern;
                // the three faction counts follow it in the order shu, wu, wei.
                var refreshTime = Util.GetUnixDateTime(info.msg_param_info.FactionWarRefreshTimeStamp);
                content = GameMsgManager.GetMsg("public_announcement",
                        "faction_war_refresh_notify_desc",
                        refreshTime.ToString("t"),
                        info.msg_param_info.FactionWarDominatedCount_shu,
                        info.msg_param_info.FactionWarDominatedCount_wu,
                        info.msg_param_info.FactionWarDominatedCount_wei);
                break;
        }
        return content;
    }
}

/// <summary>
/// 全局系统消息展示
/// </summary>
public class GlobalSystemMsgPanel : BaseUI
{
    [Header("pref")]
    public GameObject GlobalSystemMsgItemPrefab;

    public Transform GlobalSystemMsgItemContainer;
    public RectTransform BeginPos;
    public RectTransform EndPos;
    [Tooltip("两消息最小位置间隔")]
    public float MinScrollItemGap = 20f;
    [Tooltip("检测下一条信息时间间隔(unit:秒)")]
    [Range(0, 100)]
    public float UpdateMsgTimeGap = 1f;
    [Tooltip("滚动速度(单位距离/秒)")]
    public float ScrollSpeed = 50f;

    /// <summary>
    /// Items on screen in start order, so the last entry is the one that started most recently;
    /// CheckNext relies on this.
    /// </summary>
    private List<GlobalSysMsgItem> _cachedShowingItemList = new List<GlobalSysMsgItem>();
    /// <summary>
    /// Infos that have already been given an item.
    /// </summary>
    private List<SysMsgInfo> _cachedShowedInfoList = new List<SysMsgInfo>();

    /// <summary>
    /// Static so that it outlives a panel instance: DestoryObj fills it, and the next InitPanel
    /// consumes and clears it.
    /// </summary>
    public static Dictionary<SysMsgInfo, Vector2> CachedShowingMsgItemPos = new Dictionary<SysMsgInfo, Vector2>();

    protected override void InitUI()
    {
        InitPanel();
        base.InitUI();
    }

    protected override void InitEvent()
    {
        EventDispatcher.Instance.RegistEvent<msgserver_sync_system_message>(OnReceiveMessage);
        base.InitEvent();
    }
    protected override void RemoveEvent()
    {
        EventDispatcher.Instance.RemoveEvent<msgserver_sync_system_message>(OnReceiveMessage);
        base.RemoveEvent();
    }

    protected override void DestoryObj()
    {
        // Cleared first so that only the items of this instance are saved.
        CachedShowingMsgItemPos.Clear();
        for (int i = 0, icount = _cachedShowingItemList.Count; i < icount; ++i)
        {
            var item = _cachedShowingItemList[i];
            if (null == item)
            {
                continue;
            }
            CachedShowingMsgItemPos.Add(item.CurInfo, _cachedShowingItemList[i].RectTrans.anchoredPosition);
        }
        base.DestoryObj();
    }

    /// <summary>
    /// 根据List内容展示当前缓存的消息
    /// </summary>
    private void InitPanel()
    {
        // Each saved item restarts from its saved position toward EndPos. Every restore is wrapped
        // so that one failure is logged and the rest still run.
        foreach (var info in CachedShowingMsgItemPos.Keys)
        {
            try
            {
                ShowMsg(info, CachedShowingMsgItemPos[info], EndPos.anchoredPosition);
            }
            catch (System.Exception ex)
            {
                DYLogger.LogError(ex);
            }
            
        }
        CachedShowingMsgItemPos.Clear();

        // Started even when nothing is queued; the loop exits after its first wait if
        // SystemMsgList is empty.
        StartCoroutine(UpdateMsg());
    }

    /// <summary>
    /// item destroy自身清除缓存
    /// </summary>
    /// <param name="item"></param>
    public void RemoveMsg(GlobalSysMsgItem item)
    {
        if (null == item)
        {
            return;
        }

        // Also drops the info from the shared queue if it is still present there.
        RelationManager.Instance.SystemMsgList.Remove(item.CurInfo);

        _cachedShowedInfoList.Remove(item.CurInfo);
        _cachedShowingItemList.Remove(item);
    }

    /// <summary>
    /// True while UpdateMsg is running; OnReceiveMessage checks it so that only one loop runs at a
    /// time.
    /// </summary>
    private bool _updatingMsg;
    private void ShowMsg(SysMsgInfo info, Vector2 f, Vector2 t)
    {
        var tempItem = CreateMsgItem(info);
        // The item is placed at its start position at once, and its tween starts about 0.1 s later
        // through Loom.
        tempItem.TweenPosWidget.SetPosition(f);
        Loom.QueueOnMainThreadWithDely(() => {
            tempItem.Play(f, t);
        },0.1f);
        _cachedShowingItemList.Add(tempItem);

        if (!_cachedShowedInfoList.Contains(info))
        {
            _cachedShowedInfoList.Add(info);
        }
    }

    /// <summary>
    /// Destroyed items are pruned first. It returns true when nothing is scrolling, or when the
    /// newest item is further from BeginPos than its width plus MinScrollItemGap. With width 300, a
    /// gap of 20 and a distance of 350, 350 - 320 = 30 &gt; 0, so the next message may start.
    /// </summary>
    private bool CheckNext()
    {
        GlobalSysMsgItem lastItem = null;
        for (int i = _cachedShowingItemList.Count - 1; i >= 0; --i)
        {
            lastItem = _cachedShowingItemList[i];
            if (null == lastItem)
            {
                _cachedShowingItemList.RemoveAt(i);
            }
        }
        if (_cachedShowingItemList.Count > 0)
        {
            lastItem = _cachedShowingItemList[_cachedShowingItemList.Count - 1];
        } 
        else
        {
            lastItem = null;
        }
        var isNull = null == lastItem;
        if (null != lastItem)
        {
            isNull = (Mathf.Abs(lastItem.RectTrans.anchoredPosition.x - BeginPos.anchoredPosition.x) - (lastItem.Width + MinScrollItemGap)) > 0;
        }
        return isNull;
    }

    /// <summary>
    /// True when every info still queued in SystemMsgList has already been given an item.
    /// </summary>
    private bool CheckBeginShowDone()
    {
        for (int i = RelationManager.Instance.SystemMsgList.Count - 1; i >= 0; --i)
        {
            if (!_cachedShowedInfoList.Contains(RelationManager.Instance.SystemMsgList[i]))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// 满足条件推送消息
    /// </summary>
    /// <returns></returns>
    private IEnumerator UpdateMsg()
    {
        // Waits one gap, then checks once per gap: it stops when the queue is empty, and otherwise
        // shows and dequeues the head only when CheckNext allows it. Messages queued while it runs
        // are picked up without a restart.
        _updatingMsg = true;
        yield return new WaitForSeconds(UpdateMsgTimeGap);
        while (true)
        {
            if (RelationManager.Instance.SystemMsgList.Count == 0)
            {
                break;
            }
            if (CheckNext())
            {
                ShowMsg(RelationManager.Instance.SystemMsgList[0],BeginPos.anchoredPosition, EndPos.anchoredPosition);
                RelationManager.Instance.SystemMsgList.RemoveAt(0);
            }
            yield return new WaitForSeconds(UpdateMsgTimeGap);
        }
        _updatingMsg = false;
    }

    #region Create
    private GlobalSysMsgItem CreateMsgItem(SysMsgInfo info)
    {
        var item = UIManager.Instance.CreateUI<GlobalSysMsgItem>(GlobalSystemMsgItemPrefab,
            GlobalSystemMsgItemContainer);
        item.Init(this);
        item.UpdateItem(info);
        return item;
    }
    #endregion

    #region handler

    #region callback

    private object OnReceiveMessage(string msg, params object[] args)
    {
        // A new message starts the loop only when it is not already running.
        if (!_updatingMsg)
        {
            StartCoroutine(UpdateMsg());
        }

        return null;
    }
    #endregion

    #endregion
}
