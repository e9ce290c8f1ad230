/*
 * Drives the horizontal deck carousel on the main screen, keeping one pooled
 * MainSceneDeckSelectionItem per deck from DeckManager, each with its own selection mark.
 * UpdatePanel runs on every Show(true) and on player-info notifications. It rebinds or creates
 * items, hides surplus ones, and queues a delayed re-sort of the wrap content and a recenter on
 * DeckManager's selected deck. Selection arrives two ways: a mark click calls SetSelectDeck, and
 * the scroll's center callback OnItemCenter updates the marks and DeckManager. Entering a match
 * queue freezes dragging and selection until the queue is left.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;
using System;

/// <summary>
/// 主览面板卡牌选择面板
/// </summary>
public class MainSceneDeckSelectionPanel : BaseUI
{
    #region UI

    public DYScrollRect ScrollRectWidget;
    public DYUIWrapContent WrapContentWidget;

    public GameObject DeckSelectionItemPrefab;
    public Transform DeckSelectionItemContainer;

    public GameObject DeckSelectionMarkPrefab;
    public Transform DeckSelectionMarkContainer;

    public Button BtnNext;
    public Button BtnPref;

    #endregion

    public MainSceneDeckSelectionPanel()
    {
    }

    protected override void InitUI()
    {
        base.InitUI();

        // Automatic centering on start is off; centering is done by ReCenter once the items are
        // bound.
        ScrollRectWidget.CenterOnChildWidget.RecenterOnStart = false;
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        BtnNext.onClick.AddListener(OnBtnNextClick);
        BtnPref.onClick.AddListener(OnBtnPrefClick);

        ScrollRectWidget.CenterOnChildWidget.onCenter += OnItemCenter;
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.matchmaking_normal_enter_match_queue>(OnEnterMatchQueue);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.matchmaking_normal_leave_match_queue>(OnLeaveMatchQueue);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.system_notify_player_base_info>(OnNotifyPlayerBaseInfo);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();

        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.matchmaking_normal_enter_match_queue>(OnEnterMatchQueue);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.matchmaking_normal_leave_match_queue>(OnLeaveMatchQueue);
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.system_notify_player_base_info>(OnNotifyPlayerBaseInfo);
    }

    /// <summary>
    /// _isDirty is set by UpdatePanel; on the next enable the wrap content is re-sorted and a
    /// recenter queued once, then the flag is cleared so later enables skip this.
    /// </summary>
    protected override void OnEnable()
    {
        if (_isDirty)
        {
            if (null != WrapContentWidget)
            {
                WrapContentWidget.SortBasedOnScrollMovement(true);
            }
            Loom.QueueOnMainThreadWithDely(() =>
            {
                ReCenter();
            }, 0.1f);

            _isDirty = false;
        }
        base.OnEnable();
    }

    public override void Show(bool show)
    {
        if (show)
        {
            UpdatePanel();
        }
        base.Show(show);
    }

    #region public: 

    /// <summary>
    /// The deck is stored in DeckManager first, then the scroll is asked to center on the clicked
    /// item.
    /// </summary>
    public void SetSelectDeck(MainSceneDeckSelectionItem item)
    {
        if(!_isSelectionEnable)
        {
            return;
        }

        DeckManager.Instance.SelectDeckSet(item.DeckSetInfo);
        ScrollRectWidget.CenterOnChildWidget.CenterOn(item.transform, null);
    }

    #endregion

    #region private: 
    private MainSceneDeckSelectionItem _selectedItem;
    private List<MainSceneDeckSelectionItem> _deckSetItemList;
    private bool _isDirty = false;
    private bool _isSelectionEnable = true;

    /// <summary>
    /// Pooled rebuild: with 3 existing items and 5 decks, items 0 to 2 are rebound and shown and
    /// items 3 and 4 are created; with 5 items and 3 decks, items 0 to 2 are rebound and 3 and 4
    /// are hidden but kept for reuse.
    /// </summary>
    private void UpdatePanel()
    {
        List<DeckListObjectInfo> deckSetList = DeckManager.Instance.DeckListObjs;
        if (null == _deckSetItemList)
        {
            _deckSetItemList = new List<MainSceneDeckSelectionItem>(deckSetList.Count);
        }

        MainSceneDeckSelectionItem item;
        DeckListObjectInfo deckSet;
        for (int i = 0, count = deckSetList.Count; i < count; ++i)
        {
            deckSet = deckSetList[i];
            if (i < _deckSetItemList.Count)
            {
                item = _deckSetItemList[i];
                item.UpdateData(deckSet);

                item.Show(true);
            }
            else
            {
                item = CreateDeckItem(deckSetList[i], DeckSelectionItemContainer, DeckSelectionMarkContainer);
                _deckSetItemList.Add(item);
            }
        }

        //hide rest
        for (int i = deckSetList.Count, count = _deckSetItemList.Count; i < count; ++i)
        {
            _deckSetItemList[i].Show(false);
        }

        // The sort is queued with delay 0.1 and the recenter with 0.2, so the recenter runs after
        // the sort.
        Loom.QueueOnMainThreadWithDely(() =>
        {
            if (null != WrapContentWidget)
            {
                WrapContentWidget.SortBasedOnScrollMovement(false);
            }
        }, 0.1f);

        Loom.QueueOnMainThreadWithDely(() =>
        {
            ReCenter();
        }, 0.2f);

        _isDirty = true;
    }

    /// <summary>
    /// Centers on the shown item whose deck id matches DeckManager's selected deck; when none
    /// matches it falls back to the widget's own Recenter, and with no selected deck it does
    /// nothing.
    /// </summary>
    private void ReCenter()
    {
        DeckListObjectInfo selectedDeck = DeckManager.Instance.SelectedDeckSet;
        if (selectedDeck == null)
        {
            return;
        }
        MainSceneDeckSelectionItem item = GetDeckSetItem(selectedDeck.cardSetId);
        if (null != item)
        {
            ScrollRectWidget.CenterOnChildWidget.CenterOn(item.transform, null);
        }
        else
        {
            ScrollRectWidget.CenterOnChildWidget.Recenter();
        }
    }

    /// <summary>
    /// 设置是否可以选择
    /// </summary>
    /// <param name="value"></param>
    private void SetSelectionEnable(bool value)
    {
        // Turning this off both stops the carousel from being dragged and makes SetSelectDeck
        // ignore mark clicks.
        ScrollRectWidget.EnableDrag = value;
        _isSelectionEnable = value;
    }

    private MainSceneDeckSelectionItem GetDeckSetItem(int cardSetID)
    {
        MainSceneDeckSelectionItem item = null;
        if (null == _deckSetItemList)
        {
            return null;
        }

        // Scans the pooled items currently shown for decks and returns the last one whose deck id
        // matches.
        for (int i = Math.Min(_deckSetItemList.Count, DeckManager.Instance.DeckListObjs.Count) - 1; i >= 0; --i)
        {
            if (_deckSetItemList[i].DeckSetInfo.cardSetId == cardSetID)
            {
                item = _deckSetItemList[i];
                break;
            }
        }

        return item;
    }

    /// <summary>
    /// The mark is created under markContainer and wired before UpdateData, so the item already has
    /// a mark for OnSelect when its data is bound.
    /// </summary>
    MainSceneDeckSelectionItem CreateDeckItem(DeckListObjectInfo info, Transform parent, Transform markContainer)
    {
        MainSceneDeckSelectionItem deckItem = UIManager.Instance.CreateUI<MainSceneDeckSelectionItem>(
            DeckSelectionItemPrefab, parent);

        deckItem.InitDeckSelecionPanel(this);
        deckItem.InitSelectedMark(Util.Instantiate<Selectable>(DeckSelectionMarkPrefab, markContainer));
        deckItem.UpdateData(info);

        return deckItem;
    }

    #endregion

    #region event handle

    /// <summary>
    /// Repeated centering on the same item is ignored; otherwise the previous mark is cleared, the
    /// new one set and its deck pushed to DeckManager. The centered object is expected to carry a
    /// MainSceneDeckSelectionItem.
    /// </summary>
    private  void OnItemCenter(GameObject centerObj)
    {
        if (null == centerObj)
        {
            return;
        }

        MainSceneDeckSelectionItem item = centerObj.GetComponent<MainSceneDeckSelectionItem>();
        if (_selectedItem == item)
        {
            return;
        }

        if (null != _selectedItem)
        {
            _selectedItem.OnSelect(false);
        }

        _selectedItem = item;
        _selectedItem.OnSelect(true);
        DeckManager.Instance.SelectDeckSet(_selectedItem.DeckSetInfo);

        DYLogger.Log("deck selection item center " + item, centerObj);
    }

    /// <summary>
    /// Queue entry and exit toggle selection, so the chosen deck cannot change while matchmaking.
    /// </summary>
    private object OnEnterMatchQueue(string eventName, params object[] args)
    {
        SetSelectionEnable(false);
        return null;
    }

    private object OnLeaveMatchQueue(string eventName, params object[] args)
    {
        SetSelectionEnable(true);
        return null;
    }

    private object OnNotifyPlayerBaseInfo(string eventName, params object[] args)
    {
        UpdatePanel();
        return null;
    }

    private void OnBtnNextClick()
    {

    }

    private void OnBtnPrefClick()
    {

    }
    #endregion
}
