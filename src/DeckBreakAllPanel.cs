using System.Collections.Generic;
using Sproto;
using UnityEngine.UI;

/// <summary>
/// Disenchant all: shows how many copies lie above their card's duplicate limit and the dust and
/// stone they give, then disenchants them all in one request. The balances and counts change through
/// the base info that follows; the gain is shown in the reward popup.
/// </summary>
public class DeckBreakAllPanel : BaseUI
{
    public Text TextCardNum;
    public Text TextGainDust;
    public Text TextGainStone;
    public Button BtnConfirm;
    public Button BtnClose;

    private DeckPanel _deckPanel;
    private List<CardInfo> _extraCards = new List<CardInfo>();

    public void Init(DeckPanel panel)
    {
        _deckPanel = panel;
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        BtnConfirm.onClick.AddListener(OnBtnConfirmClick);
        BtnClose.onClick.AddListener(() => Show(false));
    }

    public override void Show(bool show)
    {
        // No swipes on the collection behind this popup.
        _deckPanel.DeckCollectionPanel.SetGlobalTriggerSta(!show);
        if (show)
        {
            UpdatePanel();
        }
        base.Show(show);
    }

    private void UpdatePanel()
    {
        _extraCards = DeckManager.Instance.GetExtraCard();
        int cardNum = 0;
        int dust = 0;
        int stone = 0;
        CardConfigData data;
        foreach (CardInfo info in _extraCards)
        {
            CardConfig.Instance.Get(info.cardTag, out data);
            BaseDataConfig.DeckConfigData.KeyValueData gain = BaseDataConfig.Ins.DeckConfig.GetDecomposeGain(data.CollectionRank);
            cardNum += info.cardNum;
            dust += gain.Dust * info.cardNum;
            stone += gain.Stone * info.cardNum;
        }
        TextCardNum.text = cardNum.ToString();
        TextGainDust.text = dust.ToString();
        TextGainStone.text = stone.ToString();
        BtnConfirm.interactable = cardNum > 0;
    }

    private void OnBtnConfirmClick()
    {
        DeckManager.Instance.RPCDecomposeCard(_extraCards, delegate (SprotoTypeBase rpcRsp)
        {
            var rsp = rpcRsp as SprotoType.c2s.system_decompose_card.response;
            if (!rsp.result)
            {
                UIManager.Instance.ShowDialogTips("deck", "deck_decompose_fail_tip");
                return;
            }
            Show(false);

            // Item ids 3 and 4 are dust and stone in the reward popup.
            var showItemList = new List<SystemItemInfo>(2);
            if (rsp.dust > 0)
            {
                showItemList.Add(new SystemItemInfo(3, (int)rsp.dust));
            }
            if (rsp.stone > 0)
            {
                showItemList.Add(new SystemItemInfo(4, (int)rsp.stone));
            }
            UIManager.Instance.ShowUI<RecvRewardItemPanel>(true, new object[] { showItemList });
        });
    }
}
