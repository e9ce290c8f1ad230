/*
 * Shows the player's decks as a row of items and keeps that row in step with DeckManager's deck
 * list. ShowDeckCardSetLayout sorts the list, updates the add button and deck counter, reuses
 * items cached by card set id, creates and animates items for new decks, and plays an effect
 * before destroying items whose deck is gone. It runs when the UI initializes and again on every
 * player base info notification, so only the differences between refreshes are animated. The
 * buttons route to the deck panel to start a new deck or open the collection view.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 卡组列表面板
/// </summary>
public class DeckListObjPanel : BaseUI
{
    [Space(10)]
    public GameObject DeckListObjectPrf;//卡组item
    [Space(10)]
    public Button addCardGroupBtn;//增加卡组按钮
    public Button CollectionSwitchButton;
    [Space(10)]
    public Transform DeckCardSetItemContainer;//中间显示item的容器
    public Text TextCardGroupNum;
    private DeckPanel _deckPanel;
    public GameObject DelEffectPrefab;
    public Transform DelEffectContainer;

    public DYUICenterOnChild DeckCardSetCenterWidget;
    public DYDirectionLayoutGroup DeckCardSetItemLayoutWidget;
    public Transform CenterTrans;
    /// <summary>
    /// Keyed by cardSetId and kept across refreshes, so existing items are updated in place and
    /// only added or removed decks get effects.
    /// </summary>
    private Dictionary<int, DeckListObjectItem> _cachedDeckListItemDic = new Dictionary<int, DeckListObjectItem>();

    public DeckPanel DeckPanel{get{return _deckPanel;}}

    public void Init(DeckPanel deckPanel)
    {
        _deckPanel = deckPanel;
    }

    protected override void InitUI()
    {
        base.InitUI();
        ShowDeckCardSetLayout();
    }
    protected override void InitEvent()
    {
        base.InitEvent();
        addCardGroupBtn.onClick.AddListener(OnBtnAddGroup);
        CollectionSwitchButton.onClick.AddListener(OnBtnCollectionSwitch);
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.system_notify_player_base_info>(OnPlayerInfoChanged);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.system_notify_player_base_info>(OnPlayerInfoChanged);
    }
    public override void Show(bool show)
    {
        if (show)
        {
            _deckPanel.Controller.ShowBottomButtonPanel();
        }

        base.Show(show);

        // The guide system is told about every show and hide so guide steps can react to the list
        // appearing or leaving.
        GuideManager.Instance.DispatchGuideTriggerEvent(show ? GuideTriggerEventType.kOnShowDeckListPanel : GuideTriggerEventType.kOnHideDeckListPanel);
    }

    /// <summary>
    /// 显示 卡组列表
    /// </summary>
    public void ShowDeckCardSetLayout()
    {
        ShowDeckCardSetLayout(true);
    }

    private void ShowDeckCardSetLayout(bool resetDeckPanelCardPos)
    {
        List<DeckListObjectInfo> listObjs = DeckManager.Instance.DeckListObjs;
        // The manager's own list is sorted in place, so the new order is also seen by anything
        // else reading DeckManager.DeckListObjs.
        listObjs.Sort(SortFunc);
        //设置 按钮可见
        addCardGroupBtn.transform.parent.gameObject.SetActive(listObjs.Count < 5);
        TextCardGroupNum.text = GameMsgManager.GetMsg("deck", "deck_num", listObjs.Count.ToString());
        // Tweening and auto-move stay off while items are added; the removal pass turns them on
        // only when a deck has actually been removed.
        DeckCardSetItemLayoutWidget.IsMoveTween = false;
        DeckCardSetItemLayoutWidget.IsAutoMove = false;
        for (int i = 0; i < listObjs.Count; i++)
        {
            DeckListObjectItem tempItem;
            DeckListObjectInfo itemInfo = listObjs[i];
            // 初始化新出现的节点
            if (_cachedDeckListItemDic.TryGetValue(itemInfo.cardSetId, out tempItem))
            {   //更新数据
                tempItem.UpdateData(itemInfo);
            }
            else
            {   //新增数据
                tempItem = CreatDeckGroupItem(itemInfo, i, DeckCardSetItemContainer);
                _cachedDeckListItemDic.Add(itemInfo.cardSetId, tempItem);
                // 刚加入的节点, 先不显示
                Util.SetWidgetAlpha(tempItem.gameObject, 0);
                DeckCardSetCenterWidget.CenterOn(tempItem.transform, CenterTrans.position, (GameObject centeredObject) =>
                    { // 滑动到准确位置, 再显示入场特效
                        ShowDelEffect(tempItem.transform,
                                      (EffectElement callbackEffect) =>
                        { // 特效完成后恢复透明度
                            Util.SetWidgetAlpha(tempItem.gameObject, 1);
                        });

                    });
            }
        }

        // Keys are copied to an array first because entries are removed inside the loop, and
        // removing while enumerating the dictionary's Keys directly would throw.
        int[] itemKeys = new int[_cachedDeckListItemDic.Count];
        _cachedDeckListItemDic.Keys.CopyTo(itemKeys, 0);

        for (int i = itemKeys.Length - 1; i >= 0; i--)
        {
            DeckListObjectItem tempItem = _cachedDeckListItemDic[itemKeys[i]];
            // 在已存在的卡组列表中删掉 item 节点
            if (null == tempItem)
            {
                _cachedDeckListItemDic.Remove(itemKeys[i]);
            }
            else if (!HasCardSet(tempItem.CardSetID, listObjs))
            {
                _cachedDeckListItemDic.Remove(itemKeys[i]);
                DeckCardSetItemLayoutWidget.IsMoveTween = true;
                // The first callback hides the item when the effect ends; the second destroys it
                // and turns auto-move on so the layout closes the gap.
                ShowDelEffect(tempItem.transform,
                              (EffectElement callbackEffect) =>
                { // 特效完成后隐藏
                    Util.SetWidgetAlpha(tempItem.gameObject, 0);
                },
                              (EffectElement callbackEffect) =>
                {

                    tempItem.Show(false);
                    tempItem.DestroyUI();

                    DeckCardSetItemLayoutWidget.IsAutoMove = true;
                });
            }

        }

        // With no decks the item container is hidden entirely.
        DeckCardSetItemContainer.gameObject.SetActive(listObjs.Count > 0);
    }

    /// <summary>
    /// 是否包含卡组
    /// </summary>
    private bool HasCardSet(int cardSetId, List<DeckListObjectInfo> list)
    {
        // A null list is treated as containing no card set.
        if (null != list)
        {
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i].cardSetId == cardSetId)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 创建卡组
    /// </summary>
    private DeckListObjectItem CreatDeckGroupItem(DeckListObjectInfo Info, int i, Transform parent)
    {
        var item = UIManager.Instance.CreateUI<DeckListObjectItem>(DeckListObjectPrf, parent);
        item.Init(this);
        item.UpdateData(Info);
        return item;
    }

    /// <summary>
    /// 显示节点删除特效
    /// </summary>
    private void ShowDelEffect(Transform pos, UnityAction<EffectElement> effectFinishAction, UnityAction<EffectElement> realFinishAction = null)
    {
        Util.ShowUIEffect(pos, effectFinishAction, realFinishAction, DelEffectPrefab, DelEffectContainer);
    }

    /// <summary>
    /// 卡组排序
    /// </summary>
    /// <param name="info1"></param>
    /// <param name="info2"></param>
    /// <returns></returns>
    private int SortFunc(DeckListObjectInfo info1, DeckListObjectInfo info2)
    {
        //红标不允许出装的牌组放到最后面
        if (info2.IsCardSetAvailable != info1.IsCardSetAvailable)
            return info2.IsCardSetAvailable.CompareTo(info1.IsCardSetAvailable);

        //优先排列 职业
        if (info2.GetCardFaction() != info1.GetCardFaction())
        {
            // Each comparison puts info2 before info1, so every key sorts descending: available
            // decks before unavailable ones, then higher faction value first, then higher id.
            return info2.GetCardFaction().CompareTo(info1.GetCardFaction());
        }

        // Example: two available decks of the same faction with ids 7 and 12 come out as 12 then
        // 7.
        return info2.cardSetId.CompareTo(info1.cardSetId);
    }

    private void OnBtnAddGroup()
    {
        _deckPanel.ShowForceSltPanel(true);
    }

    private void OnBtnCollectionSwitch()
    {
        _deckPanel.ShowDeckCollectionPanel(true);
        // The collection view replaces this list, so the bottom buttons and this panel are hidden
        // together.
        _deckPanel.Controller.DismissBottomButtonPanel();

        Show(false);
    }

    private object OnPlayerInfoChanged(string eventName, params object[] args)
    {
        // Any player info change rebuilds the layout; the handler's return value is always null.
        ShowDeckCardSetLayout();
        return null;
    }
}
