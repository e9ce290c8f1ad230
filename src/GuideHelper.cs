/// <summary>
/// Defines the guide trigger callback, which receives one GuideTriggerEventType and any number of
/// extra arguments, and the enum of those event types. Every member carries an explicit value, so
/// adding, removing or reordering members leaves the other values unchanged. The values fall into
/// ranges starting at 0, 300 and 501, with unused gaps between them.
/// </summary>
public delegate void GuideTriggerDelegate(GuideTriggerEventType eventType, params object[] args);

public enum GuideTriggerEventType
{
    /// <summary>
    /// kUnknow sits at -1, below kAny at 0, so a field of this type left at its default value holds
    /// kAny, not kUnknow.
    /// </summary>
    kUnknow = -1,
    kAny = 0,
    kStart = 1,
    kDestroy = 2,
    kDisable = 3,
    kClickEvent = 4,
    kDragBeginEvent = 5,

    kAwake = 6,

    kOnCardBeginDrag = 7,
    kOnCardEndDrag = 8,
    kOnCardUse = 9,

    kOnCardLongPress = 10,
    kOnCardLongPressRelease = 11,
    kOnQuitQound = 12,

    kOnCardSelection = 13,
    kOnCardUnselection = 14,

    kOnConfirmLeaderCard = 15,
    kOnSelectLeaderCard = 16,

    kOnBattleConfirmSelectCard = 17,

    kOnShowBattleTargetArrow = 18,
    kOnHideBattleTargetArrow = 19,

    kOnLeaderCardBeginDrag = 20,
    kOnLeaderCardEndDrag = 21,

    kOnFieldSelection = 22,
    kOnFieldUnSelection = 23,

    /// <summary>
    /// Each Enable/Disable pair takes consecutive values with the enable member first, for example
    /// 24 and 25.
    /// </summary>
    kNotifyBattleActionSelectCardPanelDragEnable = 24,
    kNotifyBattleActionSelectCardPanelDragDisable = 25,

    kNotifyBattleCardDragEnable = 26,
    kNotifyBattleCardDragDisable = 27,

    kNotifyBattleLeaderCardDragEnable = 28,
    kNotifyBattleLeaderCardDragDisable = 29,

    kNotifyBattlePlayBGM = 30,

    kNotifyBattleDiscardClickEnable = 31,
    kNotifyBattleDiscardClickDisable = 32,

    /// <summary>
    /// This group starts at 300, leaving 33 to 299 unassigned.
    /// </summary>
    gameplay_log_use_card = 300,
    gameplay_game_complete = 301,
    gameplay_log_endround = 302,

    //购买卡包引导
    kOnBtnPurchaseCardBag = 501,

    //购买支付按钮
    kOnBtnConfirmPurchase = 502,
    kOnBtnConfirmPurchaseUseItem = 503,
    kOnSwitchToMallPanel = 504,
    kOnTglMallPanel = 505,
    kOnSwitchToDeckPanel = 506,
    kOnTglDeckPanel = 507,

    kOnShowDeckEditePanel = 508,
    kOnHideDeckEditePanel = 509,

    kOnShowDeckListPanel = 510,
    kOnHideDeckListPanel = 511,

    kOnShowCardBagOpenPanel = 512,
    kOnHideCardBagOpenPanel = 513,

    kOnShowCardBagPanel = 514,
    kOnHideCardBagPanel = 515,

    kOnRenameSuccessful = 516,
    kNotifyRewardGuideCardSet = 517,
    kOnRewardGuideCardSetWei = 518,
    kOnRewardGuideCardSetShu = 519,
    kOnRewardGuideCardSetWu = 520,
    kOnRewardGuideCardSetFail = 521,

    kOnSwitchToMainScenePanel = 522,
    kOnShowBattleGameResultPanel = 523,
    kOnHideBattleGameResultPanel = 524,
    kOnBtnMainSceneSingleModePanel = 525,
    kOnBtnSingleModePanelWeiChpter = 526,

    kNotifyShowRenamePanel = 527,
    kOnTglMainScenePanel = 528,
    kBattleHistoryPanelShowEnable = 529,
    kBattleHistoryPanelShowDisable = 530,
    kOnShowMallPurchaseCardBagPanel = 531,
}
