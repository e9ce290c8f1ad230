/*
 * Shows one deck in the main-screen deck carousel: its name, card count, faction icon and one
 * spawned widget per leader card. The owning panel creates the item, then links the panel and a
 * separate selection mark through InitDeckSelecionPanel and InitSelectedMark. It then pushes data
 * with UpdateData, which can run again when the item is reused for another deck. Clicking the mark
 * hands the item back to the panel, and the panel toggles the mark through OnSelect.
 */
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;

public class MainSceneDeckSelectionItem : BaseUI
{
    #region UI

    [Header("pref")]
    public GameObject desCardLeaderPrf;

    public Text TextDeckName;
    public Text TextCardNum;
    public Image FactionImage;

    #endregion

    private DeckListObjectInfo _deckSetInfo = null;

    public Transform[] leaderArray;

    /// <summary>
    /// Widgets spawned by CreatDescardLeader, kept so the next refresh can destroy them before
    /// spawning new ones.
    /// </summary>
    private readonly List<GameObject> _createdLeaders = new List<GameObject>();

    public DeckListObjectInfo DeckSetInfo
    {
        get { return _deckSetInfo; }
    }

    protected override void InitEvent()
    {
        base.InitEvent();
    }

    public void InitDeckSelecionPanel(MainSceneDeckSelectionPanel panel)
    {
        _deckSelectionPanel = panel;
    }

    /// <summary>
    /// Must run before any OnSelect call, because OnSelect reads _selectedMark; the mark starts in
    /// the unselected state.
    /// </summary>
    public void InitSelectedMark(Selectable mark)
    {
        UIEventTrigger.Get(mark.gameObject).OnClick += OnMarkClick;

        _selectedMark = mark;
        OnSelect(false);
    }

    protected override void RemoveEvent()
    {
        if (null != _selectedMark)
        {
            UIEventTrigger.Get(_selectedMark.gameObject).OnClick -= OnMarkClick;
        }

        base.RemoveEvent();
    }

    /// <summary>
    /// 更新数据
    /// </summary>
    /// <param name="info"></param>
    public void UpdateData(DeckListObjectInfo info)
    {
        _deckSetInfo = info;

        TextDeckName.text = info.cardGroupName;
        TextCardNum.text = info.GetCardCount().ToString();

        // A deck with no leaders keeps whatever faction sprite was shown before, which shows
        // through when a pooled item is rebound to another deck.
        if (info.leader.Count > 0)
        {
            CardConfigData data;
            CardConfig.Instance.Get(info.leader[0].cardTag, out data);
            FactionImage.sprite = GenericResourceManager.Instance.GetSprite(UpdateFactionImageName(data.Faction));
        }

        UpdateLeaderCardImage();
    }

    public void UpdateLeaderCardImage()
    {
        // Spawns one leader widget per leader under the matching slot, so leaderArray needs at
        // least as many slots as the deck has leaders. Widgets made by earlier calls are
        // removed first.
        for (int i = 0; i < _createdLeaders.Count; i++)
        {
            if (null != _createdLeaders[i])
            {
                UnityEngine.Object.Destroy(_createdLeaders[i]);
            }
        }
        _createdLeaders.Clear();

        // Reads _deckSetInfo, so UpdateData has to have run at least once before this refresh.
        for (int i = 0; i < _deckSetInfo.leader.Count; i++)
        {
            CreatDescardLeader(_deckSetInfo.leader[i].cardTag, i);
        }
    }

    /// <summary>
    /// Maps the three listed factions to sprite names; any other faction value gives null, which is
    /// then passed straight to GetSprite.
    /// </summary>
    private string UpdateFactionImageName(GameConst.CardFaction faction)
    {
        switch (faction)
        {
            case GameConst.CardFaction.kWei:
                return "Icon_force_wei";
            case GameConst.CardFaction.kShu:
                return "Icon_force_shu";
            case GameConst.CardFaction.kWu:
                return "Icon_force_wu";
        }
        return null;
    }

    private void CreatDescardLeader(int cardTag, int index)
    {

        BaseDescCardLeader desLeader = UIManager.Instance.CreateUI<BaseDescCardLeader>(desCardLeaderPrf,
            leaderArray[index]);
        _createdLeaders.Add(desLeader.gameObject);
        CardConfigData data;
        CardConfig.Instance.Get(cardTag, out data);
        desLeader.UpdateData(new CardBaseInfo(data));
    }

    /// <summary>
    /// The mark's interactable flag carries the selection state: the panel sets it true for the
    /// centered deck and false on the one centered before.
    /// </summary>
    public void OnSelect(bool isSelect)
    {
        _selectedMark.interactable = isSelect;
    }

    #region private 
    private Selectable _selectedMark = null;

    private MainSceneDeckSelectionPanel _deckSelectionPanel = null;

    private GameObject _cardImgGO = null;
    #endregion

    #region event handle

    private void OnMarkClick(PointerEventData eventData)
    {
        // The panel ignores this while a match queue has selection turned off.
        _deckSelectionPanel.SetSelectDeck(this);
    }
    #endregion
}
