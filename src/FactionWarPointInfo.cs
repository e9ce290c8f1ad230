/*
 * A faction's point count on a vertex, built from values, a JSON entry or a protocol item, and
 * ordered for sorting.
 */
using System;
using SprotoType;
using LitJson;

public class FactionWarPointInfo : IComparable<FactionWarPointInfo>
{
    # region Ctors

    public FactionWarPointInfo(GameConst.CardFaction faction, int point)
    {
        Faction = faction;
        Point = point;
    }

    public FactionWarPointInfo(LitJson.JsonData condigData)
    {
        Faction = (GameConst.CardFaction)Util.GetJsonData(condigData, "faction", 0);
        // An unknown faction is logged, but the object is still built with it.
        if (Faction == GameConst.CardFaction.kUnknow)
        {
            DYLogger.LogError("init FactionWarBaseNode fail, get faction unknow");
        }
        Point = Util.GetJsonData(condigData, "point", 0);
    }

    public FactionWarPointInfo(c2s.faction_point_item info)
    {
        Faction = (GameConst.CardFaction)(int)info.faction;
        Point = (int)info.point;
    }

    # endregion

    public GameConst.CardFaction Faction { get; private set; }
    public int Point { get; private set; }
    
    public void AddPoint(int point)
    {
        Point += point;
    }

    /// <summary>
    /// Higher points sort first, and ties go by ascending faction value: (A,5), (B,9), (C,5) with A
    /// before C sort as B 9, A 5, C 5.
    /// </summary>
    public int CompareTo(FactionWarPointInfo other)
    {
        if (Point != other.Point)
            return other.Point.CompareTo(Point);

        return Faction.CompareTo(other.Faction);
    }
}
