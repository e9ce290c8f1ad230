/*
 * A leader card with a skill button. The button is enabled only while the card ID is in its
 * keeper's UnusedLeaderCardList, and this is checked again on each data update and each
 * profile-update event. A click asks the controller to use the card. A long press shows the skill
 * description panel and blocks the click. InitBattleGame must run before the button is used.
 */
using static Protocol.s2c;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BattleLeaderCard : BattleBaseCard
{
    public Button BtnUseSkill;

    private bool _isMainLeader;

    public bool IsMainLeader
    {
        get { return _isMainLeader; }
    }


    private BattleGame _game;

    public void InitBattleGame(BattleGame game)
    {
        _game = game;
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        BtnUseSkill.onClick.AddListener(OnBtnUseSkill);
        LongPressEventTrigger.Get(BtnUseSkill.gameObject).onLongPress.AddListener(OnCardLongPress);
        LongPressEventTrigger.Get(BtnUseSkill.gameObject).onLongPressRelease.AddListener(OnCardLongPressRelease);

        EventDispatcher.Instance.RegistEvent<gameplay_update_profile>(OnUpDatePlayerProfile);
    }

    protected override void RemoveEvent()
    {
        base.RemoveEvent();
        EventDispatcher.Instance.RemoveEvent<gameplay_update_profile>(OnUpDatePlayerProfile);
    }

    public override void UpdateData(BattleCardInfo cardInfo)
    {
        base.UpdateData(cardInfo);

        // Whether the battle counts this card as the main leader, exposed through IsMainLeader.
        _isMainLeader = BattleManager.Instance.CurBattleInfo.IsMainLeaderCard(cardInfo);

        UpdateSkillStat();
        gameObject.name = string.Format("LeaderCard(ID:{0})", cardInfo.CardID);
    }

    void UpdateSkillStat()
    {
        var player = BattleManager.Instance.CurBattleInfo.GetPlayerInfo(CardInfo.CardKepper);

        // The button is disabled as soon as the card ID leaves the unused list.
        BtnUseSkill.interactable = player.UnusedLeaderCardList.Contains(CardInfo.CardID);
    }

    private void OnBtnUseSkill()
    {
        if (_longPressed)
        {
            return;
        }

        _game.Controller.BattleUseCard(_cardInfo);
    }

    private void OnCardLongPress()
    {
        _longPressed = true;

        // The panel lists the skills of the game's owner player, which need not be this card's
        // keeper.
        UIManager.Instance.ShowUI<BattleSkillDescPanel>(true, _game.OwnerPlayerID);
    }

    private void OnCardLongPressRelease()
    {
        _longPressed = false;

        UIManager.Instance.ShowUI<BattleSkillDescPanel>(false, _game.OwnerPlayerID);
    }

    private bool _longPressed;

    private object OnUpDatePlayerProfile(string eventName, params object[] args)
    {
        UpdateSkillStat();
        return null;
    }
}
