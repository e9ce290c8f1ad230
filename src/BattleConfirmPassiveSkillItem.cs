/*
 * One selectable passive-skill entry in the leader choice list: UpdateData fills the name and
 * description from the card tag and keeps the card, and clicks go to the owning panel, which sets
 * the selection. Init must run before a click, since it stores that panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleConfirmPassiveSkillItem : BaseUI
{
    public Button BtnSelect;

    public GameObject SelectionMarkGO;
    public GameObject SelectableMarkGO;

    public Text TextPassiveName;
    public Text TextPassiveDesc;

    public BattleCardInfo CardInfo { get; private set; }

    private BattleConfirmHeroPanel _confirmPassiveSkillPanel;

    public void Init(BattleConfirmHeroPanel panel)
    {
        _confirmPassiveSkillPanel = panel;
        UpdateSelection(false);
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        BtnSelect.onClick.AddListener(OnBtnSelect);
    }

    public void UpdateData(BattleCardInfo cardInfo)
    {
        TextPassiveName.text = GameMsgManager.Instance.GetCardMsg(cardInfo.CardTag, GameMsgConst.Key.passive_name);
        TextPassiveDesc.text = GameMsgManager.Instance.GetCardMsg(cardInfo.CardTag, GameMsgConst.Key.passive);
        CardInfo = cardInfo;
    }

    /// <summary>
    /// The two marks are always opposite: selected shows SelectionMarkGO, otherwise
    /// SelectableMarkGO.
    /// </summary>
    public void UpdateSelection(bool isSelect)
    {
        SelectionMarkGO.SetActive(isSelect);
        SelectableMarkGO.SetActive(!isSelect);
    }

    private void OnBtnSelect()
    {
        _confirmPassiveSkillPanel.SelectItem(this);
    }
}
