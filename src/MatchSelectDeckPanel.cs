/*
 * Popup that lists the player's decks before matchmaking. The args overload of Show stores a
 * completion callback, and the plain overload rebuilds the deck list. A list item calls
 * FinishSelection, which runs that callback and closes. The close button instead hides the panel
 * and dispatches a close event without running the callback.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 匹配选牌组界面
/// </summary>
public class MatchSelectDeckPanel : BasePopupPanel
{
    [Header("pref")]
    public GameObject deckItemPref;

    public Button BtnClose;
    public Transform Content;


    private Action _finishDoneHandler = null;

    public override void Show(bool show)
    {
        if (show)
        {
            UpdatePanel();
        }
        base.Show(show);
    }

    public override void Show(bool show, params object[] args)
    {
        if(show)
        {
            // Without a callback the method returns before base.Show, so the panel does not open.
            if (args.Length < 1)
            {
                DYLogger.LogError("show MatchSelectDeckPanel fail, need a callback func", null);
                return;
            }
            // A first argument that isn't an Action becomes null, and FinishSelection then only
            // closes.
            _finishDoneHandler = args[0] as Action;
        }
        
        base.Show(show, args);
    }

    public void FinishSelection()
    {
        if (_finishDoneHandler != null)
        {
            _finishDoneHandler.Invoke();
        }

        this.Show(false);
    }

    protected override void InitEvent()
    {
        BtnClose.onClick.AddListener(OnBtnClose);
        base.InitEvent();
    }

    private void UpdatePanel()
    {
        var sets = DeckManager.Instance.DeckListObjs;
        // Sorts the manager's own list in place, so other readers of DeckListObjs see this order
        // too.
        sets.Sort(SortFunc);
        // Old entries are removed before one item is created per deck.
        Util.ClearChild(Content);
        for (int i = 0; i < sets.Count; i++)
        {
            CreateMatchSltItem(sets[i]);
        }
    }


    private MatchSelectItem CreateMatchSltItem(DeckListObjectInfo info)
    {
        MatchSelectItem item =  UIManager.Instance.CreateUI<MatchSelectItem>(deckItemPref, Content);
        // The back reference lets the item's click call FinishSelection.
        item.Init(this);
        item.UpdateData(info);
        return item;
    }

    private int SortFunc(DeckListObjectInfo info1, DeckListObjectInfo info2)
    {
        // Comparisons are reversed: available decks come first, then higher faction values, then
        // higher cardSetId; two available decks of one faction with IDs 3 and 7 sort as 7, 3.
        if (info2.IsCardSetAvailable != info1.IsCardSetAvailable)
        {
            return info2.IsCardSetAvailable.CompareTo(info1.IsCardSetAvailable);
        }
        if (info2.GetCardFaction() != info1.GetCardFaction())
        {
            return info2.GetCardFaction().CompareTo(info1.GetCardFaction());
        }
        return info2.cardSetId.CompareTo(info1.cardSetId);
    }

    private void OnBtnClose()
    {
        this.Show(false);
        EventDispatcher.Instance.DispatchEvent("event_close_matchsltdeckpanel");
    }
}
