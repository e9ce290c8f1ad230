/*
 * Declares the HotfixDelegate-tagged signatures numbered 740 to 763, filling the gap between 739
 * and 764 in Hotfix_Config.cs. The file has no using directives, so every Unity type is spelled
 * with its full UnityEngine namespace, and the Vector2 and Vector3 structs are passed by value.
 */
namespace XLua
{
    [HotfixDelegate]
    public delegate AssetItem __Gen_Hotfix_Delegate740( LuaTable p0, int p1 );

        [HotfixDelegate]
    public delegate AssetItem __Gen_Hotfix_Delegate741( LuaTable p0, int p1, bool p2 );

        [HotfixDelegate]
    public delegate float __Gen_Hotfix_Delegate742( LuaTable p0, float p1, float p2, bool p3, DYDirectionLayoutGroup.AutoAdjustSpaceType p4 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate743( LuaTable p0, UnityEngine.Vector3 p1 );

        [HotfixDelegate]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate744( LuaTable p0, UnityEngine.Vector3 p1 );

        [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate745( LuaTable p0, UnityEngine.Vector2 p1, object p2 );

        [HotfixDelegate]
    public delegate DYUICenterOnChild __Gen_Hotfix_Delegate746( LuaTable p0 );

        [HotfixDelegate]
    public delegate UIEventTrigger __Gen_Hotfix_Delegate747( LuaTable p0 );

        [HotfixDelegate]
    public delegate OnDragDelegate __Gen_Hotfix_Delegate748( LuaTable p0 );

        /// <summary>
        /// The delegate returns void but has four out parameters. A Lua implementation supplies the
        /// Transform, int, float and float as its return values in that order.
        /// </summary>
        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate749( LuaTable p0, out UnityEngine.Transform p1, out int p2, out float p3, out float p4 );

        /// <summary>
        /// Delegates 750 and 751 match except for the trailing floats, three in one and one in the
        /// other. That difference alone requires two separate delegates.
        /// </summary>
        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate750( LuaTable p0, DYScrollRect.ScrollChildTransformType p1, object p2, UnityEngine.Vector3 p3, float p4, float p5, float p6 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate751( LuaTable p0, DYScrollRect.ScrollChildTransformType p1, object p2, UnityEngine.Vector3 p3, float p4 );

        [HotfixDelegate]
    public delegate float __Gen_Hotfix_Delegate752(LuaTable p0, DYScrollRect.ScrollChildTransformType p1, object p2, DYScrollRect.ScrollTransData p3 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate753( LuaTable p0, DYScrollRect.ScrollTransData p1 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate754( LuaTable p0, object p1, UnityEngine.Vector3 p2 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate755(LuaTable p0, object p1, UnityEngine.Vector2 p2, object p3 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate756(LuaTable p0, object p1, UnityEngine.Vector3 p2, object p3 );

        /// <summary>
        /// The bool is the first Lua return value and the out int follows it.
        /// </summary>
        [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate757( LuaTable p0, int p1, out int p2 );

        [HotfixDelegate]
    public delegate MatchmakingWaitingPanel __Gen_Hotfix_Delegate758( LuaTable p0 );

        /// <summary>
        /// The final object[] is passed as a single array after the four object arguments.
        /// </summary>
        [HotfixDelegate]
    public delegate DialogConfirmable __Gen_Hotfix_Delegate759(LuaTable p0, object p1, object p2, object p3, object p4, object[] p5 );

        [HotfixDelegate]
    public delegate DialogTips __Gen_Hotfix_Delegate760(LuaTable p0, object p1, object p2, bool p3 );

        [HotfixDelegate]
    public delegate EffectElement __Gen_Hotfix_Delegate761( LuaTable p0 );

        [HotfixDelegate]
    public delegate UnityEngine.UI.Text __Gen_Hotfix_Delegate762( LuaTable p0 );

        /// <summary>
        /// The ref string goes to Lua as an argument. The updated string comes back as the second
        /// return value, after the bool.
        /// </summary>
        [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate763( LuaTable p0, object p1, ref string p2 );
}
