/*
 * Shows one card in the deck collection: UpdateData builds the shared card face, then picks and
 * tints a rank mask by card kind and shows ownership and count. Unowned cards get their mask and
 * are greyed, owned cards get the owned mark. A click opens the add-to-deck confirmation through
 * the collection panel unless a long press or a global drag is active. A long press shows the
 * description and flags the collection panel while it is open.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class DeckCard : DeckPanelBaseCard
{
    public GameObject SelectedMarkUnitGo;
    public GameObject SelectedMarkStraGO;
    public GameObject SelectedMarkLeaderGO;
    public GameObject SelectedMarkSpyGO;

    /// <summary>
    /// 已经拥有这张卡
    /// </summary>
    public GameObject CardOwnedMarkGO;
    /// <summary>
    /// 拥有卡牌数量
    /// </summary>
    public Text TextCardOwnedCount;

    /// <summary>
    /// 不同品质卡的遮罩颜色
    /// </summary>
    [Header("不同品质卡遮罩颜色")]
    public Color BronzeCardColor;
    public Color SiliverCardColor;
    public Color GoldCardColor;

    DeckCollectionPanel _deckCollectPanel;

    /// <summary>
    /// Read by OnCardClick so that releasing a long press doesn't also count as a click.
    /// </summary>
    public bool IsLongPressed
    {
        get { return _isLongPressed; }
    }

    private bool _isLongPressed;

    //放置在DESC里的不同品质的Image组件
    private Image MaskUnitGOImage;
    private Image MaskStraGOImage;
    private Image MaskLeaderGOImage;
    private Image MaskCradSpyGOImage;

    /// <summary>
    /// The mask Image components are cached before base.InitUI runs.
    /// </summary>
    protected override void InitUI()
    {
        MaskUnitGOImage = SelectedMarkUnitGo.GetComponent<Image>();
        MaskStraGOImage = SelectedMarkStraGO.GetComponent<Image>();
        MaskLeaderGOImage = SelectedMarkLeaderGO.GetComponent<Image>();
        MaskCradSpyGOImage = SelectedMarkSpyGO.GetComponent<Image>();

        base.InitUI();
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        UIEventTrigger.Get(gameObject).OnClick += OnCardClick;

        LongPressEventTrigger tempTrigger = LongPressEventTrigger.Get(gameObject);
        // With this set, the long press is meant to continue when the pointer leaves the card.
        tempTrigger.IsLongPressIgnorePointExit = true;
        tempTrigger.onLongPress.AddListener(OnLongPressed);
        tempTrigger.onLongPressRelease.AddListener(OnLongPressReleased);
    }

    public void Init(DeckCollectionPanel deckPanel)
    {
        _deckCollectPanel = deckPanel;
    }

    /// <summary> 要区分显示spy卡和领袖卡
    /// 基础卡
    /// </summary>
    public void UpdateData(CardConfigData data)
    {   
        // _cardInfo comes from the player's available cards, so its count reflects ownership
        // rather than the config.
        _cardInfo = DeckManager.Instance.GetAvailableCard(data.Tag);
        UpdateBaseCard(new CardBaseInfo(data));
        BaseCardWidget.ShoeNationFlag(false);
        ResetMarkGO();

        //不同品质卡的底板
        Image tmpImage = null;
        GameObject tmpSelectedMarkGO = null;
        CardBaseInfo cardBaseInfo = new CardBaseInfo(data);
        // A spy is a non-leader whose role list holds exactly one entry, equal to 2. The spy test
        // comes before the type tests, so a spy unit or stratagem gets the spy mask.
        bool isSpy = (cardBaseInfo.Role.Count == 1 && cardBaseInfo.Role[0] == 2 && data.CardType != GameConst.CardType.kLeader);
        
        if (isSpy)
        {
            tmpSelectedMarkGO = SelectedMarkSpyGO;
            tmpImage = MaskCradSpyGOImage;

        }
        else if (data.CardType == GameConst.CardType.kLeader)
        {
            tmpSelectedMarkGO = SelectedMarkLeaderGO;
            tmpImage = MaskLeaderGOImage;
        }
        else if (data.CardType == GameConst.CardType.kStratagem)
        {
            tmpSelectedMarkGO = SelectedMarkStraGO;
            tmpImage = MaskStraGOImage;
        }
        else if (data.CardType == GameConst.CardType.kUnit)
        {
            tmpSelectedMarkGO = SelectedMarkUnitGo;
            tmpImage = MaskUnitGOImage;
        }

        //选择不同遮罩
        if (tmpImage != null)
        {
            if (isSpy)
            {
                tmpImage.sprite = GenericResourceManager.Instance.GetCollecSpyMaskSprite(data.PowerRank);
            }
            else
            {
                tmpImage.sprite = GenericResourceManager.Instance.GetCollectkMaskSprite(data.CardType, data.PowerRank);
            }

            switch (data.PowerRank)
            {
                case GameConst.CardPowerRank.kBronze:
                    tmpImage.color = BronzeCardColor;
                    break;
                case GameConst.CardPowerRank.kSilver:
                    tmpImage.color = SiliverCardColor;
                    break;
                case GameConst.CardPowerRank.kGold:
                    tmpImage.color = GoldCardColor;
                    break;
                default:
                    break;
            }
        }




        // The kind mask shows only for unowned cards and the owned mark only for owned ones;
        // unowned cards are also greyed.
        bool hasCard = DeckManager.Instance.CheckHasCard(_cardInfo.cardTag);
        if (tmpSelectedMarkGO != null)
        {
            tmpSelectedMarkGO.SetActive(!hasCard);//如果这张卡，没有获得
        }

        CardOwnedMarkGO.SetActive(hasCard);//显示已经拥有这张卡    
        TextCardOwnedCount.text = DeckManager.Instance.GetAvailableCard(_cardInfo.cardTag).cardNum.ToString();//这张卡现在到底有多少张

        Util.SetUIWidgetGrey(BaseCardWidget.CardParentTrans.gameObject, !hasCard);

        // After the desc card finishes, ownership is checked again and the grey state reapplied,
        // since it may have changed since UpdateData.
        BaseCardWidget.CacheDescardDoneCallBack = () =>
        {
            bool tHasCard = DeckManager.Instance.CheckHasCard(_cardInfo.cardTag);
            Util.SetUIWidgetGrey(BaseCardWidget.CardParentTrans.gameObject, !tHasCard);
        };
    }

    private void ResetMarkGO()
    {
        SelectedMarkLeaderGO.SetActive(false);
        SelectedMarkStraGO.SetActive(false);
        SelectedMarkUnitGo.SetActive(false);
        SelectedMarkSpyGO.SetActive(false);
    }

    /// <summary>
    /// 卡牌点击事件：显示加入卡组确认页面
    /// </summary>
    /// <param name="eventData"></param>
    private void OnCardClick(PointerEventData eventData)
    {
        if (IsLongPressed)
        {
            return;
        }

        // Clicks are ignored while the collection panel is in a global drag.
        if (_deckCollectPanel.IsInGlobalDraging)
        { return; }

        _deckCollectPanel.DeckPanel.ShowDeckComposeConfirmPanel(true, _cardInfo);
    }

    /// <summary>
    /// 长按显示卡牌描述
    /// </summary>
    private void OnLongPressed()
    {
        _isLongPressed = true;
        // Keeps the collection panel aware that the description popup is open until the release
        // handler clears it.
        _deckCollectPanel.IsInShwoCardDes = true;
        UIManager.Instance.ShowUI<CardDescPanel>(true, BaseCardWidget.BaseInfo, transform);
    }

    private void OnLongPressReleased()
    {
        _isLongPressed = false;
        _deckCollectPanel.IsInShwoCardDes = false;
        UIManager.Instance.ShowUI<CardDescPanel>(false);
    }
}
