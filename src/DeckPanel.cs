/*
 * Hub for the deck screens. On UI init it fetches each sub-panel component from its game object
 * and passes itself to most of them, then offers Show methods the sub-panels call to move between
 * screens. It holds the shared state they read and write: the current faction, the current deck
 * info and the editing flags. Init must set Controller before Show(true) or any sub-panel call
 * that uses it.
 */
using UnityEngine;
using System.Collections.Generic;

public class DeckPanel : BaseUI
{
    public MainSceneController Controller { get; private set; }
    public Sprite[] DeckFactionSprite;
    [Header("相关面板GO")]
    public GameObject DeckListObjPanelGO;
    public GameObject DeckComposeConfrimPanelGO;
    public GameObject DeckCollectionPanelGO;
    public GameObject DeckFactionSelectPanelGO;
    public GameObject DeckHeroSelectPanelGO;
    public GameObject DeckEditPanelGO;
    public GameObject DeckSetPanelGO;
    public GameObject DeckBreakAllPanelGO;
    public GameObject DeckRecommendCardPanelGO;

    [Header("选择的势力及领主牌")]
    public GameConst.CardFaction _currentCardFaction;
    /// <summary>
    /// Read by ShowDeckEditePanel(bool, bool) to reopen an existing deck.
    /// </summary>
    public DeckListObjectInfo _currentDeckListInfo;
    /// <summary>
    /// Set true when the editor opens from a deck item or from leader confirmation; the leader
    /// panel's return button checks it.
    /// </summary>
    public bool isInEditeDetail;

    public bool isInRecoEditeDetail;

    [Space(5)]
    private DeckListObjPanel _deckListObjPanel;
    private DeckComposeConfirmPanel _deckComposeConfirmPanel;
    private DeckCollectionPanel _deckCollectionPanel;
    private DeckFactionSelectPanel _deckFactionSelectPanel;
    private DeckLeaderCardSelectionPanel _deckLeaderCardSelectPanel;
    private DeckEditePanel _deckEditePanel;
    private DeckSettingPanel _deckSettingPanel;
    private DeckBreakAllPanel _deckBreakAllPanel;
    private DeckRecommendPanel _deckRecommendPanel;

    //常规卡组
    public int MaxTotalCardCount = 35;
    public List<CardInfo> _selectedLeaderCard = new List<CardInfo>();

    public DeckCollectionPanel DeckCollectionPanel { get { return _deckCollectionPanel; } }
    public DeckEditePanel DeckEditePanel { get { return _deckEditePanel; } }
    public DeckRecommendPanel DeckRecommednPanel{get{ return _deckRecommendPanel;}}
    protected override void InitUI()
    {
        base.InitUI();

        // Each game object must carry the matching component, or the Init call right after its
        // GetComponent fails.
        _deckEditePanel = DeckEditPanelGO.GetComponent<DeckEditePanel>();
        _deckEditePanel.Init(this);
        _deckListObjPanel = DeckListObjPanelGO.GetComponent<DeckListObjPanel>();
        _deckListObjPanel.Init(this);
        _deckCollectionPanel = DeckCollectionPanelGO.GetComponent<DeckCollectionPanel>();
        _deckCollectionPanel.Init(this);
        _deckFactionSelectPanel = DeckFactionSelectPanelGO.GetComponent<DeckFactionSelectPanel>();
        _deckFactionSelectPanel.Init(this);
        _deckLeaderCardSelectPanel = DeckHeroSelectPanelGO.GetComponent<DeckLeaderCardSelectionPanel>();
        _deckLeaderCardSelectPanel.Init(this);
        _deckComposeConfirmPanel = DeckComposeConfrimPanelGO.GetComponent<DeckComposeConfirmPanel>();
        _deckComposeConfirmPanel.Init(this);
        _deckSettingPanel = DeckSetPanelGO.GetComponent<DeckSettingPanel>();
        _deckBreakAllPanel = DeckBreakAllPanelGO.GetComponent<DeckBreakAllPanel>();
        _deckBreakAllPanel.Init(this);
        _deckRecommendPanel = DeckRecommendCardPanelGO.GetComponent<DeckRecommendPanel>();
        _deckRecommendPanel.Init(this);
    }

    protected override void InitEvent()
    {
        base.InitEvent();
    }

    public void Init(MainSceneController controller)
    {
        Controller = controller;
    }
    //重写父方法
    public override void Show(bool show)
    {
        base.Show(show);

        if (show)
        {
            // The bottom buttons return only when the panel is shown; hiding leaves them as they
            // are.
            Controller.ShowBottomButtonPanel();
        }
    }
    //派系选择面板
    public void ShowForceSltPanel(bool newDeckSet)
    {
        _deckFactionSelectPanel.Show(true, newDeckSet);
    }
    //领主选择面板
    public void ShowLeaderSltPanel()
    {
        // Uses _currentCardFaction, so the faction must be stored before this is called.
        _deckLeaderCardSelectPanel.Show(_currentCardFaction);
    }
    //卡组编辑面板
    public void ShowDeckEditePanel(bool isInReco, bool isDelay)
    {
        // Reopens the deck stored in _currentDeckListInfo, while the overload below starts a new
        // deck from chosen leaders.
        _deckEditePanel.Show(_currentDeckListInfo, isInReco, isDelay);
    }
    //通过领主显示卡组编辑面板
    public void ShowDeckEditePanel(List<CardInfo> leaderInfo)
    {
        _deckEditePanel.Show(leaderInfo);
    }
    //卡组列表面板
    public void ShowDeckListPanel(bool isOn)
    {
        _deckListObjPanel.Show(isOn);
    }

    //卡组设置面板
    public void ShowDeckSettingPanel(bool isOn, int cardSetID)
    {
        _deckSettingPanel.Show(isOn, cardSetID);
    }

    //收集面板
    public void ShowDeckCollectionPanel(bool show)
    {
        _deckCollectionPanel.Show(show);
    }
    //合成面板
    public void ShowDeckComposeConfirmPanel(bool show, CardInfo cardInfo)
    {
        _deckComposeConfirmPanel.Show(show, cardInfo);
    }
    //拆分面板
    public void ShowDeckBreakAllPanel(bool isOn)
    {
        _deckBreakAllPanel.Show(isOn);
    }

    //推荐牌面板
    public void ShowRecommendCardPanel(bool isOn)
    {
        // The recommend panel is null-checked before use, unlike the other sub-panels.
        if (_deckRecommendPanel != null)
        {
            _deckRecommendPanel.Show(isOn);
        }
    }

    public Sprite GetDeckFactionSprite(GameConst.CardFaction faction)
    {
        // Uses the same index order as DeckListObjectItem: general, Wei, Shu, Wu at 0 to 3, null
        // otherwise.
        switch (faction)
        {
            case GameConst.CardFaction.kTongYong:
                return DeckFactionSprite[0];
            case GameConst.CardFaction.kWei:
                return DeckFactionSprite[1];
            case GameConst.CardFaction.kShu:
                return DeckFactionSprite[2];
            case GameConst.CardFaction.kWu:
                return DeckFactionSprite[3];
            default:
                return null;
        }
    }
}
