/*
 * Reward icon that shows a description popup while held and hides it on release. SetCurItemType
 * stores the item kind and its payload. InitEvent wires the long-press triggers. The press
 * handlers pick CardDescPanel or GeneralItemDescPanel from the stored kind, so SetCurItemType must
 * run before a press does anything.
 */
using UnityEngine;

public class BaseRewardItem : BaseUI
{
    /// <summary>
    /// 用于长按的触发区域
    /// </summary>
    public GameObject PressTrans;

    #region init

    /// <summary>
    /// 设置物品类型
    /// </summary>
    public void SetCurItemType(GameConst.RewardItemType type, params object[] args)
    {
        _curItemType = type;
        // args[0] must be an int card tag for CardItem or a SystemItemInfo for SysItem; any other
        // type throws InvalidCastException. Empty args keep the previous tag and info.
        if (args.Length > 0)
        {
            if (type == GameConst.RewardItemType.CardItem)
            {
                //cardTag
                _curCardTag = (int)args[0];
            }
            else if(type == GameConst.RewardItemType.SysItem)
            {
                _curSysItemInfo = (SystemItemInfo)args[0];
            }
        }
    }

    #endregion

    #region property
    public int CurCardTag { get { return _curCardTag; } }
    public SystemItemInfo CurSysItemInfo { get { return _curSysItemInfo; } }

    GameConst.RewardItemType _curItemType;
    int _curCardTag;
    SystemItemInfo _curSysItemInfo;
    #endregion

    protected override void InitEvent()
    {
        base.InitEvent();
        // Without PressTrans the item has no long-press behavior at all.
        if (PressTrans != null)
        {
            LongPressEventTrigger.Get(PressTrans).onLongPress.AddListener(OnLongPressed);
        }
        if (PressTrans != null)
        {
            LongPressEventTrigger.Get(PressTrans).onLongPressRelease.AddListener(OnLongPressReleased);
        }
    }

    #region longPress
    private void OnLongPressed()
    {
        switch (_curItemType)
        {
            case GameConst.RewardItemType.SysItem:
                UIManager.Instance.ShowUI<GeneralItemDescPanel>(true, _curSysItemInfo, this.transform as RectTransform);
                break;
            case GameConst.RewardItemType.CardItem:
                CardConfigData cardData;
                // The card's config is looked up by the stored tag and wrapped in a CardBaseInfo
                // for the panel.
                CardConfig.Instance.Get(_curCardTag, out cardData);
                UIManager.Instance.ShowUI<CardDescPanel>(true, new CardBaseInfo(cardData), this.transform);
                break;
        }
    }
    private void OnLongPressReleased()
    {
        // Release hides the same panel type that the press opened; other item types do nothing in
        // either handler.
        switch (_curItemType)
        {
            case GameConst.RewardItemType.SysItem:
                UIManager.Instance.ShowUI<GeneralItemDescPanel>(false);
                break;
            case GameConst.RewardItemType.CardItem:
                UIManager.Instance.ShowUI<CardDescPanel>(false);
                break;
        }
    }
    #endregion
    
}
