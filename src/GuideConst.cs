/// <summary>
/// Names the folder and string.Format file-name pattern for guide battle level records, and
/// enumerates guide levels 0–3.
/// </summary>
public class GuideConst
{
    public const string GuideBattleLevelRecordDir = "Game/Config/GuideConfig";
    public static readonly string GuideBattleLevelRecordFileNamePattern = "guide_battle_level_{0}.bytes";

    public enum GuideBattleLevel
    {
        kNone = 0,
        kLevel1 = 1,
        kLevel2 = 2,
        kLevel3 = 3
    }
}
