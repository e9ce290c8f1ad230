/*
 * Lets the player choose one leader card's passive skill and send the choice to the server. Each
 * Show(true) rebuilds the items from RequireSelectLeaderInfo with nothing selected, then
 * CheckAutoSelect reselects the leader confirmed earlier by matching its card ID. Items call
 * SelectItem, which keeps a single selection and shows the confirm button only while something is
 * selected. A successful select_leader reply tells the prepare panel the hero is confirmed and
 * caches the chosen ID.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BattleConfirmHeroPanel : BaseUI
{
    public Button BtnConfirm;
    public Button BtnCheckEnemy;
    public Transform PassiveSkillItemContainer;

    public Text TextRoundTitle;

    public GameObject[] FactionGOsSelf;

    public GameObject ConfirmPassiveSkillItemPrefab;
    public Transform SliderPos;

    private BattleConfirmPassiveSkillItem _selectedItem;
    private List<BattleConfirmPassiveSkillItem> _cachedItemList = null;
    /// <summary>
    /// Card ID of the last leader the server accepted; 0 means none, and CheckAutoSelect then skips
    /// reselection.
    /// </summary>
    private int _cachedLeaderCardID = 0;

    private BattlePreparePanel _preparePanel { get; set; }

    public override void Init()
    {
        base.Init();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnConfirm.onClick.AddListener(OnBtnConfirm);
        BtnCheckEnemy.onClick.AddListener(OnBtnCheckEnemy);
    }

    public void InitPreparePanel(BattlePreparePanel preparePanel)
    {
        _preparePanel = preparePanel;
        Init();
    }

    public override void Show(bool show)
    {
        // Outside a battle the call returns before base.Show, so visibility is left unchanged in
        // either direction.
        if (!BattleManager.Instance.IsInBattle)
        {
            return;
        }
        if (show)
        {
            UpdatePanel();
            CheckAutoSelect();
        }
        else
        {
            // Hiding also closes any CardDescPanel.
            UIManager.Instance.ShowUI<CardDescPanel>(false);
        }
        base.Show(show);
    }

    public void SetSltLeaderCard(BattleInitialLeaderCard_new card)
    {
    }


    public void SelectItem(BattleConfirmPassiveSkillItem passiveSkillItem)
    {
        // Only a different previous item is deselected; clicking the selected item again keeps it
        // selected.
        if (null != _selectedItem && passiveSkillItem != _selectedItem)
        {
            _selectedItem.UpdateSelection(false);
        }
        passiveSkillItem.UpdateSelection(true);
        _selectedItem = passiveSkillItem;
        UpdateBtnConfirmStat();

        if (null != passiveSkillItem)
        {
            GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnSelectLeaderCard);
        }
    }

    private void CheckAutoSelect()
    {
        if (_cachedLeaderCardID == 0)
        {
            return;
        }
        // Scans from the end and stops at the first match, so if two items share the ID the later
        // one is selected.
        for (var i = _cachedItemList.Count - 1; i >= 0; i--)
        {
            if (_cachedLeaderCardID == _cachedItemList[i].CardInfo.CardID)
            {
                SelectItem(_cachedItemList[i]);
                break;
            }
        }
    }

    private void UpdateBtnConfirmStat()
    {
        BtnConfirm.gameObject.SetActive(null != _selectedItem);
    }

    private void UpdatePanel()
    {
        var leaderProfileList = BattleManager.Instance.RequireSelectLeaderInfo.leader_sproto_card;
        // Items and selection are rebuilt from scratch; old children are removed from the
        // container before new ones are created.
        _cachedItemList = new List<BattleConfirmPassiveSkillItem>(leaderProfileList.Count);
        _selectedItem = null;
        Util.ClearChild(PassiveSkillItemContainer);

        for (int i = 0, len = leaderProfileList.Count; i < len; i++)
        {
            _cachedItemList.Add(CreatePassiveSkillItem(new BattleCardInfo(leaderProfileList[i]), PassiveSkillItemContainer));
        }
        UpdateBtnConfirmStat();

        TextRoundTitle.text = GameMsgManager.GetMsg("battle_scene", "round_num", 
            GameMsgManager.Instance.GetNumText(BattleManager.Instance.CurBattleInfo.PlayerInfoSelf.TurnCount, false));

        var startUpAddInfoSelf = BattleManager.Instance.CurBattleInfo.GetStartUpAddtionInfo(BattleManager.Instance.BattlePlayerIDSelf);
        UpdateFaction(startUpAddInfoSelf.CardSetFaction, FactionGOsSelf);
    }

    private void UpdateFaction(GameConst.CardFaction faction, GameObject[] factionGOs)
    {
        if(null == factionGOs)
        {
            return;
        }
        // A faction value n activates only element n-1; e.g. 2 activates element 1, while 0 or a
        // value past the array's length activates none.
        var n = (int)faction;
        for (var idx = 0; idx < factionGOs.Length; idx++)
        {
            factionGOs[idx].SetActive(idx == n - 1);
        }
    }

    private BattleConfirmPassiveSkillItem CreatePassiveSkillItem(BattleCardInfo cardInfo, Transform parent)
    {
        var passiveSkillItem = UIManager.Instance.CreateUIPrefab<BattleConfirmPassiveSkillItem>(ConfirmPassiveSkillItemPrefab, parent);
        passiveSkillItem.Init(this);
        passiveSkillItem.UpdateData(cardInfo);
        return passiveSkillItem;
    }

    private void OnBtnConfirm()
    {
        if (null == _selectedItem)
        {
            UIManager.Instance.ShowDialogTips("battle_scene", "require_select_leader_card_tip");
            return;
        }
        // The cached ID is read from _selectedItem when the reply arrives, so it reflects the
        // selection at that moment.
        BattleManager.Instance.RPCGameplaySelectLeaderReq(_selectedItem.CardInfo.CardID, (rpsRsp) =>
        {
            var result = rpsRsp as SprotoType.c2s.gameplay_select_leader.response;
            if (result.result)
            {
                _preparePanel.FinishConfirmHero();
                _cachedLeaderCardID = _selectedItem.CardInfo.CardID;
            }
        });
        // The guide event fires as soon as the request is sent, before any reply.
        GuideManager.Instance.DispatchGuideTriggerEvent(GuideTriggerEventType.kOnConfirmLeaderCard);
    }

    private void OnBtnCheckEnemy()
    {
     
    }
}
