/*
 * Declares further HotfixDelegate-tagged signatures in the XLua namespace, numbered 7 to 9 and 67
 * to 99, whose names must not repeat any in the other two Hotfix_Config files. This using
 * directive is what lets Delegate90 name Dictionary without its namespace; no other delegate here
 * relies on it.
 */
using System.Collections.Generic;

namespace XLua
{
    [HotfixDelegate]
    public delegate Kernel.GameFrameRate __Gen_Hotfix_Delegate67( LuaTable p0 );
        /// <summary>
        /// Numbers are ordered as text rather than numerically, so 7 follows 67, 8 follows 79 and 9
        /// follows 89. New entries should keep that order.
        /// </summary>
        [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate7( int p0 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate68( LuaTable p0, Kernel.GameFrameRate p1 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate69( LuaTable p0, object p1 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate70( LuaTable p0 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate71( LuaTable p0, object p1, object p2, object p3 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate72( LuaTable p0, object p1, int p2, object p3, object p4, object p5 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate73( LuaTable p0, bool p1 );

        /// <summary>
        /// With two ref parameters, a Lua implementation receives the incoming string and int. It
        /// returns the bool first, then the updated string and int in that order.
        /// </summary>
        [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate74( object p0, ref string p1, ref int p2 );

        [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate75( LuaTable p0, object p1, object p2 );

        /// <summary>
        /// The trailing object[] arrives as one array value, not as separate arguments.
        /// </summary>
        [HotfixDelegate]
    public delegate object __Gen_Hotfix_Delegate76( LuaTable p0, object p1, object[] p2 );

        [HotfixDelegate]
    public delegate LuaTable __Gen_Hotfix_Delegate77( object p0 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate78( LuaTable p0, int p1 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate79( LuaTable p0, float p1 );

        [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate8( int p0, bool p1, bool p2, bool p3 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate80( LuaTable p0, bool p1, object p2 );

        [HotfixDelegate]
    public delegate IQueueble __Gen_Hotfix_Delegate81( LuaTable p0 );

        [HotfixDelegate]
    public delegate IQueueble __Gen_Hotfix_Delegate82( LuaTable p0, object p1 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate83( LuaTable p0, object p1, bool p2 );

        /// <summary>
        /// Delegates 77, 84 and 92 take one, two or three objects with no table receiver and return
        /// a LuaTable. Each arity is a separate delegate.
        /// </summary>
        [HotfixDelegate]
    public delegate LuaTable __Gen_Hotfix_Delegate84( object p0, object p1 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate85( LuaTable p0, object p1, object p2 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate86( LuaTable p0, bool p1, object[] p2 );

        [HotfixDelegate]
    public delegate IManager __Gen_Hotfix_Delegate87( LuaTable p0 );

        [HotfixDelegate]
    public delegate BaseDataConfig __Gen_Hotfix_Delegate88(  );
        [HotfixDelegate]
    public delegate CardConfig __Gen_Hotfix_Delegate89(  );
        [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate9( int p0, bool p1, bool p2, bool p3, bool p4 );

        [HotfixDelegate]
    public delegate Dictionary<int, CardConfigData> __Gen_Hotfix_Delegate90( LuaTable p0 );

        /// <summary>
        /// The bool is the first Lua return value and the out CardConfigData the second.
        /// </summary>
        [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate91( LuaTable p0, int p1, out CardConfigData p2 );

        [HotfixDelegate]
    public delegate LuaTable __Gen_Hotfix_Delegate92( object p0, object p1, object p2 );

        [HotfixDelegate]
    public delegate LitJson.JsonData __Gen_Hotfix_Delegate93( LuaTable p0 );

        [HotfixDelegate]
    public delegate BattleRecordActionData[] __Gen_Hotfix_Delegate94( LuaTable p0 );

        [HotfixDelegate]
    public delegate BattleRecordActionData __Gen_Hotfix_Delegate95( LuaTable p0, int p1 );

        [HotfixDelegate]
    public delegate BattleRecordMgr __Gen_Hotfix_Delegate96(  );
        [HotfixDelegate]
    public delegate BattleRecordPlayer __Gen_Hotfix_Delegate97( LuaTable p0 );

        [HotfixDelegate]
    public delegate BattleRecordData __Gen_Hotfix_Delegate98( LuaTable p0 );

        [HotfixDelegate]
    public delegate BattleRecordActionData __Gen_Hotfix_Delegate99( LuaTable p0 );

}
