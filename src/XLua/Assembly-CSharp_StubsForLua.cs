/*
 * Declares delegate signatures tagged with xLua's HotfixDelegateAttribute, which xLua's hotfix
 * support uses as typed bridges when a patched C# method is routed to a Lua function. The types
 * hold no state and call nothing. Each is only a signature that a bound handler must match in
 * parameter types, parameter order and return type. Most take a LuaTable first, a smaller set take
 * object first, two take no parameters, and one takes two BattleCardInfo values. Declarations are
 * ordered by name as text, so the numbers read out of numeric order.
 */
namespace XLua
{
    /// <summary>
    /// Returns bool from a LuaTable and a BattleFieldTargetInfo, the shape of a yes-or-no test on a
    /// target. Delegate111 below takes the same two arguments but returns nothing. The two types
    /// are not interchangeable, because C# never converts between distinct delegate types even when
    /// their parameters match.
    /// </summary>
    [XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate108(LuaTable p0, BattleFieldTargetInfo p1);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate109(LuaTable p0, BattleCardInfo p1);
/// <summary>
/// Delegate11 sits between 109 and 110 because names sort as text. Comparing "Delegate11" with
/// "Delegate110", the shorter string is a prefix of the longer and sorts first. Its three
/// parameters are plain object, so a bound handler must cast them itself, and a wrong cast fails
/// only at run time.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate string __Gen_Hotfix_Delegate11(object p0, object p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate110(LuaTable p0, BattleCardInfo p1, bool p2);
/// <summary>
/// Same inputs as Delegate109 plus a trailing bool. A handler written for one cannot be stored in
/// the other, so adding or dropping that bool means switching to the other type.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate111(LuaTable p0, BattleFieldTargetInfo p1);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate112(LuaTable p0, BattleCardInfo p1, object p2, int p3);
/// <summary>
/// Maps an int to a UnityEngine.Transform. The result is a reference that may be null, so callers
/// should check it before use.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Transform __Gen_Hotfix_Delegate113(LuaTable p0, int p1);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate114(LuaTable p0, bool p1);
/// <summary>
/// Delegate115 through Delegate119 each take only the LuaTable and return one battle-side object,
/// the shape of a read-only getter. Nothing in these signatures lets the handler report failure
/// except by returning null.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate BattleGame3D __Gen_Hotfix_Delegate115(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate BattleAnimateController __Gen_Hotfix_Delegate116(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate BattleEffectController __Gen_Hotfix_Delegate117(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate BattleAudioController __Gen_Hotfix_Delegate118(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate BattleCard3D __Gen_Hotfix_Delegate119(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate12(object p0, object p1, bool p2);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate120(LuaTable p0, bool p1, float p2);
[XLua.HotfixDelegateAttribute()]
public delegate BattleArea3D __Gen_Hotfix_Delegate121(LuaTable p0, UnityEngine.Vector3 p1);
[XLua.HotfixDelegateAttribute()]
public delegate BattleArea3D __Gen_Hotfix_Delegate122(LuaTable p0, BattleCardInfo p1);
/// <summary>
/// Try-style signature: the bool reports success and the BattleCard3D comes back through out. In
/// C#, any method bound here must assign the out value on every path, including when it returns
/// false, where null is the usual choice.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate123(LuaTable p0, int p1, out BattleCard3D p2);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate124(LuaTable p0, BattleCardInfo p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate125(LuaTable p0, BattleCardInfo p1, BattleFieldTargetInfo p2, int p3, object p4);
[XLua.HotfixDelegateAttribute()]
public delegate BattleGame3D __Gen_Hotfix_Delegate126(LuaTable p0, int p1);
[XLua.HotfixDelegateAttribute()]
public delegate object __Gen_Hotfix_Delegate127(LuaTable p0, object p1, bool p2);
/// <summary>
/// Takes no arguments at all, not even a LuaTable, so a handler bound here receives no receiver or
/// table and can only reach state it finds elsewhere. Delegate216 later has the same empty
/// parameter list with a different return type.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate GenericResourceManager __Gen_Hotfix_Delegate128();
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Sprite __Gen_Hotfix_Delegate129(LuaTable p0, object p1);
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate13(object p0, object p1, int p2);
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate130(LuaTable p0, object p1, object p2);
/// <summary>
/// Delegate131 and Delegate132 take the same LuaTable and CardFaction but return Texture and Sprite
/// respectively. Because the return type is part of a delegate's signature, each needs its own
/// declaration. The enum arrives as its declared type, so a handler can compare it with CardFaction
/// members directly.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Texture __Gen_Hotfix_Delegate131(LuaTable p0, GameConst.CardFaction p1);
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Sprite __Gen_Hotfix_Delegate132(LuaTable p0, GameConst.CardFaction p1);
/// <summary>
/// Takes two enums, CardType then CardPowerRank, positionally. A C# handler that declared them in
/// the other order would not bind, because the two types differ.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Sprite __Gen_Hotfix_Delegate133(LuaTable p0, GameConst.CardType p1, GameConst.CardPowerRank p2);
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Sprite __Gen_Hotfix_Delegate134(LuaTable p0, GameConst.CardPowerRank p1);
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Texture __Gen_Hotfix_Delegate135(LuaTable p0, int p1, bool p2);
/// <summary>
/// The nested type BaseDataConfig.RankTrophyConfigData.KeyValueData is named in full. Delegate137
/// adds a trailing bool to the same inputs and remains a separate type.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Texture __Gen_Hotfix_Delegate136(LuaTable p0, BaseDataConfig.RankTrophyConfigData.KeyValueData p1);
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Texture __Gen_Hotfix_Delegate137(LuaTable p0, BaseDataConfig.RankTrophyConfigData.KeyValueData p1, bool p2);
/// <summary>
/// Delegate138 and Delegate139 have identical parameters, a LuaTable and two objects. They differ
/// only in returning Sprite versus Texture, which is enough to require two declarations.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Sprite __Gen_Hotfix_Delegate138(LuaTable p0, object p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Texture __Gen_Hotfix_Delegate139(LuaTable p0, object p1, object p2);
/// <summary>
/// Float counterpart of Delegate13: two objects plus a float, returning float. The float is a value
/// copied into the call, so changing it inside the handler does not reach the caller.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate float __Gen_Hotfix_Delegate14(object p0, object p1, float p2);
[XLua.HotfixDelegateAttribute()]
public delegate TopInfoBannerPanel __Gen_Hotfix_Delegate140(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate141(LuaTable p0);
/// <summary>
/// Returns a List&lt;RankingTableItem&gt;, keeping the element type exact so a caller can iterate
/// without casting. An empty list and null are different results, and reading Count on a null
/// result throws NullReferenceException.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.List<RankingTableItem> __Gen_Hotfix_Delegate142(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate143(LuaTable p0, bool p1, SingleModeChapter p2);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate144(LuaTable p0, bool p1, bool p2);
[XLua.HotfixDelegateAttribute()]
public delegate object __Gen_Hotfix_Delegate145(LuaTable p0, object p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate GameConst.CardFaction __Gen_Hotfix_Delegate146(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate147(LuaTable p0, bool p1);
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate148(LuaTable p0, GameConst.CardPowerRank p1);
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate149(LuaTable p0, GameConst.CardPowerRank p1, bool p2);
/// <summary>
/// Takes only an object and returns int. Delegate16, further down, has the same return type with an
/// added int argument.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate15(object p0);
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate150(LuaTable p0, bool p1, bool p2);
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate151(LuaTable p0, int p1);
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate152(LuaTable p0, int p1, bool p2);
[XLua.HotfixDelegateAttribute()]
public delegate string __Gen_Hotfix_Delegate153(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate PlayerStatusEnum __Gen_Hotfix_Delegate154(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate155(LuaTable p0, object p1, int p2);
[XLua.HotfixDelegateAttribute()]
public delegate PlayerStatusEnum __Gen_Hotfix_Delegate156(LuaTable p0, object p1);
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.List<int> __Gen_Hotfix_Delegate157(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.List<MissionEXPInfo> __Gen_Hotfix_Delegate158(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate159(LuaTable p0, GameConst.CardFaction p1);
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate16(object p0, int p1);
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate160(LuaTable p0, GameConst.MoneyType p1);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate161(LuaTable p0, SingleModeChapter p1);
/// <summary>
/// Inverts the common pattern: the first parameter is object and the result is a LuaTable, with two
/// ints and another object in between. Delegate165, Delegate166, Delegate212, Delegate214 and
/// Delegate215 follow the same object-in, table-out shape.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate LuaTable __Gen_Hotfix_Delegate162(object p0, int p1, object p2, int p3);
[XLua.HotfixDelegateAttribute()]
public delegate DialogConfirmable __Gen_Hotfix_Delegate163(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate DOTweenSequence __Gen_Hotfix_Delegate164(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate LuaTable __Gen_Hotfix_Delegate165(object p0, object p1, object p2, bool p3);
[XLua.HotfixDelegateAttribute()]
public delegate LuaTable __Gen_Hotfix_Delegate166(object p0, float p1);
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.List<BattlePlayerInfo> __Gen_Hotfix_Delegate167(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate BattlePlayerInfo __Gen_Hotfix_Delegate168(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.List<BattleActionInfo> __Gen_Hotfix_Delegate169(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate string __Gen_Hotfix_Delegate17(object p0);
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.List<BattleFieldEffectInfo> __Gen_Hotfix_Delegate170(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate BattleEventInfo __Gen_Hotfix_Delegate171(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.List<StartUpAddtionInfo> __Gen_Hotfix_Delegate172(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate GameConst.GameMode __Gen_Hotfix_Delegate173(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate BattlePlayerInfo __Gen_Hotfix_Delegate174(LuaTable p0, int p1);
[XLua.HotfixDelegateAttribute()]
public delegate BattlePlayerInfo __Gen_Hotfix_Delegate175(LuaTable p0, int p1, bool p2);
[XLua.HotfixDelegateAttribute()]
public delegate StartUpAddtionInfo __Gen_Hotfix_Delegate176(LuaTable p0, int p1);
[XLua.HotfixDelegateAttribute()]
public delegate BattleCardInfo __Gen_Hotfix_Delegate177(LuaTable p0, int p1, bool p2);
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.List<BattleCardInfo> __Gen_Hotfix_Delegate178(LuaTable p0, int p1, GameConst.BattleFieldType p2);
[XLua.HotfixDelegateAttribute()]
public delegate BattleFieldEffectInfo __Gen_Hotfix_Delegate179(LuaTable p0, BattleFieldTargetInfo p1);
/// <summary>
/// Returns a byte array from a single object, and Delegate19 adds two ints to the same shape. A
/// null result and a zero-length array are distinct, so callers that read Length need to guard
/// against null.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate byte[] __Gen_Hotfix_Delegate18(object p0);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate180(LuaTable p0, GameConst.BattleAction p1);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate181(LuaTable p0, GameConst.BattleAction p1, out BattleActionInfo p2);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate182(LuaTable p0, BattleCardInfo p1);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate183(LuaTable p0, int p1, int p2);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate184(LuaTable p0, object p1, BattleFieldTargetInfo p2);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate185(LuaTable p0, object p1, CampType p2, GameConst.BattleFieldType p3);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate186(LuaTable p0, object p1, CampType p2, object p3);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate187(LuaTable p0, CampType p1, GameConst.CardArea p2, object p3);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate188(LuaTable p0, object p1);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate189(LuaTable p0, CampType p1, GameConst.CardArea p2, object p3, GameConst.CardKeyWord p4);
[XLua.HotfixDelegateAttribute()]
public delegate byte[] __Gen_Hotfix_Delegate19(object p0, int p1, int p2);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate190(LuaTable p0, object p1, GameConst.CardKeyWord p2);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate191(LuaTable p0, CampType p1, GameConst.CardArea p2, object p3, object p4);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate192(LuaTable p0, object p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.List<BattleCardInfo> __Gen_Hotfix_Delegate193(LuaTable p0, CampType p1, GameConst.CardArea p2, object p3);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate194(LuaTable p0, BattleFieldTargetInfo p1, BattleCardInfo p2);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate195(LuaTable p0, out int p1);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate196(LuaTable p0, int p1, out BattleCardInfo p2);
/// <summary>
/// The only declaration whose first parameter is neither LuaTable nor object: two BattleCardInfo
/// values in, an int out. It matches System.Comparison&lt;BattleCardInfo&gt; in shape. Being a
/// separate delegate type, it cannot be passed where a Comparison is expected without wrapping, for
/// example new Comparison&lt;BattleCardInfo&gt;(d.Invoke).
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate197(BattleCardInfo p0, BattleCardInfo p1);
[XLua.HotfixDelegateAttribute()]
public delegate FactionWarVertexNode __Gen_Hotfix_Delegate198(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate FactionWarEdgeNode __Gen_Hotfix_Delegate199(LuaTable p0);
/// <summary>
/// Returns System.Collections.IEnumerator, the type Unity's StartCoroutine accepts. It sorts after
/// Delegate199 because "2" is greater than "1", and before Delegate20 because "Delegate2" is a
/// prefix of "Delegate20".
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate2(object p0, object p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate20(object p0, object p1);
[XLua.HotfixDelegateAttribute()]
public delegate FactionWarBaseNode __Gen_Hotfix_Delegate200(LuaTable p0);
/// <summary>
/// Returns an array of FactionWarVertexNode rather than a list. An array's length is fixed once
/// created, so a handler must build it at its final size.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate FactionWarVertexNode[] __Gen_Hotfix_Delegate201(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate FactionWarVertexNode __Gen_Hotfix_Delegate202(LuaTable p0, int p1);
[XLua.HotfixDelegateAttribute()]
public delegate FactionWarVertexNode __Gen_Hotfix_Delegate203(LuaTable p0, object p1, int p2);
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.List<FactionWarPointInfo> __Gen_Hotfix_Delegate204(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.List<GameConst.FactionWarEffect> __Gen_Hotfix_Delegate205(LuaTable p0);
/// <summary>
/// Returns a Dictionary keyed by GameConst.FactionWarEffect with int values. Any handler that
/// builds it with Add must not add the same effect twice, since Dictionary.Add throws
/// ArgumentException on a duplicate key.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.Dictionary<GameConst.FactionWarEffect, int> __Gen_Hotfix_Delegate206(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate207(LuaTable p0, GameConst.CardFaction p1, int p2);
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate208(LuaTable p0, GameConst.CardFaction p1);
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate209(LuaTable p0, GameConst.CardFaction p1, int p2);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate21(object p0, bool p1);
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.List<FactionWarEffectingEffect> __Gen_Hotfix_Delegate210(LuaTable p0);
/// <summary>
/// Try-style lookup by CardFaction: bool for success and FactionWarPointInfo through out. In C#,
/// the out value must be assigned on every return path.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate211(LuaTable p0, GameConst.CardFaction p1, out FactionWarPointInfo p2);
[XLua.HotfixDelegateAttribute()]
public delegate LuaTable __Gen_Hotfix_Delegate212(object p0, object p1, int p2);
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate213(LuaTable p0, object p1);
[XLua.HotfixDelegateAttribute()]
public delegate LuaTable __Gen_Hotfix_Delegate214(object p0, GameConst.CardFaction p1, int p2);
[XLua.HotfixDelegateAttribute()]
public delegate LuaTable __Gen_Hotfix_Delegate215(object p0, object p1, GameConst.FactionWarEffect p2);
[XLua.HotfixDelegateAttribute()]
public delegate FactionWarOperater __Gen_Hotfix_Delegate216();
[XLua.HotfixDelegateAttribute()]
public delegate FactionWarBaseMap __Gen_Hotfix_Delegate217(LuaTable p0, object p1);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate218(LuaTable p0, object p1, GameConst.CardFaction p2);
/// <summary>
/// Returns bool and fills two List&lt;GameConst.FactionWarEffect&gt; outputs from two ints. Both
/// out lists must be assigned on every return path, including the false path, and assigning null
/// there leaves callers to check each list separately. Delegate220 has the same outputs but takes
/// two objects instead of the ints.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate219(LuaTable p0, int p1, int p2, out System.Collections.Generic.List<GameConst.FactionWarEffect> p3, out System.Collections.Generic.List<GameConst.FactionWarEffect> p4);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate22(object p0, object p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate220(LuaTable p0, object p1, object p2, out System.Collections.Generic.List<GameConst.FactionWarEffect> p3, out System.Collections.Generic.List<GameConst.FactionWarEffect> p4);
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.List<FactionWarEffectingEffect> __Gen_Hotfix_Delegate221(LuaTable p0, object p1);
[XLua.HotfixDelegateAttribute()]
public delegate float __Gen_Hotfix_Delegate222(LuaTable p0, object p1, GameConst.CardFaction p2);
[XLua.HotfixDelegateAttribute()]
public delegate FactionWarEffectMarkItem __Gen_Hotfix_Delegate223(LuaTable p0, object p1, GameConst.FactionWarEffect p2);
/// <summary>
/// Two enums of different types, CardFaction then FactionWarEffect, follow an object. Because the
/// enum types are distinct, a C# handler cannot mix them up without a compile error.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate FactionWarNodeSpriteItem __Gen_Hotfix_Delegate224(LuaTable p0, object p1, GameConst.CardFaction p2, GameConst.FactionWarEffect p3);
[XLua.HotfixDelegateAttribute()]
public delegate FactionWarEffectingEffect __Gen_Hotfix_Delegate225(LuaTable p0, object p1, GameConst.FactionWarEffect p2);
[XLua.HotfixDelegateAttribute()]
public delegate GuideTriggerEventType __Gen_Hotfix_Delegate226(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate227(LuaTable p0, GuideConst.GuideBattleLevel p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate228(LuaTable p0, GuideTriggerEventType p1);
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate229(LuaTable p0, GuideTriggerEventType p1);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate23(object p0, object p1, bool p2);
/// <summary>
/// Takes an object[] after the GuideTriggerEventType. The parameter is not declared params, so
/// callers must build the array themselves. A handler should allow for both an empty array and null
/// before indexing into it.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate230(LuaTable p0, GuideTriggerEventType p1, object[] p2);
[XLua.HotfixDelegateAttribute()]
public delegate IBattleSceneController __Gen_Hotfix_Delegate231(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate BattleAreaType __Gen_Hotfix_Delegate232(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate BattleGame __Gen_Hotfix_Delegate233(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate234(LuaTable p0, BattleAreaType p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate BattleCard __Gen_Hotfix_Delegate235(LuaTable p0, BattleCardInfo p1);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate236(LuaTable p0, object p1, object p2, int p3);
/// <summary>
/// UnityEngine.Vector3 is a struct, so the handler receives a copy. Changing its fields inside the
/// handler does not change the caller's vector.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate237(LuaTable p0, UnityEngine.Vector3 p1);
[XLua.HotfixDelegateAttribute()]
public delegate int __Gen_Hotfix_Delegate238(LuaTable p0, UnityEngine.Vector2 p1);
[XLua.HotfixDelegateAttribute()]
public delegate BattleCard __Gen_Hotfix_Delegate239(LuaTable p0, BattleCardInfo p1, int p2);
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.CanvasGroup __Gen_Hotfix_Delegate24(object p0, float p1);
[XLua.HotfixDelegateAttribute()]
public delegate GameConst.BattleFieldType __Gen_Hotfix_Delegate240(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate BattleFieldTargetInfo __Gen_Hotfix_Delegate241(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate242(LuaTable p0, GameConst.BattleFieldType p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate243(LuaTable p0, object p1, bool p2, bool p3);
[XLua.HotfixDelegateAttribute()]
public delegate BattlePlayerInfoPanel __Gen_Hotfix_Delegate244(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate BattleSceneController __Gen_Hotfix_Delegate245(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate246(LuaTable p0, object p1, int p2, object p3);
[XLua.HotfixDelegateAttribute()]
public delegate HistoryCardContentItem __Gen_Hotfix_Delegate247(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate248(LuaTable p0, BattleCardInfo p1, int p2);
[XLua.HotfixDelegateAttribute()]
public delegate HistoryCardContentItem __Gen_Hotfix_Delegate249(LuaTable p0, BattleCardInfo p1, int p2, object p3);
/// <summary>
/// Returns a UnityEngine.Canvas from an object, an int and another object. Delegate26 drops the
/// last object, and the two remain separate types.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Canvas __Gen_Hotfix_Delegate25(object p0, int p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate HistoryCardContentItem_Roundline __Gen_Hotfix_Delegate250(LuaTable p0, int p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate BattleCardInfo __Gen_Hotfix_Delegate251(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate252(LuaTable p0, int p1, GameConst.CardFaction p2);
[XLua.HotfixDelegateAttribute()]
public delegate DescCard __Gen_Hotfix_Delegate253(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate254(LuaTable p0, CardBaseInfo p1);
[XLua.HotfixDelegateAttribute()]
public delegate BattleArea __Gen_Hotfix_Delegate255(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.RectTransform __Gen_Hotfix_Delegate256(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate257(LuaTable p0, BattleCardAnimStat p1);
/// <summary>
/// Delegate258 and Delegate259 both take a Vector2 and differ only in returning bool or nothing.
/// That return type alone forces separate declarations, as with Delegate238, which returns int from
/// the same input.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate bool __Gen_Hotfix_Delegate258(LuaTable p0, UnityEngine.Vector2 p1);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate259(LuaTable p0, UnityEngine.Vector2 p1);
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Canvas __Gen_Hotfix_Delegate26(object p0, int p1);
[XLua.HotfixDelegateAttribute()]
public delegate float __Gen_Hotfix_Delegate260(LuaTable p0, bool p1);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate261(LuaTable p0, BattleEventInfo p1);
[XLua.HotfixDelegateAttribute()]
public delegate BattleSkillDescItem __Gen_Hotfix_Delegate262(LuaTable p0, BattleCardInfo p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate263(LuaTable p0, bool p1, int p2);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate264(LuaTable p0, int p1, int p2);
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Transform __Gen_Hotfix_Delegate265(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate BattlePopCard __Gen_Hotfix_Delegate266(LuaTable p0, BattleCardInfo p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate267(LuaTable p0, GameConst.CardFaction p1, object p2, int p3);
[XLua.HotfixDelegateAttribute()]
public delegate BattleGameResultPanelPowerItem __Gen_Hotfix_Delegate268(LuaTable p0, object p1, int p2, object p3);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate269(LuaTable p0, int p1, bool p2);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate27(object p0, float p1);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate270(LuaTable p0, object p1, int p2, int p3, int p4);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate271(LuaTable p0, object p1, int p2, int p3);
[XLua.HotfixDelegateAttribute()]
public delegate EffectElement __Gen_Hotfix_Delegate272(LuaTable p0, bool p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Transform __Gen_Hotfix_Delegate273(LuaTable p0, int p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate float __Gen_Hotfix_Delegate274(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate BattleInitialHandCard __Gen_Hotfix_Delegate275(LuaTable p0, BattleCardInfo p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate BattlePreparePanel __Gen_Hotfix_Delegate276(LuaTable p0);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate277(LuaTable p0, GameConst.CardFaction p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate BattleConfirmPassiveSkillItem __Gen_Hotfix_Delegate278(LuaTable p0, BattleCardInfo p1, object p2);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate279(LuaTable p0, object p1, float p2);
/// <summary>
/// Three bool parameters in a row are told apart only by position. A handler must keep their order
/// exactly, since swapping two of them still compiles but changes the meaning of each argument.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate28(object p0, bool p1, bool p2, bool p3);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate280(LuaTable p0, CardBaseInfo p1, object p2);
/// <summary>
/// Pairs a bool with a BlockAllAnimKey value, which arrives as its declared type rather than as
/// object.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate281(LuaTable p0, bool p1, BlockAllAnimKey p2);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate282(LuaTable p0, float p1, object p2, object p3);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate283(LuaTable p0, float p1, object p2, object p3, bool p4);
[XLua.HotfixDelegateAttribute()]
public delegate BattleEmptyAnimInfo __Gen_Hotfix_Delegate284(LuaTable p0, float p1, object p2, object p3);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate285(LuaTable p0, object p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, bool p4);
/// <summary>
/// Returns a BattleAnimInfo and also yields a BattleTweenMoveCard through out, so one call gives
/// two results. The out value must be set on every path, even when the returned info is null.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate BattleAnimInfo __Gen_Hotfix_Delegate286(LuaTable p0, object p1, object p2, out BattleTweenMoveCard p3);
/// <summary>
/// Delegate287 and Delegate288 share five leading parameters, and 288 adds a trailing object.
/// Delegate289 and Delegate290 repeat that pairing around two Vector3 values, which arrive as
/// copies because Vector3 is a struct.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate BattleAnimInfo __Gen_Hotfix_Delegate287(LuaTable p0, object p1, object p2, object p3, bool p4, bool p5);
[XLua.HotfixDelegateAttribute()]
public delegate BattleAnimInfo __Gen_Hotfix_Delegate288(LuaTable p0, object p1, object p2, object p3, bool p4, bool p5, object p6);
[XLua.HotfixDelegateAttribute()]
public delegate BattleAnimInfo __Gen_Hotfix_Delegate289(LuaTable p0, object p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, bool p4);
[XLua.HotfixDelegateAttribute()]
public delegate UnityEngine.Rect __Gen_Hotfix_Delegate29(object p0);
[XLua.HotfixDelegateAttribute()]
public delegate BattleAnimInfo __Gen_Hotfix_Delegate290(LuaTable p0, object p1, UnityEngine.Vector3 p2, UnityEngine.Vector3 p3, bool p4, object p5);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate291(LuaTable p0, object p1, GameConst.CardArea p2);
[XLua.HotfixDelegateAttribute()]
public delegate BattleAnimInfo __Gen_Hotfix_Delegate292(LuaTable p0, object p1, GameConst.CardArea p2);
[XLua.HotfixDelegateAttribute()]
public delegate BattleAnimInfo __Gen_Hotfix_Delegate293(LuaTable p0, object p1);
[XLua.HotfixDelegateAttribute()]
public delegate void __Gen_Hotfix_Delegate294(LuaTable p0, object p1, int p2, int p3, object p4);
/// <summary>
/// Has the same parameters as Delegate294 but returns List&lt;IQueueble&gt; instead of nothing.
/// This lets the handler hand back items typed as the IQueueble interface rather than as concrete
/// types.
/// </summary>
[XLua.HotfixDelegateAttribute()]
public delegate System.Collections.Generic.List<IQueueble> __Gen_Hotfix_Delegate295(LuaTable p0, object p1, int p2, int p3, object p4);
}
