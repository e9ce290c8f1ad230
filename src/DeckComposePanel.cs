/*
 * Shows the player's dust and stone balances and hosts the compose confirm panel, which it
 * initializes with the parent DeckPanel and opens through ShowComposeConfirmPanel. Balances
 * refresh on each Show(true) and on player-info events while the panel is visible. Two buttons
 * send RPCs through DeckManager: one converts dust to stone, and the other decomposes every card
 * returned by GetExtraCard and then shows the rewards.
 */
using UnityEngine.UI;
using static Protocol.s2c;
using Sproto;
using SprotoType;
using static SprotoType.c2s;
using System.Collections.Generic;

public class DeckComposePanel : BaseUI
{
    public Text TextDust;

    public Text TextStone;

    public Button BtnExchangeStone;

    public Button BtnFastDiscompose;

    public UnityEngine.GameObject ComposeConfirmPanelGO;

    private DeckComposeConfirmPanel _composeConfirmPanel;

    protected override void InitUI()
    {
        base.InitUI();

        // The confirm panel's Init must run here, before anything calls ShowComposeConfirmPanel,
        // because its Show uses the DeckPanel passed in here.
        _composeConfirmPanel = ComposeConfirmPanelGO.GetComponent<DeckComposeConfirmPanel>();
        _composeConfirmPanel.Init(GetComponentInParent<DeckPanel>());
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        BtnExchangeStone.onClick.AddListener(OnBtnExchangeStone);
        BtnFastDiscompose.onClick.AddListener(OnBtnFastDiscompose);

        EventDispatcher.Instance.RegistEvent<system_notify_player_base_info>(OnUpdatePlayerBaseInfo);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();

        EventDispatcher.Instance.RemoveEvent<system_notify_player_base_info>(OnUpdatePlayerBaseInfo);
    }

    public override void Show(bool show)
    {
        if (show)
        {
            UpdatePanel();
        }
        base.Show(show);
    }

    public void ShowComposeConfirmPanel(bool show, CardInfo ownerCardInfo)
    {
        _composeConfirmPanel.Show(show, ownerCardInfo);
    }

    private void UpdatePanel()
    {
        var playerInfo = InfoManager.Instance.CurPlayerInfo;
        TextDust.text = playerInfo.Dust.ToString();
        TextStone.text = playerInfo.Stone.ToString();
    }

    private void OnBtnExchangeStone()
    {
        // Requests one conversion and reports the result only as a tip; the balance text changes
        // only through the player-info event handler.
        DeckManager.Instance.RPCTransformDust2Stone(1, delegate(SprotoTypeBase rpcRsp)
        {
            var rsp = rpcRsp as system_tranform_dust_to_stone.response;
            if(rsp.result)
            {
                UIManager.Instance.ShowDialogTips("兑换成功");
            }else
            {
                UIManager.Instance.ShowDialogTips("兑换失败");
            }
        });
    }

    private void OnBtnFastDiscompose()
    {       
        List<CardInfo> cardList = DeckManager.Instance.GetExtraCard();
        // A null or empty list shows a tip and sends no request.
        if(null == cardList || cardList.Count == 0)
        {
            UIManager.Instance.ShowDialogTips("没有多余的卡牌");
            return;
        }
        DeckManager.Instance.RPCDecomposeCard(cardList, delegate (SprotoTypeBase rpcRsp)
        {
            var rsp = rpcRsp as system_decompose_card.response;
            if (rsp.result)
            {
                // Only non-zero dust and stone are listed, and the reward panel opens directly
                // rather than queued, since no card effect plays here.
                var showItemList = new List<SystemItemInfo>(2);

                var dustItemInfo = new SystemItemInfo(3, (int)rsp.dust);
                var stoneItemInfo = new SystemItemInfo(4, (int)rsp.stone);
                if(dustItemInfo.Num > 0)
                {
                    showItemList.Add(dustItemInfo);
                }
                if(stoneItemInfo.Num > 0)
                {
                    showItemList.Add(stoneItemInfo);
                }
                UIManager.Instance.ShowUI<RecvRewardItemPanel>(true, new object[] { showItemList });
            }else
            {
                UIManager.Instance.ShowDialogTips("分解失败");
            }
        });
    }

    private object OnUpdatePlayerBaseInfo(string eventName, params object[] args)
    {
        if(IsShowing)
        {
            UpdatePanel();
        }
        return null;
    }
}
