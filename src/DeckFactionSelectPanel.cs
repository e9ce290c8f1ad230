/*
 * Lets the player pick a faction (Wei, Shu or Wu) before moving on to the recommended card panel.
 * Each toggle writes its faction into the DeckPanel and enables the confirm button, and a
 * faction's toggle is usable only when DeckManager reports at least one leader card for it.
 * Showing the panel hides the bottom button panel and resets the selection; returning restores the
 * bottom buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeckFactionSelectPanel : BaseUI
{
    public Toggle TglWei;
    public Toggle TglShu;
    public Toggle TglWu;
    public Button BtnSure;
    public Button BtnReturn;

    public Animation AnimWidget;

    private DeckPanel _deckPanel;

    private bool _isAddNewDeck;

    public DeckPanel DeckPanel { get { return _deckPanel; } }

    public void Init(DeckPanel deckPanel)
    {
        _deckPanel = deckPanel;
    }

    public override void Show(bool show)
    {
        if (show)
        {
            _deckPanel.Controller.DismissBottomButtonPanel();
            ResetCurPanel();
        }           
        base.Show(show);
    }

    public override void Show(bool show, params object[] args)
    {
        if(args.Length > 0) //添加新的牌组标识
        {
            // The flag persists across calls, so with no arguments the previous value decides
            // whether the animation plays.
            _isAddNewDeck = (bool)args[0];
        }
        if(_isAddNewDeck)
            AnimWidget.Play();
        base.Show(show, args);
    }

    protected override void InitEvent()
    {
        // The listener ignores the value, so it also runs when a toggle is switched off.
        TglWei.onValueChanged.AddListener((bool value) =>
        {
            _deckPanel._currentCardFaction = GameConst.CardFaction.kWei;
            BtnSure.interactable = true;
        });

        TglShu.onValueChanged.AddListener((bool value) =>
        {
            _deckPanel._currentCardFaction = GameConst.CardFaction.kShu;
            BtnSure.interactable = true;
        });

        TglWu.onValueChanged.AddListener((bool value) =>
        {
            _deckPanel._currentCardFaction = GameConst.CardFaction.kWu;
            BtnSure.interactable = true;
        });

        BtnSure.onClick.AddListener(OnBtnSureClick);
        BtnReturn.onClick.AddListener(OnBtnReturnClick);

        base.InitEvent();
    }

    public void ResetCurPanel()
    {
        TglWei.isOn = false;
        TglShu.isOn = false;
        TglWu.isOn = false;
        // Set after clearing the toggles, because switching an on toggle off fires its listener,
        // which re-enables the button.
        BtnSure.interactable = false;

        TglWei.interactable = (DeckManager.Instance.GetCardInfoInVailue(GameConst.CardFaction.kWei, GameConst.CardType.kLeader)).Count >= 1;
        TglShu.interactable = (DeckManager.Instance.GetCardInfoInVailue(GameConst.CardFaction.kShu, GameConst.CardType.kLeader)).Count >= 1;
        TglWu.interactable = (DeckManager.Instance.GetCardInfoInVailue(GameConst.CardFaction.kWu, GameConst.CardType.kLeader)).Count >= 1;
    }

    private void OnBtnSureClick()
    {
        // Guards against a press with no faction toggle on.
        if (!TglWei.isOn && !TglShu.isOn && !TglWu.isOn)
        {
            UIManager.Instance.ShowDialogTips("请选择势力！");
            return;
        }
        Show(false);
        _deckPanel.ShowRecommendCardPanel(true);
    }

    private void OnBtnReturnClick()
    {
        Show(false);
        _deckPanel.Controller.ShowBottomButtonPanel();
    }

}
