/*
 * Instantiates card views from the one prefab given at construction, through
 * UIManager.CreateUIPrefab, then fills them with card data. The prefab must carry whichever
 * component type is requested.
 */
using UnityEngine;

public class CardFactory
{
    private GameObject _cardPrefab;

    public CardFactory(GameObject prefab)
    {
        _cardPrefab = prefab;
    }

    public BattleCard CreateCard(BattleCardInfo cardInfo, Transform parent)
    {
        BattleCard card = CreateCard<BattleCard>(parent);
        card.UpdateData(cardInfo);
        return card;
    }

    public BaseCard CreateCard(CardBaseInfo cardInfo, Transform parent)
    {
        BaseCard card = CreateCard<BaseCard>(parent);
        card.UpdateData(cardInfo);
        return card;
    }

    public BattleLeaderCard CreateLeaderCard(BattleCardInfo cardInfo, Transform parent)
    {
        // Builds through UIManager directly instead of CreateCard<T>, with the same prefab and the
        // same result type lookup.
        BattleLeaderCard card = UIManager.Instance.CreateUIPrefab<BattleLeaderCard>(_cardPrefab,parent);
        card.UpdateData(cardInfo);
        return card;
    }

    public DescCard CreateDescCard(CardBaseInfo cardInfo, Transform parent)
    {
        DescCard card = CreateCard<DescCard>(parent);
        card.UpdateData(cardInfo);
        return card;
    }

    /// <summary>
    /// Creates without filling any data, so callers using it directly must call UpdateData
    /// themselves.
    /// </summary>
    public T CreateCard<T>(Transform parent) where T : MonoBehaviour
    {
        return UIManager.Instance.CreateUIPrefab<T>(_cardPrefab, parent);
    }
}
