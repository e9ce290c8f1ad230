/*
 * Declares delegate types marked with xLua's HotfixDelegate attribute, each fixing one method
 * shape (return type plus parameter list) that xLua hotfix can use to route a C# method call to a
 * Lua replacement. None of these types has behaviour of its own; a method can be bound to one only
 * when its parameters and return type match exactly. Most shapes start with a LuaTable and then
 * list arguments, many of them typed plain object, while numbers, enums, Unity structs and ref or
 * out parameters keep their own types. Names sort as text rather than by number, so Delegate49
 * sits between 489 and 490 and Delegate5 between 499 and 50. Changing any signature changes which
 * methods can be bound to it.
 */
using System;
using System.Collections.Generic;
using XLua;

namespace XLua
{
    /// <summary>
    /// After the LuaTable comes an argument typed object, so any reference can be passed in p1, and
    /// a C# target has to cast it back to its real type before using its members. The return type
    /// is exact, so only methods returning FactionWarDetailPointItem fit.
    /// </summary>
    [HotfixDelegate]
    public delegate FactionWarDetailPointItem __Gen_Hotfix_Delegate481(LuaTable p0, object p1, bool p2);
    /// <summary>
    /// The enum GameConst.CardFaction keeps its own type in p3, so this shape fits only methods
    /// whose fourth argument is that enum. A method with the same arguments in another order needs
    /// a different delegate.
    /// </summary>
    [HotfixDelegate]
    public delegate FactionWarDetailEffectItem __Gen_Hotfix_Delegate482(LuaTable p0, object p1, bool p2, GameConst.CardFaction p3);
    [HotfixDelegate]
    public delegate UnityEngine.Sprite __Gen_Hotfix_Delegate483(LuaTable p0, GameConst.CardFaction p1, object p2);
    /// <summary>
    /// Takes nothing besides the LuaTable, which is the shape of a getter with no further
    /// arguments. Delegates 485, 488, 491 and 494 to 498 repeat this shape with other return types,
    /// because a delegate's return type must match exactly.
    /// </summary>
    [HotfixDelegate]
    public delegate FriendPanel __Gen_Hotfix_Delegate484(LuaTable p0);
    [HotfixDelegate]
    public delegate PlayerBaseInfo __Gen_Hotfix_Delegate485(LuaTable p0);
    [HotfixDelegate]
    public delegate ChatItem __Gen_Hotfix_Delegate486(LuaTable p0, object p1);
    /// <summary>
    /// Returns the closed generic List&lt;FriendBaseItem&gt;. A method returning a List of any
    /// other element type cannot bind here, because C# generic lists are not covariant.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<FriendBaseItem> __Gen_Hotfix_Delegate487(LuaTable p0);
    [HotfixDelegate]
    public delegate FriendBaseItem __Gen_Hotfix_Delegate488(LuaTable p0);
    /// <summary>
    /// Because p1 is ref, the bound method can replace the caller's list reference outright, not
    /// only change its contents. A Lua function behind this void delegate hands the new list back
    /// as its return value.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate489(LuaTable p0, ref System.Collections.Generic.List<FriendBaseItem> p1, object p2, object p3, object p4);
    /// <summary>
    /// Unlike the LuaTable-first shapes, this one starts with object. It takes two Vector3 values,
    /// which are structs and so arrive as copies; changing them inside the target does not affect
    /// the caller's variables.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate49(object p0, float p1, UnityEngine.Vector3 p2, int p3, float p4, UnityEngine.Vector3 p5, object p6);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate490(LuaTable p0, MailItemInfo p1);
    [HotfixDelegate]
    public delegate MailItemInfo __Gen_Hotfix_Delegate491(LuaTable p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate492(LuaTable p0, bool p1, MailItemInfo p2);
    [HotfixDelegate]
    public delegate MailItem __Gen_Hotfix_Delegate493(LuaTable p0, MailItemInfo p1, object p2);
    [HotfixDelegate]
    public delegate MallPurchaseCardBagPanel __Gen_Hotfix_Delegate494(LuaTable p0);
    [HotfixDelegate]
    public delegate MallPurchasePanel __Gen_Hotfix_Delegate495(LuaTable p0);
    [HotfixDelegate]
    public delegate MallConfirmPurchasePanel __Gen_Hotfix_Delegate496(LuaTable p0);
    [HotfixDelegate]
    public delegate MallPurchaseSuccessfulPanel __Gen_Hotfix_Delegate497(LuaTable p0);
    [HotfixDelegate]
    public delegate ShopItemInfo __Gen_Hotfix_Delegate498(LuaTable p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate499(LuaTable p0, ShopItemInfo p1);
    /// <summary>
    /// A shape with no parameters at all, so it can only match a member that takes no arguments and
    /// returns a DateTime.
    /// </summary>
    [HotfixDelegate]
    public delegate System.DateTime __Gen_Hotfix_Delegate5();
    [HotfixDelegate]
    public delegate float __Gen_Hotfix_Delegate50(object p0);
    /// <summary>
    /// The return type is the nested BaseDataConfig.ShopItemConfigData.KeyValueData, and it must be
    /// written with its full nesting path. Delegate501 takes the same type back in, which is the
    /// matching setter-style shape.
    /// </summary>
    [HotfixDelegate]
    public delegate BaseDataConfig.ShopItemConfigData.KeyValueData __Gen_Hotfix_Delegate500(LuaTable p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate501(LuaTable p0, BaseDataConfig.ShopItemConfigData.KeyValueData p1);
    /// <summary>
    /// Two arguments of the same type and an int result, the shape of Comparison&lt;T&gt;. If a
    /// method bound here is used to sort, it must return a negative, zero or positive value that
    /// stays consistent for the same pair, for example swapping p1 and p2 must flip the sign.
    /// </summary>
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate502(LuaTable p0, BaseDataConfig.ShopItemConfigData.KeyValueData p1, BaseDataConfig.ShopItemConfigData.KeyValueData p2);
    /// <summary>
    /// Arguments p1 to p3 are all object, so only their position tells them apart. Passing two of
    /// them in swapped order still compiles but hands each value to the wrong parameter.
    /// </summary>
    [HotfixDelegate]
    public delegate MallRechargeItem __Gen_Hotfix_Delegate503(LuaTable p0, object p1, object p2, object p3);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate504(LuaTable p0, MatchMode p1);
    [HotfixDelegate]
    public delegate MatchmakingConfirmItem __Gen_Hotfix_Delegate505(LuaTable p0, object p1, object p2);
    /// <summary>
    /// Two float arguments with no result. Anything the target computes has to be stored elsewhere,
    /// because the caller gets nothing back.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate506(LuaTable p0, float p1, float p2);
    [HotfixDelegate]
    public delegate RankTrophy __Gen_Hotfix_Delegate507(LuaTable p0, int p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate508(LuaTable p0, BaseDataConfig.RewardRemindConfigData.keyValueData p1, object p2);
    [HotfixDelegate]
    public delegate RewardItem __Gen_Hotfix_Delegate509(LuaTable p0, BaseDataConfig.RewardRemindConfigData.keyValueDetailData p1, object p2);
    [HotfixDelegate]
    public delegate EffectElement __Gen_Hotfix_Delegate51(object p0, object p1);
    /// <summary>
    /// Another shape with no parameters. It matches only members that take no arguments and return
    /// a RankEnergyMag, such as a static getter.
    /// </summary>
    [HotfixDelegate]
    public delegate RankEnergyMag __Gen_Hotfix_Delegate510();
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate511(LuaTable p0, int p1, int p2, int p3, int p4);
    [HotfixDelegate]
    public delegate TopRankingItem __Gen_Hotfix_Delegate512(LuaTable p0, object p1, int p2);
    [HotfixDelegate]
    public delegate RankTrophy __Gen_Hotfix_Delegate513(LuaTable p0, BaseDataConfig.RankTrophyConfigData.KeyValueData p1);
    [HotfixDelegate]
    public delegate RewardRemaindItem __Gen_Hotfix_Delegate514(LuaTable p0, BaseDataConfig.RewardRemindConfigData.keyValueData p1, object p2, int p3, bool p4);
    [HotfixDelegate]
    public delegate RankPanel.TopPlayerColor __Gen_Hotfix_Delegate515(LuaTable p0, int p1);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate516(LuaTable p0, float p1);
    [HotfixDelegate]
    public delegate RankTop10Item __Gen_Hotfix_Delegate517(LuaTable p0, object p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate518(LuaTable p0, BaseDataConfig.RankTrophyConfigData.KeyValueData p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate519(LuaTable p0, int p1, bool p2, int p3);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate52(object p0, object p1, object p2, object p3, object p4);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate520(LuaTable p0, int p1, int p2, object p3, bool p4, int p5);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate521(LuaTable p0, BaseDataConfig.RewardRemindConfigData.keyValueData p1, int p2, bool p3);
    /// <summary>
    /// Returns System.Collections.IEnumerator, the type Unity's StartCoroutine accepts. A
    /// replacement must return an iterator that the caller then steps through, rather than doing
    /// all its work before returning.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate522(LuaTable p0, float p1, float p2);
    [HotfixDelegate]
    public delegate RewardItem __Gen_Hotfix_Delegate523(LuaTable p0, object p1, object p2);
    /// <summary>
    /// Vector3 is a struct, so the result reaches the caller as a copy. Changing the returned value
    /// does not touch whatever the target read it from.
    /// </summary>
    [HotfixDelegate]
    public delegate UnityEngine.Vector3 __Gen_Hotfix_Delegate524(LuaTable p0, int p1);
    [HotfixDelegate]
    public delegate RewardItem __Gen_Hotfix_Delegate525(LuaTable p0, int p1);
    [HotfixDelegate]
    public delegate DOTweenPosition __Gen_Hotfix_Delegate526(LuaTable p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate527(LuaTable p0, UnityEngine.Vector3 p1, UnityEngine.Vector3 p2, object p3);
    [HotfixDelegate]
    public delegate BaseDataConfig.SingleModeConfigData.keyValueData __Gen_Hotfix_Delegate528(LuaTable p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate529(LuaTable p0, BaseDataConfig.SingleModeConfigData.keyValueData p1);
    /// <summary>
    /// Starts with object instead of LuaTable, and takes only an int after it. That makes it one of
    /// the narrowest shapes in this set.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate53(object p0, int p1);
    [HotfixDelegate]
    public delegate DeckEditeCardItem __Gen_Hotfix_Delegate530(LuaTable p0, int p1, object p2);
    [HotfixDelegate]
    public delegate RewardItem __Gen_Hotfix_Delegate531(LuaTable p0, BaseDataConfig.SingleModeConfigData.RewardItem p1);
    [HotfixDelegate]
    public delegate SingleRewardCard __Gen_Hotfix_Delegate532(LuaTable p0, int p1, int p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate533(LuaTable p0, SingleModeChapter p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate534(LuaTable p0, BaseDataConfig.SingleModeConfigData.keyValueData p1, object p2);
    [HotfixDelegate]
    public delegate SingleModePanel __Gen_Hotfix_Delegate535(LuaTable p0);
    [HotfixDelegate]
    public delegate RewardItem __Gen_Hotfix_Delegate536(LuaTable p0, BaseDataConfig.SingModeFactionConfig.FactionConfigItem p1);
    /// <summary>
    /// Has the same comparison shape as Delegate502 but for SingleModeConfigData.keyValueData.
    /// Because the element types differ, each comparison needs its own delegate.
    /// </summary>
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate537(LuaTable p0, BaseDataConfig.SingleModeConfigData.keyValueData p1, BaseDataConfig.SingleModeConfigData.keyValueData p2);
    [HotfixDelegate]
    public delegate AssetManager __Gen_Hotfix_Delegate538();
    /// <summary>
    /// The final object[] has no params modifier here. A C# caller invoking through this type must
    /// build and pass an array explicitly rather than a loose list of arguments.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate539(LuaTable p0, int p1, object p2, object[] p3);
    /// <summary>
    /// Returns an int from an object, an int and a bool. No LuaTable is involved, which sets it
    /// apart from the 48x to 66x shapes around it.
    /// </summary>
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate54(object p0, int p1, bool p2);
    [HotfixDelegate]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate540(LuaTable p0, int p1, object p2);
    [HotfixDelegate]
    public delegate AudioManager __Gen_Hotfix_Delegate541();
    [HotfixDelegate]
    public delegate DYAudioItem __Gen_Hotfix_Delegate542(LuaTable p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate543(LuaTable p0, AudioManager.DSPBufferSize p1);
    [HotfixDelegate]
    public delegate AudioManager.DSPBufferSize __Gen_Hotfix_Delegate544(LuaTable p0);
    [HotfixDelegate]
    public delegate UnityEngine.AudioSource __Gen_Hotfix_Delegate545(LuaTable p0, object p1, object p2, bool p3);
    [HotfixDelegate]
    public delegate UnityEngine.AudioSource __Gen_Hotfix_Delegate546(LuaTable p0, object p1, bool p2, float p3);
    [HotfixDelegate]
    public delegate UnityEngine.AudioSource __Gen_Hotfix_Delegate547(LuaTable p0, bool p1, float p2);
    [HotfixDelegate]
    public delegate UnityEngine.AudioSource __Gen_Hotfix_Delegate548(LuaTable p0, bool p1, float p2, object p3);
    /// <summary>
    /// Takes two Scene values in a row, so argument order matters. Swapping p1 and p2 compiles, but
    /// the two scenes reach the target reversed.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate549(LuaTable p0, Scene p1, Scene p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate55(object p0, object p1);
    [HotfixDelegate]
    public delegate LanguageManager __Gen_Hotfix_Delegate550();
    [HotfixDelegate]
    public delegate LanguageType __Gen_Hotfix_Delegate551(LuaTable p0);
    /// <summary>
    /// Delegates 552, 553 and 554 differ only by an extra bool or a leading object. Each member
    /// shape needs its own exact delegate, so related methods with different argument lists cannot
    /// share one.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate552(LuaTable p0, LanguageType p1);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate553(LuaTable p0, LanguageType p1, bool p2);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate554(LuaTable p0, object p1, LanguageType p2);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate555(LuaTable p0, object p1, object p2, object p3);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate556(LuaTable p0, LanguageType p1);
    /// <summary>
    /// Takes only a LanguageType, with no LuaTable or object in front. It therefore fits a member
    /// that needs nothing but that enum.
    /// </summary>
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate557(LanguageType p0);
    [HotfixDelegate]
    public delegate long __Gen_Hotfix_Delegate558(LuaTable p0);
    [HotfixDelegate]
    public delegate NetworkManager __Gen_Hotfix_Delegate559();
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate56(object p0, object p1);
    /// <summary>
    /// Returns an int from an object and a bool. It has the same argument shape as Delegate54
    /// except that a LuaTable replaces the int.
    /// </summary>
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate560(LuaTable p0, object p1, bool p2);
    [HotfixDelegate]
    public delegate ResourceManager.ReleaseBundleType __Gen_Hotfix_Delegate561(LuaTable p0);
    [HotfixDelegate]
    public delegate ResourceManager __Gen_Hotfix_Delegate562();
    [HotfixDelegate]
    public delegate IManager __Gen_Hotfix_Delegate563(LuaTable p0, object p1);
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate564(LuaTable p0, object p1, bool p2);
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate565(LuaTable p0, object p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate566(LuaTable p0, ResourceManager.ReleaseBundleType p1);
    [HotfixDelegate]
    public delegate AssetBundleData __Gen_Hotfix_Delegate567(LuaTable p0, object p1);
    /// <summary>
    /// Returns UnityEngine.Coroutine, the handle that StartCoroutine hands back. Callers can pass
    /// this handle to StopCoroutine.
    /// </summary>
    [HotfixDelegate]
    public delegate UnityEngine.Coroutine __Gen_Hotfix_Delegate568(LuaTable p0, object p1, object p2, bool p3);
    [HotfixDelegate]
    public delegate UnityEngine.Coroutine __Gen_Hotfix_Delegate569(LuaTable p0, object p1, object p2);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate57(object p0, object p1, bool p2);
    [HotfixDelegate]
    public delegate UnityEngine.Object __Gen_Hotfix_Delegate570(LuaTable p0, object p1, object p2);
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate571(LuaTable p0, object p1, object p2, bool p3);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<string> __Gen_Hotfix_Delegate572(LuaTable p0, object p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<string> __Gen_Hotfix_Delegate573(LuaTable p0, object p1, bool p2);
    /// <summary>
    /// p2 and p3 are both ref, so the target may replace the caller's list and change the count,
    /// while the two bools are input only. A Lua function bound to this void delegate returns the
    /// two updated values in the order p2, p3.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate574(LuaTable p0, object p1, ref System.Collections.Generic.List<AssetBundleData> p2, ref int p3, bool p4, bool p5);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate575(LuaTable p0, object p1, bool p2, bool p3, object p4, object p5);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<AssetBundleData> __Gen_Hotfix_Delegate576(LuaTable p0);
    [HotfixDelegate]
    public delegate Scene __Gen_Hotfix_Delegate577(LuaTable p0);
    [HotfixDelegate]
    public delegate SceneManager __Gen_Hotfix_Delegate578();
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate579(LuaTable p0, Scene p1);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate58(object p0, bool p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate580(LuaTable p0, Scene p1, object p2, object p3);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate581(LuaTable p0, Scene p1, object p2, bool p3, object p4);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate582(LuaTable p0, Scene p1, bool p2, object p3, bool p4, bool p5);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate583(LuaTable p0, Scene p1, object p2);
    /// <summary>
    /// Returns a UnityEngine.AsyncOperation. The caller can poll its isDone or progress, or yield
    /// on it, to wait for the work to finish.
    /// </summary>
    [HotfixDelegate]
    public delegate UnityEngine.AsyncOperation __Gen_Hotfix_Delegate584(LuaTable p0, object p1, bool p2, bool p3);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate585(LuaTable p0, Scene p1, object p2, object p3, bool p4, bool p5, bool p6);
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate586(LuaTable p0, Scene p1, object p2, object p3, bool p4, bool p5);
    [HotfixDelegate]
    public delegate System.Collections.IEnumerator __Gen_Hotfix_Delegate587(LuaTable p0, object p1, object p2, object p3);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate588(LuaTable p0, Scene p1);
    [HotfixDelegate]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate589(LuaTable p0, Scene p1);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate59(object p0, bool p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<string> __Gen_Hotfix_Delegate590(LuaTable p0, Scene p1);
    [HotfixDelegate]
    public delegate GlobalCanvas __Gen_Hotfix_Delegate591(LuaTable p0);
    [HotfixDelegate]
    public delegate UIManager __Gen_Hotfix_Delegate592();
    /// <summary>
    /// Returns a BaseUI from an object, a bool and an object[], with no params modifier. Any extra
    /// values must be packed into an array by the caller.
    /// </summary>
    [HotfixDelegate]
    public delegate BaseUI __Gen_Hotfix_Delegate593(LuaTable p0, object p1, bool p2, object[] p3);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate594(LuaTable p0, object p1, bool p2, object[] p3);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<BaseUI> __Gen_Hotfix_Delegate595(LuaTable p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<BaseUI> __Gen_Hotfix_Delegate596(LuaTable p0, object p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate597(LuaTable p0, object p1, bool p2, float p3, float p4);
    [HotfixDelegate]
    public delegate DialogConfirmable __Gen_Hotfix_Delegate598(LuaTable p0, object p1, object p2, object[] p3);
    /// <summary>
    /// With eight parameters this is one of the two longest shapes here; Delegate625 is the other.
    /// The object in p1 and the three objects in p4 to p6 rely only on position to keep their
    /// meaning.
    /// </summary>
    [HotfixDelegate]
    public delegate DialogConfirmable __Gen_Hotfix_Delegate599(LuaTable p0, object p1, bool p2, float p3, object p4, object p5, object p6, object[] p7);
    /// <summary>
    /// Turns a long into a DateTime. The declaration does not fix what unit or epoch the long is
    /// measured in; only the bound method decides that.
    /// </summary>
    [HotfixDelegate]
    public delegate System.DateTime __Gen_Hotfix_Delegate6(long p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<int> __Gen_Hotfix_Delegate60(object p0, bool p1);
    [HotfixDelegate]
    public delegate DialogTips __Gen_Hotfix_Delegate600(LuaTable p0, object p1, bool p2);
    [HotfixDelegate]
    public delegate DialogTips __Gen_Hotfix_Delegate601(LuaTable p0, object p1);
    [HotfixDelegate]
    public delegate DialogTips __Gen_Hotfix_Delegate602(LuaTable p0, object p1, object p2, object[] p3);
    [HotfixDelegate]
    public delegate UIQueueData __Gen_Hotfix_Delegate603(LuaTable p0, bool p1, float p2, bool p3, object[] p4);
    [HotfixDelegate]
    public delegate UIQueueData __Gen_Hotfix_Delegate604(LuaTable p0, object p1, bool p2, float p3, bool p4, object[] p5);
    /// <summary>
    /// Returns a LuaTable and starts with object rather than LuaTable. This reverses the usual
    /// direction, handing a Lua table back to C#.
    /// </summary>
    [HotfixDelegate]
    public delegate LuaTable __Gen_Hotfix_Delegate605(object p0, object p1, bool p2, float p3, bool p4, object p5);
    [HotfixDelegate]
    public delegate UpdateManager.UpdateStat __Gen_Hotfix_Delegate606(LuaTable p0);
    [HotfixDelegate]
    public delegate UpdateManager __Gen_Hotfix_Delegate607();
    /// <summary>
    /// p2, p3 and p4 are all ref, so one call can update a dictionary, a string and an int
    /// together. A Lua function behind it returns the three values in that order.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate608(LuaTable p0, object p1, ref System.Collections.Generic.Dictionary<string, string> p2, ref string p3, ref int p4);
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<string, string> __Gen_Hotfix_Delegate609(LuaTable p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<long> __Gen_Hotfix_Delegate61(object p0, bool p1);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate610(LuaTable p0, object p1, object p2, object p3, object p4, int p5);
    /// <summary>
    /// Returns a bool alongside two ref ints. Both ints carry values in and can carry changed
    /// values out, while p3 is input only.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate611(LuaTable p0, ref int p1, ref int p2, int p3, object p4, object p5);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate612(LuaTable p0, object p1, object p2, object p3, object p4);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate613(LuaTable p0, object p1, object p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate614(LuaTable p0, UpdateManager.UpdateStat p1);
    [HotfixDelegate]
    public delegate XLuaManager __Gen_Hotfix_Delegate615();
    [HotfixDelegate]
    public delegate LuaEnv __Gen_Hotfix_Delegate616(LuaTable p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<string, UnityEngine.TextAsset> __Gen_Hotfix_Delegate617(LuaTable p0);
    /// <summary>
    /// The ref LuaTable in p2 lets the target replace the caller's table. The bool result is
    /// returned separately from that table.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate618(LuaTable p0, object p1, ref LuaTable p2);
    [HotfixDelegate]
    public delegate BattleManager __Gen_Hotfix_Delegate619();
    [HotfixDelegate]
    public delegate UnityEngine.Texture2D __Gen_Hotfix_Delegate62();
    [HotfixDelegate]
    public delegate BattleInfo __Gen_Hotfix_Delegate620(LuaTable p0);
    /// <summary>
    /// Returns the nested SprotoType.s2c.gameplay_require_confirm_init_card.request type. It must
    /// be written with its full nesting path so that it resolves.
    /// </summary>
    [HotfixDelegate]
    public delegate SprotoType.s2c.gameplay_require_confirm_init_card.request __Gen_Hotfix_Delegate621(LuaTable p0);
    [HotfixDelegate]
    public delegate SprotoType.s2c.gameplay_require_select_leader.request __Gen_Hotfix_Delegate622(LuaTable p0);
    [HotfixDelegate]
    public delegate BattleGameCompleteInfo __Gen_Hotfix_Delegate623(LuaTable p0);
    [HotfixDelegate]
    public delegate BattleShowTimeMgr __Gen_Hotfix_Delegate624(LuaTable p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate625(LuaTable p0, int p1, object p2, object p3, int p4, int p5, int p6, object p7);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate626(LuaTable p0, int p1, int p2, int p3, object p4);
    /// <summary>
    /// Pairs a bool result with an out BattleCardInfo. Any C# method bound here must assign p3 on
    /// every path before returning, as the language requires of out parameters.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate627(LuaTable p0, int p1, object p2, out BattleCardInfo p3);
    [HotfixDelegate]
    public delegate DeckManager __Gen_Hotfix_Delegate628();
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<DeckListObjectInfo> __Gen_Hotfix_Delegate629(LuaTable p0);
    [HotfixDelegate]
    public delegate UnityEngine.Texture2D __Gen_Hotfix_Delegate63(object p0);
    [HotfixDelegate]
    public delegate DeckListObjectInfo __Gen_Hotfix_Delegate630(LuaTable p0, int p1);
    [HotfixDelegate]
    public delegate GameConst.CardFaction __Gen_Hotfix_Delegate631(LuaTable p0, int p1);
    /// <summary>
    /// Another Comparison&lt;T&gt;-shaped delegate, this time for CardConfigData. The same sign
    /// rules apply as for Delegate502 if it is used in a sort.
    /// </summary>
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate632(LuaTable p0, CardConfigData p1, CardConfigData p2);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<CardConfigData> __Gen_Hotfix_Delegate633(LuaTable p0, GameConst.CardFaction p1, GameConst.CardType p2);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<CardInfo> __Gen_Hotfix_Delegate634(LuaTable p0, GameConst.CardFaction p1, GameConst.CardType p2);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<CardInfo> __Gen_Hotfix_Delegate635(LuaTable p0, GameConst.CardFaction p1);
    [HotfixDelegate]
    public delegate CardInfo __Gen_Hotfix_Delegate636(LuaTable p0, int p1);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<CardConfigData> __Gen_Hotfix_Delegate637(LuaTable p0, object p1, GameConst.CardPowerRank p2);
    [HotfixDelegate]
    public delegate DeviceNotifyManager __Gen_Hotfix_Delegate638();
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate639(LuaTable p0, DeviceNotifyManager.NotifycationMsgType p1);
    [HotfixDelegate]
    public delegate Kernel __Gen_Hotfix_Delegate64();
    /// <summary>
    /// Has two out parameters, DateTime and string, next to the bool result. A bound C# method must
    /// assign both p2 and p3 before returning.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate640(LuaTable p0, DeviceNotifyManager.NotifycationMsgType p1, out System.DateTime p2, out string p3);
    [HotfixDelegate]
    public delegate FactionWarManager __Gen_Hotfix_Delegate641();
    [HotfixDelegate]
    public delegate FactionWarBaseMap __Gen_Hotfix_Delegate642(LuaTable p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate643(LuaTable p0, object p1, GameConst.CardFaction p2, int p3, object p4);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<FactionWarLogInfo> __Gen_Hotfix_Delegate644(LuaTable p0, object p1);
    [HotfixDelegate]
    public delegate GameMsgManager __Gen_Hotfix_Delegate645();
    /// <summary>
    /// Takes two objects and a trailing object[] with no params modifier, and has no LuaTable in
    /// front. Callers pass the array explicitly.
    /// </summary>
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate646(object p0, object p1, object[] p2);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate647(LuaTable p0, int p1, GameMsgConst.Key p2);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate648(LuaTable p0, GameConst.CardPowerRank p1);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate649(LuaTable p0, GameConst.CardKeyWord p1);
    /// <summary>
    /// Returns a bool with only a LuaTable as input, the shape of a getter or check that needs no
    /// further arguments.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate65(LuaTable p0);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate650(LuaTable p0, int p1, bool p2);
    [HotfixDelegate]
    public delegate GuideManager __Gen_Hotfix_Delegate651();
    [HotfixDelegate]
    public delegate GuideConst.GuideBattleLevel __Gen_Hotfix_Delegate652(LuaTable p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate653(LuaTable p0, GuideConst.GuideBattleLevel p1);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate654(LuaTable p0, GuideConst.GuideBattleLevel p1);
    [HotfixDelegate]
    public delegate BattleRecordData __Gen_Hotfix_Delegate655(LuaTable p0, GuideConst.GuideBattleLevel p1);
    /// <summary>
    /// A bool check over an object and an object[]. Because there is no params modifier, an empty
    /// argument list still has to be passed as an array.
    /// </summary>
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate656(LuaTable p0, object p1, object[] p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate657(LuaTable p0, GuideTriggerEventType p1, object p2);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate658(LuaTable p0, object p1, object[] p2);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate659(LuaTable p0, GuideTriggerEventType p1, object p2, object p3);
    /// <summary>
    /// Returns an int from the LuaTable alone. Delegate558 repeats this shape for long, because a
    /// different return type needs its own delegate.
    /// </summary>
    [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate66(LuaTable p0);
    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate660(LuaTable p0, GuideTriggerEventType p1, object p2, int p3);
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate661(LuaTable p0, PaymentChannelType p1);
    [HotfixDelegate]
    public delegate InfoManager __Gen_Hotfix_Delegate662();
    [HotfixDelegate]
    public delegate PlayerInfo __Gen_Hotfix_Delegate663(LuaTable p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<CardRewardPoolInfo> __Gen_Hotfix_Delegate664(LuaTable p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<PaymentInfo> __Gen_Hotfix_Delegate665(LuaTable p0);
    [HotfixDelegate]
    public delegate System.Collections.Generic.List<SystemItemInfo> __Gen_Hotfix_Delegate666(LuaTable p0);
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate667(LuaTable p0, GameConst.GameMode p1);
    [HotfixDelegate]
    public delegate System.DateTime __Gen_Hotfix_Delegate668(LuaTable p0);
    /// <summary>
    /// Returns the closed generic Dictionary&lt;int, int&gt;. Dictionaries with any other key or
    /// value types cannot bind here.
    /// </summary>
    [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<int, int> __Gen_Hotfix_Delegate669(LuaTable p0);
}
