/*
 * Declares delegate signatures in XLua, each marked with the HotfixDelegate attribute. Every
 * delegate numbered 100 to 107 takes a LuaTable as its first parameter, and some add a Vector3,
 * BattleCardInfo, BattleRecordActionData or int after it.
 */
using System.Collections.Generic;
namespace XLua
{
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate0();

    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate1();

    /// <summary>
    /// p1 is an out parameter, so a caller receives an int alongside the returned string.
    /// </summary>
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate10(int p0, out int p1);

    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate100(LuaTable p0, BattleRecordActionData p1);

    [HotfixDelegate]
    public delegate UnityEngine.Camera __Gen_Hotfix_Delegate101(LuaTable p0);

    [HotfixDelegate]
    public delegate BattleCard __Gen_Hotfix_Delegate102(LuaTable p0);

    [HotfixDelegate]
    public delegate List<BattleCardInfo> __Gen_Hotfix_Delegate103(LuaTable p0);

    [HotfixDelegate]
    public delegate List<BattleFieldTargetInfo> __Gen_Hotfix_Delegate104(LuaTable p0);

    [HotfixDelegate]
    public delegate BattleArea __Gen_Hotfix_Delegate105(LuaTable p0, UnityEngine.Vector3 p1);

    [HotfixDelegate]
    public delegate BattleArea __Gen_Hotfix_Delegate106(LuaTable p0, BattleCardInfo p1);

    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate107(LuaTable p0, int p1);
}
