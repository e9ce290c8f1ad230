/*
 * Declares delegate signatures, each tagged with xLua's HotfixDelegate attribute, through which a
 * Lua function can stand in for a C# member of the same shape. Each delegate fixes one parameter
 * list and return type. Many positions are typed object rather than a concrete class, so they
 * accept any reference or boxed value and the receiving side must cast. Value types such as int,
 * long, DateTime, TimeSpan, Color32 and the enums keep their exact types. The numbered names
 * continue in Hotfix_Config_ForCfg.cs and Hotfix_Config_ForUI.cs in the same XLua namespace, so a
 * number reused in any of the three files stops the build.
 */
using System;
using System.Collections.Generic;
    
namespace XLua
{
    /// <summary>
    /// The LuaTable first parameter recurs in most delegates here. It is a reference to a Lua-side
    /// table, so invoking one of these needs a live table from the same Lua environment.
    /// </summary>
    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate670( LuaTable p0, System.DateTime p1 );

        [HotfixDelegate]
    public delegate PaymentInfo __Gen_Hotfix_Delegate671( LuaTable p0, int p1 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate672( LuaTable p0, BattleGameCompleteInfo p1 );

        /// <summary>
        /// Delegate673 and Delegate674 differ only by the trailing bool. A signature with one more
        /// argument cannot bind to the shorter delegate, so every distinct parameter list needs its
        /// own declaration.
        /// </summary>
        [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate673( LuaTable p0, GameConst.LockableTag p1 );

        [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate674( LuaTable p0, GameConst.LockableTag p1, bool p2 );

        /// <summary>
        /// The int keeps its place between object positions. A Lua implementation receives the five
        /// values in exactly this order, and shifting any position changes which value each Lua
        /// parameter gets.
        /// </summary>
        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate675( LuaTable p0, object p1, object p2, int p3, object p4 );

        /// <summary>
        /// Delegates with an empty parameter list (676, 688, 691, 697, 700, 703, 717, 764, 770,
        /// 773, 774, 778) pass no table or instance. They can only stand in for members that need
        /// no receiver or argument.
        /// </summary>
        [HotfixDelegate]
    public delegate ItemManager __Gen_Hotfix_Delegate676(  );

        [HotfixDelegate]
    public delegate RewardItem __Gen_Hotfix_Delegate677( LuaTable p0, SystemItemInfo p1, object p2, object p3 );

        /// <summary>
        /// Delegates 678 to 686 open with an int instead of a LuaTable, so none of them carries a
        /// table receiver.
        /// </summary>
        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate678(int p0, object p1 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate679(int p0, object p1, System.DateTime p2 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate680(int p0, object p1, object p2, System.DateTime p3, bool p4 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate681(int p0 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate682(int p0, System.TimeSpan p1, object p2, object p3 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate683(int p0, long p1, object p2, object p3 );

        /// <summary>
        /// Delegates 684 and 686 take ten arguments each, mixing long, object, Color32, three bools
        /// and, in 684, an enum. A Lua function bound here must accept all ten in this order.
        /// </summary>
        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate684(int p0, long p1, object p2, object p3, UnityEngine.Color32 p4, bool p5, bool p6, bool p7, object p8, LocalNotifycation.NotificationExecuteMode p9 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate685(int p0, long p1, long p2, object p3, object p4 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate686(int p0, long p1, long p2, object p3, object p4, UnityEngine.Color32 p5, bool p6, bool p7, bool p8, object p9 );

        /// <summary>
        /// The object[] is a single array argument, not a params list. The callee receives one
        /// array value whose length is set by the caller, and it may be empty.
        /// </summary>
        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate687( object p0, object[] p1 );

        [HotfixDelegate]
    public delegate MailManager __Gen_Hotfix_Delegate688(  );

        [HotfixDelegate]
    public delegate System.Collections.Generic.List<MailItemInfo> __Gen_Hotfix_Delegate689( LuaTable p0 );

        [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate690( LuaTable p0, MailItemInfo p1, MailItemInfo p2  );

        [HotfixDelegate]
    public delegate MallManager __Gen_Hotfix_Delegate691(  );

        [HotfixDelegate]
    public delegate CardPackagePriceInfo __Gen_Hotfix_Delegate692( LuaTable p0 );

        [HotfixDelegate]
    public delegate System.Collections.Generic.List<ShopItemInfo> __Gen_Hotfix_Delegate693( LuaTable p0 );

        [HotfixDelegate]
    public delegate ShopItemInfo __Gen_Hotfix_Delegate694( LuaTable p0, int p1 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate695( LuaTable p0, GameConst.MoneyType p1, int p2, object p3 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate696( LuaTable p0, int p1, GameConst.MoneyType p2, int p3, object p4 );

        [HotfixDelegate]
    public delegate MatchmakingManager __Gen_Hotfix_Delegate697(  );

        [HotfixDelegate]
    public delegate RankCompletedRewardInfo __Gen_Hotfix_Delegate698( LuaTable p0 );

        /// <summary>
        /// Returning LuaTable hands C# a reference to a table built on the Lua side. LuaTable is
        /// disposable in xLua, so the holder of the result is responsible for releasing it.
        /// </summary>
        [HotfixDelegate]
    public delegate LuaTable __Gen_Hotfix_Delegate699( object p0, int p1, int p2, int p3, int p4 );

        [HotfixDelegate]
    public delegate MissionManager __Gen_Hotfix_Delegate700(  );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate701( LuaTable p0, int p1, int p2, object p3 );

        [HotfixDelegate]
    public delegate System.Globalization.CultureInfo __Gen_Hotfix_Delegate702( LuaTable p0 );

        [HotfixDelegate]
    public delegate RelationManager __Gen_Hotfix_Delegate703(  );

        [HotfixDelegate]
    public delegate System.Collections.Generic.List<PlayerBaseInfo> __Gen_Hotfix_Delegate704( LuaTable p0 );

        [HotfixDelegate]
    public delegate System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<ChatMessageInfo>> __Gen_Hotfix_Delegate705( LuaTable p0 );

        [HotfixDelegate]
    public delegate System.Collections.Generic.List<SysMsgInfo> __Gen_Hotfix_Delegate706( LuaTable p0 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate707( LuaTable p0, int p1, PlayerStatusEnum p2, object p3 );

        [HotfixDelegate]
    public delegate System.Collections.Generic.List<ChatMessageInfo> __Gen_Hotfix_Delegate708( LuaTable p0, int p1 );

        [HotfixDelegate]
    public delegate PlayerBaseInfo __Gen_Hotfix_Delegate709( LuaTable p0, int p1 );

        /// <summary>
        /// When a Lua function implements this delegate, xLua reads the bool as its first return
        /// value and the out FriendGameInvitationInfo as the next one.
        /// </summary>
        [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate710( LuaTable p0, int p1, out FriendGameInvitationInfo p2 );

        [HotfixDelegate]
    public delegate FriendGameInvitationInfo __Gen_Hotfix_Delegate711( LuaTable p0 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate712( LuaTable p0, int p1, object p2, int p3, object p4 );

        [HotfixDelegate]
    public delegate UnityEngine.AssetBundle __Gen_Hotfix_Delegate713( LuaTable p0 );

        [HotfixDelegate]
    public delegate UnityEngine.Object __Gen_Hotfix_Delegate714( LuaTable p0, object p1 );

        [HotfixDelegate]
    public delegate UnityEngine.AssetBundleRequest __Gen_Hotfix_Delegate715( LuaTable p0, object p1 );

        [HotfixDelegate]
    public delegate ByteBuffer __Gen_Hotfix_Delegate716( object p0 );
        [HotfixDelegate]
    public delegate ByteBuffer __Gen_Hotfix_Delegate717(  );
        /// <summary>
        /// Delegates 718 to 722 take one byte, uint, ushort, long or double and return nothing,
        /// while 723 to 726 return a byte, uint, ushort or double from the table alone. Each
        /// primitive needs its own delegate because value types get no delegate variance.
        /// </summary>
        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate718( LuaTable p0, byte p1 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate719( LuaTable p0, uint p1 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate720( LuaTable p0, ushort p1 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate721( LuaTable p0, long p1 );

        [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate722( LuaTable p0, double p1 );

        [HotfixDelegate]
    public delegate byte __Gen_Hotfix_Delegate723( LuaTable p0 );

        [HotfixDelegate]
    public delegate uint __Gen_Hotfix_Delegate724( LuaTable p0 );

        [HotfixDelegate]
    public delegate ushort __Gen_Hotfix_Delegate725( LuaTable p0 );

        [HotfixDelegate]
    public delegate double __Gen_Hotfix_Delegate726( LuaTable p0 );

        [HotfixDelegate]
    public delegate byte[] __Gen_Hotfix_Delegate727( LuaTable p0, int p1 );

        [HotfixDelegate]
    public delegate byte[] __Gen_Hotfix_Delegate728( LuaTable p0 );

        /// <summary>
        /// Delegates 729 to 734 each map one primitive to the same primitive type with no table
        /// argument. There is one per type (int, ushort, uint, long, double, float) because none
        /// can bind to another's signature.
        /// </summary>
        [HotfixDelegate]
    public delegate int __Gen_Hotfix_Delegate729( int p0 );

        [HotfixDelegate]
    public delegate ushort __Gen_Hotfix_Delegate730( ushort p0 );

        [HotfixDelegate]
    public delegate uint __Gen_Hotfix_Delegate731( uint p0 );

        [HotfixDelegate]
    public delegate long __Gen_Hotfix_Delegate732( long p0 );

        [HotfixDelegate]
    public delegate double __Gen_Hotfix_Delegate733( double p0 );

        [HotfixDelegate]
    public delegate float __Gen_Hotfix_Delegate734( float p0 );
        [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate735( LuaTable p0, object p1, object p2, CryptoBase.EncoderMode p3 );

        [HotfixDelegate]
    public delegate byte[] __Gen_Hotfix_Delegate736( LuaTable p0, object p1, object p2 );

        [HotfixDelegate]
    public delegate byte[] __Gen_Hotfix_Delegate737(object p0, int p1 );
        [HotfixDelegate]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate738( LuaTable p0, int p1, object p2, bool p3 );

        [HotfixDelegate]
    public delegate UnityEngine.GameObject __Gen_Hotfix_Delegate739( LuaTable p0, int p1 );

    /// <summary>
    /// Numbering jumps here from 739 to 764 because 740 to 763 are declared in
    /// Hotfix_Config_ForUI.cs. The block from here through 779 uses Unity IAP purchasing types.
    /// </summary>
    [HotfixDelegate]
    public delegate UnityIAP __Gen_Hotfix_Delegate764();

    [HotfixDelegate]
    public delegate UnityEngine.Purchasing.Product __Gen_Hotfix_Delegate765(LuaTable p0, object p1);

    [HotfixDelegate]
    public delegate bool __Gen_Hotfix_Delegate766(LuaTable p0, object p1, object p2, object p3);

    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate767(LuaTable p0, UnityEngine.Purchasing.InitializationFailureReason p1);

    /// <summary>
    /// The result must be a PurchaseProcessingResult enum member, such as Complete or Pending. A
    /// Lua implementation has to return that enum, not a bool.
    /// </summary>
    [HotfixDelegate]
    public delegate UnityEngine.Purchasing.PurchaseProcessingResult __Gen_Hotfix_Delegate768(LuaTable p0, object p1);

    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate769(LuaTable p0, object p1, UnityEngine.Purchasing.PurchaseFailureReason p2);

    [HotfixDelegate]
    public delegate SDKFacade __Gen_Hotfix_Delegate770();

    [HotfixDelegate]
    public delegate PaymentChannelType __Gen_Hotfix_Delegate771(LuaTable p0);

    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate772(LuaTable p0, int p1, object p2, object p3, object p4, object p5);

    [HotfixDelegate]
    public delegate WXShareHelper __Gen_Hotfix_Delegate773();

    [HotfixDelegate]
    public delegate TalkingDataSDKHelper __Gen_Hotfix_Delegate774();

    [HotfixDelegate]
    public delegate TDGAAccount __Gen_Hotfix_Delegate775(LuaTable p0);

    /// <summary>
    /// keyValueData is nested two levels deep, inside SingleModeConfigData inside BaseDataConfig.
    /// Renaming or moving either outer type breaks this signature.
    /// </summary>
    [HotfixDelegate]
    public delegate string __Gen_Hotfix_Delegate776(LuaTable p0, BaseDataConfig.SingleModeConfigData.keyValueData p1);

    [HotfixDelegate]
    public delegate void __Gen_Hotfix_Delegate777(LuaTable p0, int p1, object p2, object p3, object p4);

    [HotfixDelegate]
    public delegate SelvavioSDKHelper __Gen_Hotfix_Delegate778();

    /// <summary>
    /// Delegate779 returns a type nested in SelvavioSDKHelper and takes the table, while 778
    /// returns the helper itself with no arguments.
    /// </summary>
    [HotfixDelegate]
    public delegate SelvavioSDKHelper.UserInfoData __Gen_Hotfix_Delegate779(LuaTable p0);



}
