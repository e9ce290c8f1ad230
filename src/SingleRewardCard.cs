using UnityEngine;

/// <summary>
/// 单人模式势力奖励卡牌: the reward card shown on the faction EXP panel. The description card is
/// built on first use and reused afterwards.
/// </summary>
public class SingleRewardCard : BaseUI
{
    public Transform BaseCardContainer;
    public GameObject BaseCardPrefab;

    private DescCard _baseCardWidget;

    public void UpdateData(CardBaseInfo info)
    {
        if (null == _baseCardWidget)
        {
            _baseCardWidget = UIManager.Instance.CreateUIPrefab<DescCard>(BaseCardPrefab, BaseCardContainer);
        }
        _baseCardWidget.UpdateData(info);
    }

    public void ShowDesc(bool show)
    {
        if (null != _baseCardWidget)
        {
            _baseCardWidget.ShowDesc(show);
        }
    }
}
