/*
 * Shows one battle card by keeping a single card-face object under CardContainer and swapping it
 * when the card's type changes. Awake runs the base setup and then the InitCard hook. UpdateData
 * updates the current face in place when the new card type equals the old one. Otherwise it clears
 * the container and builds a new face through CreateCard, which picks a prefab by card type. The
 * latest info is then stored in _cardInfo.
 */
using UnityEngine;

/// <summary>
/// 3D对战中的卡牌
/// </summary>
public class BattleBaseCard3D : BaseUI {

    #region public variable
    /// <summary>
    /// 卡牌容器
    /// </summary>
    public Transform CardContainer;
    /// <summary>
    /// 这个是玩家拖动出去放在场上的牌
    /// </summary>
    public GameObject Card3DUnitPrefab;
    /// <summary>
    /// 这个放在判断区的牌
    /// </summary>
    public GameObject Card3DStratagePrefab;
    /// <summary>
    /// 这个是拖动出去放在领导神位置上的牌
    /// </summary>
    public GameObject Card3DLeaderPrefab;
    #endregion
    //----------------------------------------
    #region private variable
    private BattleBaseCard3DAvtar _baseCardAvtar;
    /// <summary>
    /// Assigned at the end of every UpdateData call, so it holds the latest info even when no face
    /// could be built for it.
    /// </summary>
    protected BattleCardInfo _cardInfo;
    #endregion
    //----------------------------------------
    #region property
    /// <summary>
    /// 卡牌信息
    /// </summary>
    public BattleCardInfo CardInfo
    {
        get
        {
            return _cardInfo;
        }
    }
    /// <summary>
    /// 卡图
    /// </summary>
    public BattleBaseCard3DAvtar CardAvtar
    {
        get
        {
            return _baseCardAvtar;
        }
    }
    #endregion
    //-----------------------------------------
    protected override void Awake()
    {
        base.Awake();
        // InitCard runs after base.Awake, so subclasses that override it can rely on the base
        // setup being done.
        InitCard();
    }

    /// <summary>
    /// Empty hook for subclasses; it is called once from Awake.
    /// </summary>
    protected virtual void InitCard() { }
    //-------------------------------------------
    #region public funciton
    /// <summary>
    /// 更新数据
    /// </summary>
    /// <param name="cardInfo">新的卡牌信息</param>
    public virtual void UpdateData(BattleCardInfo cardInfo)
    {
        if(null != _baseCardAvtar)
        {
            // Same card type means the existing face can show the new data without being destroyed
            // and instantiated again.
            if(_baseCardAvtar.CardInfo.CardType == cardInfo.CardType)
            {
                _baseCardAvtar.UpdateData(cardInfo);
            }
            else
            {
                Util.ClearChild(CardContainer);
                // For a kUnknow type the container is cleared but no new face is created.
                if (cardInfo.CardType != GameConst.CardType.kUnknow)
                {
                    _baseCardAvtar = CreateCard(cardInfo, CardContainer);
                }
            }
        }
        else
        {
            Util.ClearChild(CardContainer);
            if (cardInfo.CardType != GameConst.CardType.kUnknow)
            {
                _baseCardAvtar = CreateCard(cardInfo, CardContainer);
            }
        }
        // Stored after the face is handled, whichever branch ran.
        _cardInfo = cardInfo;
    }
    #endregion
    //--------------------------------------------
    #region private function
    /// <summary>
    /// 生成卡图
    /// </summary>
    /// <param name="info">卡牌信息</param>
    /// <param name="parent">父节点</param>
    /// <returns></returns>
    protected BattleBaseCard3DAvtar CreateCard(BattleCardInfo info,Transform parent)
    {
        GameObject cardPrefab = null;
        // Maps the card type to a prefab: kLeader uses the leader prefab, kStratagem the stratagem
        // prefab and kUnit the unit prefab. Any other type logs an error and returns null, which
        // UpdateData then stores as the current face.
        switch (info.CardType)
        {
            case GameConst.CardType.kLeader:
                cardPrefab = Card3DLeaderPrefab;
                break;
            case GameConst.CardType.kStratagem:
                cardPrefab = Card3DStratagePrefab;
                break;
            case GameConst.CardType.kUnit:
                cardPrefab = Card3DUnitPrefab;
                break;
            default:
                DYLogger.LogError("CreateCard fail, get card type = " + info.CardType);
                return null;
        }
        // The face is created under the given parent through UIManager and filled with the info
        // right away, so callers get an object that is already up to date.
        BattleBaseCard3DAvtar card = UIManager.Instance.CreateUI<BattleBaseCard3DAvtar>(cardPrefab, parent);
        card.UpdateData(info);
        return card;
    }
    #endregion
}
