/*
 * Builds child widgets inside card containers: one keyword label per keyword and one star per
 * collection rank. The serializable mark item shows its GameObject only when a card's field list
 * matches the set of fields it is configured with.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public struct CardAvilableFieldMarkItem
{
    public GameConst.BattleFieldType[] Fields;

    public GameObject MarkGO;

    /// <summary>
    /// Shows MarkGO and returns true only when the list has exactly as many entries as Fields and
    /// contains every entry of Fields. For example, Fields {A,B} matches {B,A} but not {A} or
    /// {A,B,C}. A null list hides the mark.
    /// </summary>
    public bool UpdateMarkStat(List<GameConst.BattleFieldType> fieldList)
    {
        bool isValidStat = fieldList != null && fieldList.Count == Fields.Length;
        if (isValidStat)
        {
            for (int i = Fields.Length - 1; i >= 0; --i)
            {
                if (!fieldList.Contains(Fields[i]))
                {
                    isValidStat = false;
                    break;
                }
            }
        }
        MarkGO.SetActive(isValidStat);
        return isValidStat;
    }
}

public class BaseCardWidget : ImplMonoBehaviour
{
    public GameObject CardKeywordPrefab;
    public GameObject StarPrefab;

    public void UpdateKeyWord(Transform container, List<GameConst.CardKeyWord> keywordList)
    {
        // Existing children are cleared first, so repeated calls replace the labels instead of
        // adding to them. A null or empty list leaves the container empty.
        Util.ClearChild(container);
        if (keywordList != null && keywordList.Count > 0)
        {
            for (int i = 0, count = keywordList.Count; i < count; ++i)
            {
                CreateKeywordWidget(keywordList[i], container);
            }
        }
    }

    public void UpdateCollectionRank(Transform container, int collectionRank)
    {
        Util.ClearChild(container);
        // Spawns one star per rank, so 3 gives three stars. Zero or a negative rank leaves the
        // container empty.
        for (int i = collectionRank; i > 0; --i)
        {
            Util.Instantiate(StarPrefab, container);
        }
    }

    private CardKeyWordWidget CreateKeywordWidget(GameConst.CardKeyWord keyword, Transform parent)
    {
        var widget = Util.Instantiate<CardKeyWordWidget>(CardKeywordPrefab, parent);
        widget.UpdateData(keyword);
        return widget;
    }
}
