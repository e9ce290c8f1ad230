/*
 * Declares delegate types, each marked with xLua's HotfixDelegateAttribute, so that xLua's hotfix
 * support has typed signatures for routing calls into Lua functions. xLua chooses among these
 * types by comparing return type and parameters one by one. Changing any parameter type, its
 * order, a ref or out modifier, or the return type therefore changes which calls a delegate fits.
 * Most delegates take a LuaTable first, then a mix of exactly typed values (ints, bools, enums,
 * vectors) and arguments widened to System.Object. Those numbered below 50 start with
 * System.Object or a Vector3, or take nothing. There is no shared state and no required call
 * order.
 */
using UnityEngine;
using System.Collections;
using System;
using XLua;
using System.Collections.Generic;


namespace XLua
{
    /// <summary>
    /// Takes the LuaTable and one System.Object and returns a List&lt;IQueueble&gt;. 301 and 329
    /// return the same list type but take two and three extra arguments, so the argument count
    /// alone separates the three.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate List<IQueueble> __Gen_Hotfix_Delegate296(LuaTable __Tbl1,System.Object __Obj2);
    [HotfixDelegateAttribute]
    public delegate DOTweenSequence __Gen_Hotfix_Delegate297(LuaTable __Tbl1,System.Object __Obj2);
    /// <summary>
    /// Delegate 299 has these parameters plus a GameConst.CardArea placed between the card info and
    /// the index. Arguments in the order faction, card info, index, field type, object fit this
    /// type. An area inserted before the index fits 299 instead.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate BattleCard3D __Gen_Hotfix_Delegate298(LuaTable __Tbl1,int __Faction2,BattleCardInfo __CardInfo3,int __Idx4,GameConst.BattleFieldType __FieldType5,System.Object __Obj6);
    [HotfixDelegateAttribute]
    public delegate BattleCard3D __Gen_Hotfix_Delegate299(LuaTable __Tbl1,int __Faction2,BattleCardInfo __CardInfo3,GameConst.CardArea __Area4,int __Idx5,GameConst.BattleFieldType __FieldType6,System.Object __Obj7);
    /// <summary>
    /// Declarations follow the string order of their numeric suffix, so 3 sits between 299 and 30.
    /// This one returns an HttpWebResponse, which holds a network stream until it is closed or
    /// disposed. Whoever receives it has to release it.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.Net.HttpWebResponse __Gen_Hotfix_Delegate3(System.Object __Obj1,int __Type2,int __Timeout3);
    /// <summary>
    /// Has no LuaTable: two System.Object arguments produce a Vector3. The Vector3 is returned by
    /// value, so changing the result never alters a vector stored by the target.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate30(System.Object __Obj1,System.Object __Obj2);
    [HotfixDelegateAttribute]
    public delegate BattleStratagemCardAnimInfo __Gen_Hotfix_Delegate300(LuaTable __Tbl1,System.Object __Obj2);
    [HotfixDelegateAttribute]
    public delegate List<IQueueble> __Gen_Hotfix_Delegate301(LuaTable __Tbl1,System.Object __Obj2,System.Object __Obj3);
    /// <summary>
    /// Two untyped arguments produce a BattleAnimInfo. Delegate 303 adds a trailing bool to exactly
    /// this shape, so a call without that flag cannot use 303, and a call with it cannot use this
    /// one.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate BattleAnimInfo __Gen_Hotfix_Delegate302(LuaTable __Tbl1,System.Object __Obj2,System.Object __Obj3);
    [HotfixDelegateAttribute]
    public delegate BattleAnimInfo __Gen_Hotfix_Delegate303(LuaTable __Tbl1,System.Object __Obj2,System.Object __Obj3,bool __B4);
    [HotfixDelegateAttribute]
    public delegate BattleCard3D __Gen_Hotfix_Delegate304(LuaTable __Tbl1,BattleCardInfo __CardInfo2);
    [HotfixDelegateAttribute]
    public delegate BattleCard3D __Gen_Hotfix_Delegate305(LuaTable __Tbl1,BattleCardInfo __BattleCardInfo2,System.Object __Tar3);
    /// <summary>
    /// Shares its parameters with 296 and 300 but returns BattleCard3DPosAnchor. Only the return
    /// type decides which of these three fits.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate BattleCard3DPosAnchor __Gen_Hotfix_Delegate306(LuaTable __Tbl1,System.Object __Obj2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate307(LuaTable __Tbl1,System.Object __Obj2,Vector2 __Vec2);
    [HotfixDelegateAttribute]
    public delegate BattleCard3DPosAnchor __Gen_Hotfix_Delegate308(LuaTable __Tbl1,bool __B2);
    /// <summary>
    /// Both out parameters must be assigned by any C# target on every return path. The caller's
    /// variables hold the new cards only after the call completes. Delegate 355 has the same out
    /// pair without the System.Object area argument.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate309(LuaTable __Tbl1,System.Object __Area2,out BattleCard3D __NewLeaderCard,out BattleCard3D __NewPowerCard);
    /// <summary>
    /// Returns an array, which is a reference type. Unlike the Vector3 results elsewhere, the
    /// caller receives the same array object the target returned, not a copy.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3[] __Gen_Hotfix_Delegate31(System.Object __Obj1,System.Object __Obj2);
    [HotfixDelegateAttribute]
    public delegate BattleCard3D __Gen_Hotfix_Delegate310(LuaTable __Tbl1,BattleCardInfo __CardInfo2,int __Idx3);
    /// <summary>
    /// Delegates 311, 312 and 313 take nothing but the LuaTable and differ solely by return type.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate BattleHandCardArea3D __Gen_Hotfix_Delegate311(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate BattlePlayerInfoPanel3D __Gen_Hotfix_Delegate312(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate BattleSceneController3D __Gen_Hotfix_Delegate313(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate BattleField3D __Gen_Hotfix_Delegate314(LuaTable __Tbl1,GameConst.BattleFieldType __FieldType2);
    [HotfixDelegateAttribute]
    public delegate BattleCard3D __Gen_Hotfix_Delegate315(LuaTable __Tbl1,BattleCardInfo __CardInfo2,System.Object __Parent3,System.Object __CardPowerRank4);
    /// <summary>
    /// Returns a bool together with an out BattleLeaderCard3D. The out value has to be assigned
    /// even when the result is false, so on false it still holds whatever the target stored,
    /// possibly null.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate316(LuaTable __Tbl1,int __Faction2,out BattleLeaderCard3D __LeaderCard3D3);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Transform __Gen_Hotfix_Delegate317(LuaTable __Tbl1,int __Faction2,int __Idx3);
    [HotfixDelegateAttribute]
    public delegate BattleEffectElement __Gen_Hotfix_Delegate318(LuaTable __Tbl1,System.Object __Parent2);
    /// <summary>
    /// Delegate 320 is this shape without __Effect3 and __LockPose6. The two lock flags are
    /// positional bools, so swapping them at a call site compiles cleanly and silently exchanges
    /// their meaning.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate319(LuaTable __Tbl1,System.Object __Card2,System.Object __Effect3,System.Object __Parent4,bool __LockRotation5,bool __LockPose6);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate32(System.Object __Obj1,UnityEngine.Vector3 __Vec2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate320(LuaTable __Tbl1,System.Object __Card2,System.Object __Parent3,bool __LockRotation4);
    [HotfixDelegateAttribute]
    public delegate BattleEffectElement __Gen_Hotfix_Delegate321(LuaTable __Tbl1,BattleEffectName __EffectName2,System.Object __Parent3);
    /// <summary>
    /// Delegates 322, 323 and 324 each add one trailing parameter to the previous one: first a
    /// bool, then a System.Object. The earlier parameters keep their order, so the longest form is
    /// 324.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate BattleEffectElement __Gen_Hotfix_Delegate322(LuaTable __Tbl1,BattleEffectName __EffectName2,System.Object __PopTextInfo3,bool __AutoDestroy4);
    [HotfixDelegateAttribute]
    public delegate BattleEffectElement __Gen_Hotfix_Delegate323(LuaTable __Tbl1,BattleEffectName __EffectName2,System.Object __PopTextInfo3,bool __AutoDestroy4,bool __IsArea5);
    [HotfixDelegateAttribute]
    public delegate BattleEffectElement __Gen_Hotfix_Delegate324(LuaTable __Tbl1,BattleEffectName __EffectName2,System.Object __PopTextInfo3,bool __AutoDestroy4,bool __IsArea5,System.Object __Scale6);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate325(LuaTable __Tbl1,BattleCardInfo __CardInfo2,System.Object __StaOri3,System.Object __StaChange4);
    [HotfixDelegateAttribute]
    public delegate BattleEffectElement __Gen_Hotfix_Delegate326(LuaTable __Tbl1,GameConst.CardKeyWord __KeyWord2,System.Object __Parent3);
    /// <summary>
    /// Identical to 328 except for the trailing __Onece3 bool. The two coexist because they differ
    /// in parameter count.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate BattleEffectElement __Gen_Hotfix_Delegate327(LuaTable __Tbl1,BattleFieldEffectInfo __EffectInfo2,bool __Onece3);
    [HotfixDelegateAttribute]
    public delegate BattleEffectElement __Gen_Hotfix_Delegate328(LuaTable __Tbl1,BattleFieldEffectInfo __EffectInfo2);
    [HotfixDelegateAttribute]
    public delegate List<IQueueble> __Gen_Hotfix_Delegate329(LuaTable __Tbl1,System.Object __Card2,int __ActionIdx3,System.Object __ResultData4);
    /// <summary>
    /// Takes no arguments at all, not even a LuaTable or object. Delegates 4, 46 and 47 share this
    /// empty parameter list and return int, Vector3 and bool.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate RectTransform __Gen_Hotfix_Delegate33();
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate330(LuaTable __Tbl1,BattleLogUseCardInfo __UseCardInfo2,System.Object __TargetCard3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate331(LuaTable __Tbl1,BattleLogUseCardInfo __UseCardInfo2);
    [HotfixDelegateAttribute]
    public delegate BattleEffectElement __Gen_Hotfix_Delegate332(LuaTable __Tbl1,System.Object __Tar2,System.Object __Card3);
    [HotfixDelegateAttribute]
    public delegate BattleEffectElement __Gen_Hotfix_Delegate333(LuaTable __Tbl1,GameConst.CardArea __Area2,System.Object __Pos3,System.Object __Scale4,System.Object __Parent5);
    /// <summary>
    /// Two ints sit between the untyped card and the added card info. Swapping __OriCost3 and
    /// __NowCost4 at a call site would compile yet invert them.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate334(LuaTable __Tbl1,System.Object __Card2,int __OriCost3,int __NowCost4,BattleCardInfo __AddCardInfo5,System.Object __AddPos6);
    /// <summary>
    /// __Row3 and __Col4 are plain ints with no range enforced by the signature. Any bound target
    /// has to check them against the actual field size itself.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate335(LuaTable __Tbl1,System.Object __Card2,int __Row3,int __Col4,int __DmgAdd5,BattleFieldTargetInfo __TarInfo6,System.Object __TargetCard7);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate336(LuaTable __Tbl1,System.Object __Card2,int __IdxOriFieldIdx3);
    [HotfixDelegateAttribute]
    public delegate BattleEffectName __Gen_Hotfix_Delegate337(LuaTable __Tbl1,System.Object __Card2);
    [HotfixDelegateAttribute]
    public delegate BattleEffectName __Gen_Hotfix_Delegate338(LuaTable __Tbl1,System.Object __Card2,int __Result3);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate339(LuaTable __Tbl1,BattleEffectName __EffectName2,int __Result3);
    [HotfixDelegateAttribute]
    public delegate RectTransform __Gen_Hotfix_Delegate34(System.Object __Obj1);
    /// <summary>
    /// __OriInfo5 arrives as a System.Object, while the result comes back typed through __NewInfo6.
    /// That out value must be assigned before returning, even when the bool result is false.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate340(LuaTable __Tbl1,System.Object __Card2,int __Row3,int __Col4,System.Object __OriInfo5,out BattleSpecificCardEffect __NewInfo6);
    [HotfixDelegateAttribute]
    public delegate BattleEffectName __Gen_Hotfix_Delegate341(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate342(LuaTable __Tbl1,BattleEffectName __Name2);
    /// <summary>
    /// The return type is nested inside BattleEffectGroup. Renaming or moving that nested type
    /// forces this declaration to change along with it.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate BattleEffectGroup.BattleEffectGroupData __Gen_Hotfix_Delegate343(LuaTable __Tbl1,System.Object __Name2);
    [HotfixDelegateAttribute]
    public delegate BattleCardLeaderAvtar __Gen_Hotfix_Delegate344(LuaTable __Tbl1,BattleCardInfo __CardInfo2);
    [HotfixDelegateAttribute]
    public delegate BattleBaseCard3DAvtar __Gen_Hotfix_Delegate345(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate BattleBaseCard3DAvtar __Gen_Hotfix_Delegate346(LuaTable __Tbl1,BattleCardInfo __CardInfo2,System.Object __Parent3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate347(LuaTable __Tbl1,GameConst.CardPowerRank __Rank2);
    [HotfixDelegateAttribute]
    public delegate BattleArea3D __Gen_Hotfix_Delegate348(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate BattleCard3DPosAnchor __Gen_Hotfix_Delegate349(LuaTable __Tbl1);
    /// <summary>
    /// Starts with a Vector3 instead of a LuaTable or object. All three Vector3 arguments are
    /// copies, so the target cannot alter the caller's vectors and can only report back through the
    /// returned Vector3.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate35(UnityEngine.Vector3 __LocalPos1,System.Object __Obj2,UnityEngine.Vector3 __Vec3,System.Object __Obj4);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Renderer __Gen_Hotfix_Delegate350(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate351(LuaTable __Tbl1,GameConst.CardType __Type2);
    /// <summary>
    /// Delegates 352 and 353 take the same LuaTable and Vector2 screen position. Only the return
    /// type, BattleArea3D versus Vector3, tells them apart.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate BattleArea3D __Gen_Hotfix_Delegate352(LuaTable __Tbl1,Vector2 __ScreenPos2);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate353(LuaTable __Tbl1,Vector2 __ScreenPos2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate354(LuaTable __Tbl1,GameConst.CardArea __Area2,bool __Anim3);
    /// <summary>
    /// Passes in nothing but the LuaTable and returns both cards through out parameters. Both must
    /// be written before the target returns, whatever path it takes.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate355(LuaTable __Tbl1,out BattleCard3D __LeaderCard,out BattleCard3D __PowerCard);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate356(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate DG.Tweening.Tweener __Gen_Hotfix_Delegate357(LuaTable __Tbl1);
    /// <summary>
    /// The result is typed only as System.Object, so callers must cast it. A wrong cast throws
    /// InvalidCastException at run time rather than failing to compile.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate System.Object __Gen_Hotfix_Delegate358(LuaTable __Tbl1,System.Object __Clip2,int __Idx3);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.AnimationClip __Gen_Hotfix_Delegate359(LuaTable __Tbl1,System.Object __Clip2);
    /// <summary>
    /// Returns a single float from an untyped argument and two Vector3 values, all passed by value.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate float __Gen_Hotfix_Delegate36(System.Object __Obj1,UnityEngine.Vector3 __Vec2,UnityEngine.Vector3 __Vec3);
    [HotfixDelegateAttribute]
    public delegate CardBaseInfo __Gen_Hotfix_Delegate360(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate CardKeyWordWidget __Gen_Hotfix_Delegate361(LuaTable __Tbl1,GameConst.CardKeyWord __KeyWord2,System.Object __Parent3);
    [HotfixDelegateAttribute]
    public delegate BattleCard __Gen_Hotfix_Delegate362(LuaTable __Tbl1,BattleCardInfo __CardInfo2,System.Object __Parent3);
    [HotfixDelegateAttribute]
    public delegate BaseCard __Gen_Hotfix_Delegate363(LuaTable __Tbl1,CardBaseInfo __CardInfo2,System.Object __Parent3);
    [HotfixDelegateAttribute]
    public delegate BattleLeaderCard __Gen_Hotfix_Delegate364(LuaTable __Tbl1,BattleCardInfo __CardInfo2,System.Object __Parent3);
    [HotfixDelegateAttribute]
    public delegate DescCard __Gen_Hotfix_Delegate365(LuaTable __Tbl1,CardBaseInfo __CardInfo2,System.Object __Parent3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate366(LuaTable __Tbl1,GameConst.CardKeyWord __KeyWord2);
    [HotfixDelegateAttribute]
    public delegate BaseDescCard __Gen_Hotfix_Delegate367(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate BaseDescCard __Gen_Hotfix_Delegate368(LuaTable __Tbl1,CardBaseInfo __CardInfo2,System.Object __Parent3);
    [HotfixDelegateAttribute]
    public delegate CardBagOpenPanel __Gen_Hotfix_Delegate369(LuaTable __Tbl1);
    /// <summary>
    /// Four System.Object parameters accept any reference or boxed value. Argument order is the
    /// only thing tying each position to its meaning, and the compiler cannot catch a swap.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate37(System.Object __Obj1,System.Object __Obj2,System.Object __Obj3,System.Object __Obj4);
    [HotfixDelegateAttribute]
    public delegate DailyRewardPanel __Gen_Hotfix_Delegate370(LuaTable __Tbl1);
    /// <summary>
    /// Delegates 371, 372 and 373 share the leading bool, bool, object parameters. 372 adds a bool
    /// and 373 adds an object as the fifth parameter, which is what keeps them distinct.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate371(LuaTable __Tbl1,bool __IsSkip2,bool __DoubleCoinSkip3,System.Object __ExpItem4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate372(LuaTable __Tbl1,bool __IsSkip2,bool __DoubleCoinSkip3,System.Object __ExpItem4,bool __AllowAnim5);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate373(LuaTable __Tbl1,bool __IsSkip2,bool __DoubleCoinSkip3,System.Object __ExpItem4,System.Object __RewardVictoryInfo5);
    /// <summary>
    /// Same out-with-bool shape as 316, but the out value is a CardBaseInfo and nothing besides the
    /// LuaTable is passed in.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate374(LuaTable __Tbl1,out CardBaseInfo __CardInfo);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate375(LuaTable __Tbl1,bool __IsSkip2,float __Time3,System.Object __Info4,System.Object __Config5);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate376(LuaTable __Tbl1,bool __IsSkip2,System.Object __ExpItem3,System.Object __AtkExp4);
    /// <summary>
    /// __Paras4 is a plain array, not a params array, so callers must build it themselves. A null
    /// array and an empty array are different inputs to the target.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate377(LuaTable __Tbl1,System.Object __OnYes2,System.Object __OnNo3,System.Object[] __Paras4);
    [HotfixDelegateAttribute]
    public delegate DialogConfirmable __Gen_Hotfix_Delegate378(LuaTable __Tbl1,System.Object __OnYesClick2);
    [HotfixDelegateAttribute]
    public delegate DialogConfirmable __Gen_Hotfix_Delegate379(LuaTable __Tbl1,bool __IsBattle2);
    /// <summary>
    /// __CopperAdd2 is a signed int, so the signature itself admits zero and negative amounts. Any
    /// limit must come from the target.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate38(System.Object __Obj1,int __CopperAdd2,bool __AllowAnim3);
    [HotfixDelegateAttribute]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate380(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate SystemItemInfo __Gen_Hotfix_Delegate381(LuaTable __Tbl1);
    /// <summary>
    /// Pairs a GameConst.RewardItemType with an untyped object array. The enum is a value type, so
    /// it is matched exactly rather than widened to System.Object.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate382(LuaTable __Tbl1,GameConst.RewardItemType __Type2,System.Object[] __Data3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate383(LuaTable __Tbl1,SystemItemInfo __ItemInfo2,GameMsgConst.Key __MsgKey3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate384(LuaTable __Tbl1,CardInfo __CardInfo2,GameMsgConst.Key __MsgKey3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate385(LuaTable __Tbl1,SystemItemInfo __ItemInfo2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate386(LuaTable __Tbl1,CardInfo __CardInfo2);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Canvas __Gen_Hotfix_Delegate387(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate388(LuaTable __Tbl1,CardBaseInfo __CardInfo2,System.Object __Parent3,bool __AllowClick4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate389(LuaTable __Tbl1,bool __IsSkip2,float __T3,float __DelayTime4);
    /// <summary>
    /// Mixes two ints and three bools in a fixed order. __Row2 and __Count5 accept any int,
    /// including zero and negatives, since nothing in the signature restricts them.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate39(System.Object __Obj1,int __Row2,bool __AddRow3,bool __TopHalf4,int __Count5,bool __AllowAnim6);
    [HotfixDelegateAttribute]
    public delegate DescCardSideBarWordItem __Gen_Hotfix_Delegate390(LuaTable __Tbl1,System.Object __Card2,System.Object __Parent3,bool __IsTopAlign4,GameConst.CardKeyWord __Wrod5);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate391(LuaTable __Tbl1,System.Object __Item2,System.Object __Parent3,GameConst.CardKeyWord __TarWord4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate392(LuaTable __Tbl1,SystemItemInfo __ItemInfo2,System.Object __Parent3,bool __IsTopAlign4);
    [HotfixDelegateAttribute]
    public delegate RecvRewardItem __Gen_Hotfix_Delegate393(LuaTable __Tbl1,System.Object __Parent2);
    [HotfixDelegateAttribute]
    public delegate RecvRewardItem __Gen_Hotfix_Delegate394(LuaTable __Tbl1,SystemItemInfo __ItemInfo2,System.Object __Parent3);
    [HotfixDelegateAttribute]
    public delegate RecvRewardItem __Gen_Hotfix_Delegate395(LuaTable __Tbl1,CardInfo __CardInfo2,System.Object __Parent3);
    [HotfixDelegateAttribute]
    public delegate string __Gen_Hotfix_Delegate396(LuaTable __Tbl1,int __Faction2);
    [HotfixDelegateAttribute]
    public delegate MainSceneController __Gen_Hotfix_Delegate397(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate398(LuaTable __Tbl1,System.Object __CurText2,System.Object __TargetText3,System.Object __FontIcon4,int __Time5);
    [HotfixDelegateAttribute]
    public delegate SysMsgInfo __Gen_Hotfix_Delegate399(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate4();
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate40(System.Object __Obj1,System.Object __Obj2);
    /// <summary>
    /// Both Vector2 positions are passed by value. A target that moves a point works on its own
    /// copy and cannot change the caller's positions.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate400(LuaTable __Tbl1,Vector2 __OriPos2,Vector2 __TarPos3);
    [HotfixDelegateAttribute]
    public delegate string __Gen_Hotfix_Delegate401(LuaTable __Tbl1,System.Object __Go2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate402(LuaTable __Tbl1,System.Object __Obj2,Vector2 __Vec3,Vector2 __Vec4);
    [HotfixDelegateAttribute]
    public delegate GlobalSysMsgItem __Gen_Hotfix_Delegate403(LuaTable __Tbl1,System.Object __SysMsgInfo2);
    [HotfixDelegateAttribute]
    public delegate DeckListObjectInfo __Gen_Hotfix_Delegate404(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate string __Gen_Hotfix_Delegate405(LuaTable __Tbl1,GameConst.CardFaction __Faction2);
    [HotfixDelegateAttribute]
    public delegate MainSceneDeckSelectionItem __Gen_Hotfix_Delegate406(LuaTable __Tbl1,int __Index2);
    [HotfixDelegateAttribute]
    public delegate MainSceneDeckSelectionItem __Gen_Hotfix_Delegate407(LuaTable __Tbl1,System.Object __Text2,System.Object __Parent3,System.Object __Index4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate408(LuaTable __Tbl1,bool __IsSelected2,GameConst.GameMode __Mode3);
    [HotfixDelegateAttribute]
    public delegate float[] __Gen_Hotfix_Delegate409(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Camera __Gen_Hotfix_Delegate41(System.Object __Obj1);
    /// <summary>
    /// Follows the bool-plus-out pattern with an out float. __Pos3 must be assigned on every path,
    /// so a false result still comes with some float value, at least the default 0.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate410(LuaTable __Tbl1,System.Object __Go2,out float __Pos3);
    [HotfixDelegateAttribute]
    public delegate MatchSelectItem __Gen_Hotfix_Delegate411(LuaTable __Tbl1,System.Object __Text2);
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate412(LuaTable __Tbl1,System.Object __Item2,System.Object __Attribute3);
    [HotfixDelegateAttribute]
    public delegate float __Gen_Hotfix_Delegate413(LuaTable __Tbl1,System.Object __Effect2);
    /// <summary>
    /// ref lets the target read the caller's EffectElement and also replace it. The caller must
    /// pass an assignable variable or field, not a property or an expression result.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate414(LuaTable __Tbl1,ref EffectElement __Element2,System.Object __Parent3,System.Object __Obj4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate415(LuaTable __Tbl1,CardPackageInfo __Info2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate416(LuaTable __Tbl1,int __ImageIdx2,System.Object __Data3);
    [HotfixDelegateAttribute]
    public delegate ReversibleCard __Gen_Hotfix_Delegate417(LuaTable __Tbl1,int __Idx2,System.Object __Data3,System.Object __Parent4);
    [HotfixDelegateAttribute]
    public delegate CardBagOpenCardResult __Gen_Hotfix_Delegate418(LuaTable __Tbl1,int __Idx2,System.Object __Data3,System.Object __Parent4);
    [HotfixDelegateAttribute]
    public delegate CardBagItem __Gen_Hotfix_Delegate419(LuaTable __Tbl1,CardPackageInfo __Info2,System.Object __Parent3);
    /// <summary>
    /// Delegate 43 adds a trailing bool to this two-object shape. Both return a GameObject.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate42(System.Object __Obj1,System.Object __Obj2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate420(LuaTable __Tbl1,BaseDataConfig.DailyRewardConfigData.KeyValueData __Item2,int __Idx3);
    [HotfixDelegateAttribute]
    public delegate ReversibleCard __Gen_Hotfix_Delegate421(LuaTable __Tbl1,int __Index2,System.Object __Parent3);
    /// <summary>
    /// Maps one float to another. Any scaling or clamping of __BaseTime2 is up to the target, since
    /// the signature carries no limits.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate float __Gen_Hotfix_Delegate422(LuaTable __Tbl1,float __BaseTime2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate423(LuaTable __Tbl1,CardInfo __CardInfo2,bool __IsRestore3);
    [HotfixDelegateAttribute]
    public delegate DeckPanel __Gen_Hotfix_Delegate424(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate List<CardConfigData> __Gen_Hotfix_Delegate425(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.UI.Toggle __Gen_Hotfix_Delegate426(LuaTable __Tbl1,bool __SortByPower2);
    /// <summary>
    /// Delegates 427, 428 and 429 share the LuaTable and an untyped card and differ only in the
    /// third parameter. That parameter is a power rank enum, a card type enum or a CardConfigData,
    /// so each has its own signature.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate427(LuaTable __Tbl1,System.Object __Card2,GameConst.CardPowerRank __Rank3);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate428(LuaTable __Tbl1,System.Object __Card2,GameConst.CardType __Type3);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate429(LuaTable __Tbl1,System.Object __Card2,CardConfigData __Data3);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate43(System.Object __Obj1,System.Object __Obj2,bool __B3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate430(LuaTable __Tbl1,bool __IsAdd2,CardInfo __Info3);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate431(LuaTable __Tbl1,bool __IsTopItem2,GameConst.CardType __Type3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate432(LuaTable __Tbl1,CardConfigData __CardConfig2);
    /// <summary>
    /// Returns a List&lt;CardInfo&gt; from the LuaTable alone. Compare 425, which returns
    /// List&lt;CardConfigData&gt; with the same single parameter.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate List<CardInfo> __Gen_Hotfix_Delegate433(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate434(LuaTable __Tbl1,int __FactionIdx2,System.Object __CardConfig3);
    [HotfixDelegateAttribute]
    public delegate DeckListObjectItem __Gen_Hotfix_Delegate435(LuaTable __Tbl1,System.Object __Obj2,int __Idx3,System.Object __ListObjInfo4);
    [HotfixDelegateAttribute]
    public delegate DeckListObjPanel __Gen_Hotfix_Delegate436(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate BaseDescCardLeader __Gen_Hotfix_Delegate437(LuaTable __Tbl1,int __Faction2,int __CardId3);
    [HotfixDelegateAttribute]
    public delegate DeckCollectionPanel __Gen_Hotfix_Delegate438(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate DeckEditePanel __Gen_Hotfix_Delegate439(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate44(System.Object __Obj1);
    [HotfixDelegateAttribute]
    public delegate DeckRecommendPanel __Gen_Hotfix_Delegate440(LuaTable __Tbl1);
    /// <summary>
    /// Delegates 441 to 445 each take only the LuaTable and return a List with a different element
    /// type. Two of those element types are nested in DeckScreenPanel, so renaming them means
    /// editing these declarations.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate List<DeckScreenPanel.BattleANum> __Gen_Hotfix_Delegate441(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate List<GameConst.CardPowerRank> __Gen_Hotfix_Delegate442(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate List<GameConst.CardType> __Gen_Hotfix_Delegate443(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate List<GameConst.CardKeyWord> __Gen_Hotfix_Delegate444(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate List<DeckScreenPanel.CardSta> __Gen_Hotfix_Delegate445(LuaTable __Tbl1);
    /// <summary>
    /// Delegates 446 to 449 pair __IsOn2 with a different enum or nested type. The bool comes first
    /// in all four, so the same toggle state plus a filter value fits each in the same way.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate446(LuaTable __Tbl1,bool __IsOn2,GameConst.CardPowerRank __Rank3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate447(LuaTable __Tbl1,bool __IsOn2,GameConst.CardType __Type3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate448(LuaTable __Tbl1,bool __IsOn2,GameConst.CardKeyWord __Type3);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate449(LuaTable __Tbl1,bool __IsOn2,DeckScreenPanel.CardSta __Sta3);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Transform __Gen_Hotfix_Delegate45(System.Object __Obj1,System.Object __Obj2);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate450(LuaTable __Tbl1,CardConfigData __CardConfig2);
    [HotfixDelegateAttribute]
    public delegate CardInfo __Gen_Hotfix_Delegate451(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate452(LuaTable __Tbl1,CardConfigData __Card2,bool __IsRestore3,bool __AllowAnim4);
    [HotfixDelegateAttribute]
    public delegate BaseDescCardLeader __Gen_Hotfix_Delegate453(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate DeckCardSetStat __Gen_Hotfix_Delegate454(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate DeckEditeCardItem __Gen_Hotfix_Delegate455(LuaTable __Tbl1);
    /// <summary>
    /// The int index and the card type enum are both value types matched exactly. Compare 460,
    /// where the second argument is an untyped object instead.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate CardInfo __Gen_Hotfix_Delegate456(LuaTable __Tbl1,int __Idx2,GameConst.CardType __Type3);
    [HotfixDelegateAttribute]
    public delegate DeckEditeCardItem __Gen_Hotfix_Delegate457(LuaTable __Tbl1,System.Object __Obj2,int __Idx3);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Transform[] __Gen_Hotfix_Delegate458(LuaTable __Tbl1,int __Idx2);
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate459(LuaTable __Tbl1,GameConst.CardPowerRank __Rank2,System.Object __Obj3);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate46();
    [HotfixDelegateAttribute]
    public delegate CardInfo __Gen_Hotfix_Delegate460(LuaTable __Tbl1,int __Idx2,System.Object __Obj3);
    [HotfixDelegateAttribute]
    public delegate DeckEditeCardItem __Gen_Hotfix_Delegate461(LuaTable __Tbl1,int __Idx2);
    [HotfixDelegateAttribute]
    public delegate AddCardPos __Gen_Hotfix_Delegate462(LuaTable __Tbl1,int __Idx2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate463(LuaTable __Tbl1,UnityEngine.Vector3 __Pos2,System.Object __EditeItem3,System.Object __DeckItem4);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.Vector3[] __Gen_Hotfix_Delegate464(LuaTable __Tbl1);
    /// <summary>
    /// Returns an int from two CardInfo values passed as references. The target receives the
    /// caller's objects, not copies.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate int __Gen_Hotfix_Delegate465(LuaTable __Tbl1,CardInfo __Card2,CardInfo __B3);
    [HotfixDelegateAttribute]
    public delegate DeckRecommendButton __Gen_Hotfix_Delegate466(LuaTable __Tbl1);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate467(LuaTable __Tbl1,CardInfo __Card2,CardInfo __Item2,System.Object __CardInfo3);
    /// <summary>
    /// Returns a bool from a typed CardInfo and an untyped object, so only the second argument can
    /// carry any reference type.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate468(LuaTable __Tbl1,CardInfo __Card2,System.Object __Obj3);
    [HotfixDelegateAttribute]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate469(LuaTable __Tbl1,GameConst.CardType __Type2,GameConst.CardPowerRank __Rank3);
    [HotfixDelegateAttribute]
    public delegate bool __Gen_Hotfix_Delegate47();
    [HotfixDelegateAttribute]
    public delegate DeckEditeItemLong __Gen_Hotfix_Delegate470(LuaTable __Tbl1,CardConfigData __Card2,System.Object __Parent3);
    [HotfixDelegateAttribute]
    public delegate CardConfigData __Gen_Hotfix_Delegate471(LuaTable __Tbl1,int __Idx2);
    [HotfixDelegateAttribute]
    public delegate CardConfigData __Gen_Hotfix_Delegate472(LuaTable __Tbl1,System.Object __CardUnit2,int __Idx3);
    [HotfixDelegateAttribute]
    public delegate CardConfigData __Gen_Hotfix_Delegate473(LuaTable __Tbl1,System.Object __CardUnit2);
    [HotfixDelegateAttribute]
    public delegate DeckEditeItemLong __Gen_Hotfix_Delegate474(LuaTable __Tbl1,CardConfigData __CardConfig2,System.Object __Parent3,bool __AutoTopHalf4);
    [HotfixDelegateAttribute]
    public delegate DeckEditeItemShort __Gen_Hotfix_Delegate475(LuaTable __Tbl1,CardConfigData __CardConfig2,System.Object __Parent3);
    [HotfixDelegateAttribute]
    public delegate ReversibleCard __Gen_Hotfix_Delegate476(LuaTable __Tbl1,System.Object __ItemObj2,UnityEngine.Vector3 __PosOffset3);
    [HotfixDelegateAttribute]
    public delegate ReversibleCard __Gen_Hotfix_Delegate477(LuaTable __Tbl1,System.Object __ItemObj2);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate478(LuaTable __Tbl1,System.Object __Go2,bool __HalfTop3,GameConst.CardFaction __Faction4);
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate479(LuaTable __Tbl1,System.Object __Go2,GameConst.FactionWarEffect __FactionType3,GameConst.CardFaction __Faction4);
    /// <summary>
    /// __C2 and __Dmg5 are floats while __Tar4 is an int. Passing an int where a float is expected
    /// converts implicitly, but the reverse needs an explicit cast.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate48(System.Object __Obj1,float __C2,UnityEngine.Vector3 __Pos3,int __Tar4,float __Dmg5,UnityEngine.Vector3 __TarPos6);
    /// <summary>
    /// Takes an int index followed by two untyped objects and returns nothing. Any result must
    /// reach the caller through those objects, since there is no return value or out parameter.
    /// </summary>
    [HotfixDelegateAttribute]
    public delegate void __Gen_Hotfix_Delegate480(LuaTable __Tbl1,int __MainIdx2,System.Object __Wing3,System.Object __DeckCardSetStat4);
}
