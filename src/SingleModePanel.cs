/*
 * Chapter list for single mode with four toggles (newbie and three factions), a rule popup and a
 * deck preview. Init stores the controller and, if no SingleModeTogItem exists under
 * ToggleItemParent, builds one around each toggle. Each Show(true) and each player base info
 * notification refreshes every chapter item and moves finished chapters to the end of the list.
 * Turning a toggle on switches which chapter layout is visible, and SwitchToglItem by chapter also
 * scrolls the list to that chapter. Level items call ShowDeckScanPanel to open the deck preview.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;

public class SingleModePanel : BaseUI
{
    #region 属性

    public Toggle TogNewBie;
    public Toggle TogWei;
    public Toggle TogShu;
    public Toggle TogWu;
    public Button BtnClose;

    public Button BtnRull;
    public Button BtnRulePanelClose;
    public Button BtnRuleBGClose;

    public GameObject DeckScanPanelGO;
    public GameObject RulePanelGO;

    public Transform ToggleItemParent;


    public ScrollRect ScrollWidget;

    /// <summary>
    /// Toggles in NewBie, Wei, Shu, Wu order. SwitchToglItem(Toggle) finds each chapter item as the
    /// toggle's parent, so each toggle must sit directly under its SingleModeTogItem.
    /// </summary>
    private List<Toggle> _cacheToggleList;
    /// <summary>
    /// Re-read from the hierarchy on every update, so it follows any reordering of siblings.
    /// </summary>
    private SingleModeTogItem[] _cachedSingleModeTogItems;

    private MainSceneController _mainSceneController;

    private SingleDeckScanPanel _deckScanPanel;

    #endregion

    #region 方法

    /// <summary>
    /// 获得controller
    /// </summary>
    public MainSceneController MainSceneController
    {
        get
        {
            return _mainSceneController;
        }
    }

    public void Init(MainSceneController controller)
    {
        _mainSceneController = controller;
        // Each chapter item sat in the prefab as the parent of its toggle under ToggleItemParent;
        // without them, one is made around each toggle here, chapters in toggle order, before the
        // hidden panel first shows.
        if (ToggleItemParent.GetComponentsInChildren<SingleModeTogItem>(true).Length == 0)
        {
            Toggle[] toggles = { TogNewBie, TogWei, TogShu, TogWu };
            SingleModeChapter[] chapters = { SingleModeChapter.kNewBie, SingleModeChapter.kWei, SingleModeChapter.kShu, SingleModeChapter.kWu };
            for (int i = 0; i < toggles.Length; i++)
            {
                // The new item is named after the toggle plus "Item". SetParent with false keeps
                // local transform values for both the item and the toggle.
                SingleModeTogItem item = new GameObject(toggles[i].name + "Item").AddComponent<SingleModeTogItem>();
                item.transform.SetParent(ToggleItemParent, false);
                item.CurKChapter = chapters[i];
                toggles[i].transform.SetParent(item.transform, false);
            }
        }
    }

    protected override void InitUI()
    {
        _cacheToggleList = new List<Toggle>()
        {
            this.TogNewBie,
            this.TogWei,
            this.TogShu,
            this.TogWu
        };

        // If DeckScanPanelGO has no SingleDeckScanPanel, ShowDeckScanPanel does nothing.
        _deckScanPanel = DeckScanPanelGO.GetComponent<SingleDeckScanPanel>();

        // ScrollWidget falls back to the nearest ScrollRect above the item parent; the chapter
        // scroll in SwitchToglItem uses it.
        if(null == ScrollWidget)
        {
            ScrollWidget = ToggleItemParent.GetComponentInParent<ScrollRect>();
        }
        base.InitUI();
    }

    public override void Show(bool show)
    {
        if(show)
        {
            UpdatePanel();
        }

        base.Show(show);

    }

    protected override void InitEvent()
    {
        // Handlers react only to a toggle turning on. The Wei toggle also sends a guide trigger
        // event after switching.
        TogNewBie.onValueChanged.AddListener((value) => 
        {
            if(value)
            {
                SwitchToglItem(TogNewBie);
            }
        });

        TogWei.onValueChanged.AddListener((value) =>
        {
            if(value)
            {
                SwitchToglItem(TogWei);
                GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnBtnSingleModePanelWeiChpter);
            }
            
        });

        TogShu.onValueChanged.AddListener((value) =>
        {
            if(value)
            {
                SwitchToglItem(TogShu);
            }
        });

        TogWu.onValueChanged.AddListener((value) =>
        {
            if(value)
            {
                SwitchToglItem(TogWu);
            }
        });

        BtnClose.onClick.AddListener(OnBtnClose);

        BtnRull.onClick.AddListener(OnBtnRull);
        BtnRulePanelClose.onClick.AddListener(OnBtnRullPanelClose);
        BtnRuleBGClose.onClick.AddListener(OnBtnRullPanelClose);

        //事件通知
        EventDispatcher.Instance.RegistEvent<Protocol.s2c.system_notify_player_base_info>(OnNotifyPlayerInfo);

        base.InitEvent();
    }

    /// <summary>
    /// Unregisters the same handler that InitEvent registered.
    /// </summary>
    protected override void RemoveEvent()
    {
        EventDispatcher.Instance.RemoveEvent<Protocol.s2c.system_notify_player_base_info>(OnNotifyPlayerInfo);

        base.RemoveEvent();
    }

    private void UpdatePanel()
    {
        // All items are refreshed first. Layouts are reset only while hidden, so a refresh while
        // open keeps the current chapter.
        UpdateCacheModeTogItem(false);

        if(!IsShowing)
        {
            // The first item in hierarchy order gets its layout shown. Since done chapters are
            // moved to the end, this need not be the newbie chapter.
            SingleModeTogItem[] logItems = ToggleItemParent.GetComponentsInChildren<SingleModeTogItem>(true);

            for(int i = 0; i < logItems.Length; i++)
            {
                if(i == 0)
                {
                    logItems[i].ShowLayoutGO(true);
                }
                else
                {
                    logItems[i].ShowLayoutGO(false);
                }
            }
        }
    }

    /// <summary>
    /// true refreshes only the first item. false refreshes all items, shows their toggle layouts,
    /// updates faction exp and moves done chapters to the end. UpdatePanel passes false.
    /// </summary>
    private void UpdateCacheModeTogItem(bool isInNew)
    {
        _cachedSingleModeTogItems = ToggleItemParent.GetComponentsInChildren<SingleModeTogItem>(true);
        SingleModeTogItem item = null;
        
        if(isInNew)
        {
            item = _cachedSingleModeTogItems[0];

            item.Init(this);

            bool chaterDone = InfoManager.Instance.CurPlayerInfo.HasChapterDone(item.CurKChapter);

            item.SetChapterDoneMark(chaterDone);
            item.UpdateTogItem();
        }
        else
        {
            for(int i = 0; i < _cachedSingleModeTogItems.Length; i++)
            {
                item = _cachedSingleModeTogItems[i];

                item.ShowToggleLayoutGO(true);
                
                item.Init(this);

                bool chaterDone = InfoManager.Instance.CurPlayerInfo.HasChapterDone(item.CurKChapter);

                item.SetChapterDoneMark(chaterDone);
                item.UpdateTogItem(item.CurKChapter);
                item.UpdateFactionEXPStuff();

                
                // Done chapters are moved last in loop order. Example: items A, B, C with A and B
                // done end up as C, A, B.
                if(chaterDone)
                {
                    item.transform.SetAsLastSibling();
                }
                
            }
        }        
    }

    private void SwitchToglItem(Toggle tog)
    {
        SingleModeTogItem item;
        for (int i = 0; i < _cacheToggleList.Count; i++)
        {
            // The chapter item is the toggle's parent, matching how Init builds the hierarchy.
            item = _cacheToggleList[i].gameObject.transform.parent.GetComponent<SingleModeTogItem>();
            
            if (_cacheToggleList[i] == tog)
            {
                item.ShowLayoutGO(true);
            }
            else
            {
                item.ShowLayoutGO(false);
            }
        }
    }

    /// <summary>
    /// 切换 tog item
    /// </summary>
    /// <param name="chapter"></param>
    public void SwitchToglItem(SingleModeChapter chapter)
    {
        Toggle tog = null;

        switch (chapter)
        {
            case SingleModeChapter.kNewBie:
                tog = TogNewBie;
                break;
            case SingleModeChapter.kShu:
                tog = TogShu;
                break;
            case SingleModeChapter.kWei:
                tog = TogWei;
                break;
            case SingleModeChapter.kWu:
                tog = TogWu;
                break;
        }

        if(null != tog)
        {
            SwitchToglItem(tog);
            // Scroll target: the chapter item's sibling index within the list, mapped from top (1) to bottom (0).
            int itemCount = ToggleItemParent.childCount;
            // Example: 4 items with the chapter at index 2 gives 1 - 2/3 ≈ 0.33. A single item
            // scrolls to the top (1) and avoids dividing by zero.
            float targetPos = itemCount > 1 ? 1f - (float)tog.transform.parent.GetSiblingIndex() / (itemCount - 1) : 1f;
            // Animated over 0.2 seconds.
            ScrollWidget.DOVerticalNormalizedPos(targetPos, 0.2f);
        }
        else
        {
            // An unknown chapter logs an error, and neither the layouts nor the scroll change.
            DYLogger.LogError("get chapter err " + chapter, null);
        }
    }

    /// <summary>
    /// 显示卡组预览面板
    /// </summary>
    public void ShowDeckScanPanel(BaseDataConfig.SingleModeConfigData.keyValueData data, SingleModeTogItem _singModeTogItemPanel)
    {
        if(null != _deckScanPanel)
        {
            // The panel is shown before its data and owning item are set.
            _deckScanPanel.Show(true);
            _deckScanPanel.UpdatePanel(data);
            _deckScanPanel.SetSingModeTogItem(_singModeTogItemPanel);
        }
    }

    #endregion

    #region UI事件

    private void OnBtnClose()
    {
        Show(false);
    }

    private void OnBtnRull()
    {
        RulePanelGO.SetActive(true);
    }

    private void OnBtnRullPanelClose()
    {
        RulePanelGO.SetActive(false);
    }

    #endregion

    #region 事件系统
    /// <summary>
    /// 事件通知个人信息
    /// </summary>
    /// <param name="eventName"></param>
    /// <param name="args"></param>
    /// <returns></returns>
    private object OnNotifyPlayerInfo(string eventName, params object[] args)
    {
        // A player info change from the server refreshes all chapter items, as on open.
        UpdatePanel();
        return null;
    }

    #endregion
}
