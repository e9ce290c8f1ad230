/// <summary>
/// Defines string constants in public nested classes, each holding a NAME constant followed by key
/// constants, with no methods, fields or state, so no call order applies. Code reaches a value as
/// LanguageConst.GROUP.KEY. Each value is a compile-time literal, and C# copies const values into
/// every assembly that references them, so another assembly sees a changed value only after it is
/// recompiled. Letter case differs from group to group, and sometimes within a group, so a value
/// cannot be derived from its constant name by changing case; the literal is the only source of
/// truth.
/// </summary>
public class LanguageConst {
    /// <summary>
    /// A group whose values are all the constant names in lower case, for example TIME_UNIT_DAY
    /// holding "time_unit_day". This holds for every key in the class, which is not the case in
    /// several later groups.
    /// </summary>
    public class COMMON
    {
        /// <summary>
        /// NAME is kept apart from the keys, and no key value includes it, so key values may repeat
        /// across groups; two entries are told apart only by pairing NAME with the key.
        /// </summary>
        public const string NAME = "common";
        /// <summary>
        /// The four TIME_UNIT_ keys cover day, hour, minute and second, and TIME_UNIT_LESS_HOUR
        /// adds a fifth key. They are only names: no unit sizes or conversion factors are defined
        /// in this class.
        /// </summary>
        public const string TIME_UNIT_DAY = "time_unit_day";
        public const string TIME_UNIT_HOUR = "time_unit_hour";
        public const string TIME_UNIT_MINUTE = "time_unit_minute";
        public const string TIME_UNIT_SECOND = "time_unit_second";
        public const string TIME_UNIT_LESS_HOUR = "time_unit_less_hour";
        /// <summary>
        /// These five keys, from TIME_LAST_THAN_ONE_MIN to TIME_MORE_THAN_ONE_MONTH, name text for
        /// elapsed-time bands. The one-minute, hour, day and month boundaries are not defined here,
        /// so any change to where one band ends and the next begins belongs in the code that picks
        /// a key, not in this class.
        /// </summary>
        public const string TIME_LAST_THAN_ONE_MIN = "time_last_than_one_min";
        public const string TIME_LAST_THAN_ONE_HOUR = "time_last_than_one_hour";
        public const string TIME_LAST_THAN_ONE_DAY = "time_last_than_one_day";
        public const string TIME_LAST_THAN_ONE_MONTH = "time_last_than_one_month";
        public const string TIME_MORE_THAN_ONE_MONTH = "time_more_than_one_month";
        /// <summary>
        /// CLIENT_RECONNECT_FAIL_TIP and the keys after it are standalone entries with no numbering
        /// or pairing. Each can be renamed on its own, as long as its literal keeps matching the
        /// stored text key.
        /// </summary>
        public const string CLIENT_RECONNECT_FAIL_TIP = "client_reconnect_fail_tip";
        public const string LOGIN_LOCK_HINT_SERVER_MAINTAINING = "login_lock_hint_server_maintaining";
        public const string BATTLE_SCENE_PASS_HINT = "battle_scene_pass_hint";
        public const string ITEM_COUNT_PREFIX = "item_count_prefix";
        /// <summary>
        /// REWARD_PANEL_DESC1 and REWARD_PANEL_DESC2 are the only numbered pair in this group.
        /// Their suffix has no underscore before the digit, unlike the numbered keys in POWER_RANK
        /// or FACTION.
        /// </summary>
        public const string REWARD_PANEL_DESC1 = "reward_panel_desc1";
        public const string REWARD_PANEL_DESC2 = "reward_panel_desc2";
        public const string RENAME_LIMIT_MSG = "rename_limit_msg";
        
    }

    /// <summary>
    /// Only ranks 1, 2 and 3 have constants, and each number is part of the literal, as in
    /// "power_rank_2". A rank outside 1 to 3 has no matching key in this class.
    /// </summary>
    public class POWER_RANK
    {
        public const string NAME = "power_rank";
        public const string POWER_RANK_1 = "power_rank_1";
        public const string POWER_RANK_2 = "power_rank_2";
        public const string POWER_RANK_3 = "power_rank_3";
    }

    public class FACTIONWAR
    {
        /// <summary>
        /// NAME here is "FactionWar" in mixed case, while every key in the group is lower case. The
        /// == operator and the default Dictionary&lt;string, T&gt; comparer are both
        /// case-sensitive, so "factionwar" would count as a different string.
        /// </summary>
        public const string NAME = "FactionWar";
        /// <summary>
        /// Three numbered player-text keys, 1 to 3, with the number at the end of the literal.
        /// </summary>
        public const string FACTION_PLAYER_TEXT_1 = "faction_player_text_1";
        public const string FACTION_PLAYER_TEXT_2 = "faction_player_text_2";
        public const string FACTION_PLAYER_TEXT_3 = "faction_player_text_3";
        public const string FACTION_POINT_DESC = "faction_point_desc";
        /// <summary>
        /// Effect keys exist only for effects 1, 2, 7, 10 and 11. Effect 1 has only a title and a
        /// description. Effects 2, 7, 10 and 11 also have an _UNKNOW_FACTION_DESC variant, and
        /// effects 10 and 11 add a BUFF title and description. That gives effect 11 five keys and
        /// effect 1 two.
        /// </summary>
        public const string FACTION_WAR_EFFECT_1_TITLE = "faction_war_effect_1_title";
        public const string FACTION_WAR_EFFECT_1_DESC = "faction_war_effect_1_desc";
        public const string FACTION_WAR_EFFECT_2_TITLE = "faction_war_effect_2_title";
        public const string FACTION_WAR_EFFECT_2_DESC = "faction_war_effect_2_desc";
        /// <summary>
        /// The literal keeps the spelling "unknow" exactly. A key spelled any other way is a
        /// different string and does not match this constant.
        /// </summary>
        public const string FACTION_WAR_EFFECT_2_UNKNOW_FACTION_DESC = "faction_war_effect_2_unknow_faction_desc";
        public const string FACTION_WAR_EFFECT_7_TITLE = "faction_war_effect_7_title";
        public const string FACTION_WAR_EFFECT_7_DESC = "faction_war_effect_7_desc";
        public const string FACTION_WAR_EFFECT_7_UNKNOW_FACTION_DESC = "faction_war_effect_7_unknow_faction_desc";
        public const string FACTION_WAR_EFFECT_10_TITLE = "faction_war_effect_10_title";
        public const string FACTION_WAR_EFFECT_10_DESC = "faction_war_effect_10_desc";
        public const string FACTION_WAR_EFFECT_10_UNKNOW_FACTION_DESC = "faction_war_effect_10_unknow_faction_desc";
        public const string FACTION_WAR_EFFECT_BUFF_10_TITLE = "faction_war_effect_buff_10_title";
        public const string FACTION_WAR_EFFECT_BUFF_10_DESC = "faction_war_effect_buff_10_desc";
        public const string FACTION_WAR_EFFECT_11_TITLE = "faction_war_effect_11_title";
        public const string FACTION_WAR_EFFECT_11_DESC = "faction_war_effect_11_desc";
        public const string FACTION_WAR_EFFECT_11_UNKNOW_FACTION_DESC = "faction_war_effect_11_unknow_faction_desc";
        public const string FACTION_WAR_EFFECT_BUFF_11_TITLE = "faction_war_effect_buff_11_title";
        public const string FACTION_WAR_EFFECT_BUFF_11_DESC = "faction_war_effect_buff_11_desc";
        /// <summary>
        /// The last four keys are standalone tips. The two refresh keys differ only in "detail" and
        /// "map", so it is easy to pick the wrong one when editing nearby code.
        /// </summary>
        public const string FACTION_WAR_ATTACK_UNAVAILABLE_TIP = "faction_war_attack_unavailable_tip";
        public const string FACTION_WAR_REFRESH_REQUEST_DETAIL_TIP = "faction_war_refresh_request_detail_tip";
        public const string FACTION_WAR_REFRESH_REQUEST_MAP_TIP = "faction_war_refresh_request_map_tip";
        public const string FACTION_WAR_LACK_POINT_TIP = "faction_war_lack_point_tip";
        
    }
    
    /// <summary>
    /// Four faction keys numbered 1 to 4, in the same lower-case, underscore-numbered form as
    /// POWER_RANK.
    /// </summary>
    public class FACTION
    {
        public const string NAME = "faction";
        public const string FACTION_1 = "faction_1";
        public const string FACTION_2 = "faction_2";
        public const string FACTION_3 = "faction_3";
        public const string FACTION_4 = "faction_4";
    }

    /// <summary>
    /// Values are the constant names in camel case with a leading lower-case "k", not lower-cased
    /// names. KSHAPESHIFT holds "kShapeShift" with two capitals, but KWEATHERRESIST holds
    /// "kWeatherresist" with one, so case has to be checked key by key. The class defines 18 keys,
    /// from KAMBUSH to KDU.
    /// </summary>
    public class CARD_KEYWORD
    {
        public const string NAME = "card_keyword";
        public const string KAMBUSH = "kAmbush";
        public const string KBANNISH = "kBannish";
        public const string KFIRE = "kFire";
        public const string KRESILIENCE = "kResilience";
        public const string KWEATHERRESIST = "kWeatherresist";
        public const string KRETREAT = "kRetreat";
        public const string KWATER = "kWater";
        public const string KWOOD = "kWood";
        public const string KMETAL = "kMetal";
        public const string KEARTH = "kEarth";
        public const string KSHIELD = "kShield";
        public const string KSHAPESHIFT = "kShapeShift";
        public const string KLOCK = "kLock";
        public const string KSPY = "kSpy";
        public const string KHOLD = "kHold";
        public const string KSAVAGE = "kSavage";
        public const string KRELEGATE = "kRelegate";
        public const string KDU = "kDu";
    }
    
    /// <summary>
    /// The same 18 keys appear here with values identical to CARD_KEYWORD, character for character.
    /// Only NAME tells the two groups apart: "card_keyword_Msg" here against "card_keyword" there.
    /// Changing a value in one class and not in the other makes the two key sets differ.
    /// </summary>
    public class CARD_KEYWORD_MSG
    {
        /// <summary>
        /// NAME mixes a lower-case prefix with a capitalised "Msg" suffix, which is case-sensitive
        /// like every other literal here.
        /// </summary>
        public const string NAME = "card_keyword_Msg";
        public const string KAMBUSH = "kAmbush";
		public const string KBANNISH = "kBannish";
		public const string KFIRE = "kFire";
		public const string KRESILIENCE = "kResilience";
		public const string KWEATHERRESIST = "kWeatherresist";
		public const string KRETREAT = "kRetreat";
		public const string KWATER = "kWater";
		public const string KWOOD = "kWood";
		public const string KMETAL = "kMetal";
		public const string KEARTH = "kEarth";
		public const string KSHIELD = "kShield";
		public const string KSHAPESHIFT = "kShapeShift";
		public const string KLOCK = "kLock";
		public const string KSPY = "kSpy";
		public const string KHOLD = "kHold";
		public const string KSAVAGE = "kSavage";
		public const string KRELEGATE = "kRelegate";
		public const string KDU = "kDu";
    }
    
    public class SIDEBAR_MSG
    {
        /// <summary>
        /// NAME is "SideBar_Msg", and all three keys start with a capitalised "Word_list_".
        /// Lower-casing any of them produces a different string.
        /// </summary>
        public const string NAME = "SideBar_Msg";
        public const string WORD_LIST_DENGCHANG = "Word_list_dengchang";
        public const string WORD_LIST_XURUO = "Word_list_xuruo";
        public const string WORD_LIST_LICHANG = "Word_list_lichang";
    }

    public class MAIN_SCENE
    {
        public const string NAME = "main_scene";
        /// <summary>
        /// DATA holds only "data". It sits among the keys like any other entry, despite its short
        /// and generic value.
        /// </summary>
        public const string DATA = "data";
        /// <summary>
        /// Values in this group are mostly lower case, but several contain capitals:
        /// "MatchInforPanel_text", "draw_OrangeCard_fail", "draw_OrangeCard_unavailable",
        /// "player_Ranking_value", "player_VIP_value", "cardbag_Card4_desc" and
        /// "cardbag_Card4_desc1". Copy each literal rather than rebuilding it from the constant
        /// name.
        /// </summary>
        public const string DECK_CARD_POWER_RANK_LIMIT_TIP = "deck_card_power_rank_limit_tip";
        public const string MATCHINFORPANEL_TEXT = "MatchInforPanel_text";
        public const string MAIL_DEL_SUCCESSFUL_TIP = "mail_del_successful_tip";
        public const string MAIL_DEL_FAIL_TIP = "mail_del_fail_tip";
        public const string DAILY_CARD_REWARD_COST_POINT_LACK = "daily_card_reward_cost_point_lack";
        public const string DAILY_CARD_REWARD_EARNED = "daily_card_reward_earned";
        /// <summary>
        /// Four rename keys: success, duplicate name, sensitive word, and a general failure. COMMON
        /// keeps a separate RENAME_LIMIT_MSG, so the rename texts are split across two groups with
        /// different NAME values.
        /// </summary>
        public const string RENAME_SUCCESSFUL_TIP = "rename_successful_tip";
        public const string RENAME_DUPLICATE_TIP = "rename_duplicate_tip";
        public const string RENAME_SENSITIVE_TIP = "rename_sensitive_tip";
        public const string RENAME_FAIL_TIP = "rename_fail_tip";
        public const string DRAW_ORANGECARD_FAIL = "draw_OrangeCard_fail";
        public const string DRAW_ORANGECARD_UNAVAILABLE = "draw_OrangeCard_unavailable";
        public const string PLAYER_RANKING_VALUE = "player_Ranking_value";
        public const string PLAYER_LV_VALUE = "player_lv_value";
        public const string PLAYER_EXP_VALUE = "player_exp_value";
        public const string PLAYER_VIP_VALUE = "player_VIP_value";
        public const string PLAYER_MODE_UNLOCK_DESC = "player_mode_unlock_desc";
        public const string CARDBAG_CARD4_DESC = "cardbag_Card4_desc";
        public const string CARDBAG_CARD4_DESC1 = "cardbag_Card4_desc1";

    }

    public class BATTLE_SCENE
    {
        /// <summary>
        /// All keys here are lower case. WAIT_CHANGE_HAND_CARD and WAIT_CHANGE_LEADER_CARD differ
        /// in one word, and COUNT_DOWN_NORMAL and COUNT_DOWN_RANK form a pair that differs only in
        /// the last word.
        /// </summary>
        public const string NAME = "battle_scene";
        public const string WAIT_CHANGE_HAND_CARD = "wait_change_hand_card";
        public const string WAIT_CHANGE_LEADER_CARD = "wait_change_leader_card";
        public const string CHANGE_HAND_CARD_TIP = "change_hand_card_tip";
        public const string ROUND_NUM = "round_num";
        public const string REQUIRE_SELECT_LEADER_CARD_TIP = "require_select_leader_card_tip";
        public const string REQUEST_SURRENDER_TIP = "request_surrender_tip";
        public const string PASSIVE_NAME_DEFAULT = "passive_name_default";
        public const string COUNT_DOWN_NORMAL = "count_down_normal";
        public const string COUNT_DOWN_RANK = "count_down_rank";
    }

    public class FRIEND
    {
        /// <summary>
        /// Keys fall into search errors, add and delete confirmations, three STATUS_ values
        /// (online, outline and playing) and a run of FRIEND_INVITE_ keys. All are lower case and
        /// match their constant names.
        /// </summary>
        public const string NAME = "friend";
        /// <summary>
        /// Four search-error keys. SEARCH_ERROR_TIP_NONE and SEARCH_ERROR_NULL are separate
        /// literals, so each needs its own text entry.
        /// </summary>
        public const string SEARCH_ERROR_TIP_NONE = "search_error_tip_none";
        public const string SEARCH_ERROR_TIP_SELF = "search_error_tip_self";
        public const string SEARCH_ERROR_ALREADY_FRIEND = "search_error_already_friend";
        public const string SEARCH_ERROR_NULL = "search_error_null";
        public const string ADD_FRIEND_CONFIRM = "add_friend_confirm";
        public const string ADD_FRIEND_REQ_TIP = "add_friend_req_tip";
        public const string DEL_FRIEND_CONFIRM = "del_friend_confirm";
        public const string TITLE_CHAT = "title_chat";
        public const string STATUS_ONLINE = "status_online";
        public const string STATUS_OUTLINE = "status_outline";
        public const string STATUS_PLAYING = "status_playing";
        public const string FRIEND_INVITE_SUCCESSFUL_TIP = "friend_invite_successful_tip";
        public const string FRIEND_INVITE_FAIL_TIP = "friend_invite_fail_tip";
        public const string FRIEND_INVITE_DISTANCE_TIP = "friend_invite_distance_tip";
        public const string FRIEND_INVITE_REQUEST_TIP = "friend_invite_request_tip";
        public const string FRIEND_INVITE_REFUSE_TIP = "friend_invite_refuse_tip";
        public const string FRIEND_INVITE_CANCEL_TIP = "friend_invite_cancel_tip";
        /// <summary>
        /// The two waiting descriptions are numbered by a digit appended without an underscore,
        /// "desc1" and "desc2".
        /// </summary>
        public const string FRIEND_INVITE_WAITING_DESC1 = "friend_invite_waiting_desc1";
        public const string FRIEND_INVITE_WAITING_DESC2 = "friend_invite_waiting_desc2";
        public const string FRIEND_INVITE_FAIL_NOT_FRIEND = "friend_invite_fail_not_friend";
    }

    public class DECK
    {
        /// <summary>
        /// Values are lower case except DECK_BREAK_LEADER_DESC, which holds
        /// "deck_break_Leader_desc". Several literals keep spellings such as "comfirm",
        /// "unavailabel" and "seccess" exactly, and that exact text is what any lookup must use.
        /// </summary>
        public const string NAME = "deck";
        public const string TEXT_PAGE_NUM = "text_page_num";
        public const string DECK_DEL_COMFIRM_DESC = "deck_del_comfirm_desc";
        public const string DECK_NUM = "deck_num";
        public const string DECK_BREAK_FAIL_TEXT = "deck_break_fail_text";
        public const string DECK_EDIT_GIVEUP_COMFIRM = "deck_edit_giveup_comfirm";
        public const string DECK_EDIT_UNAVAILABEL = "deck_edit_unavailabel";
        public const string DECK_EDIT_MAX = "deck_edit_max";
        /// <summary>
        /// DECK_EDIT_MAX, DECK_EDIT_BLUE_MAX and DECK_EDIT_ORANGE_MAX are three separate keys. No
        /// limits are stored here; only the message names are.
        /// </summary>
        public const string DECK_EDIT_BLUE_MAX = "deck_edit_blue_max";
        public const string DECK_EDIT_ORANGE_MAX = "deck_edit_orange_max";
        public const string DECK_BREAK_LEADER_DESC = "deck_break_Leader_desc";
        public const string DECK_COMPOSE_BREAK_DESC = "deck_compose_break_desc";
        public const string DECK_COMPOSE_FAIL_TIP = "deck_compose_fail_tip";
        public const string DECK_DECOMPOSE_FAIL_TIP = "deck_decompose_fail_tip";
        /// <summary>
        /// DECK_RENAME_SENSITIVE_TIP and DECK_RENAME_SENSITIVE_TIP1 are distinct literals that
        /// differ only by a trailing "1".
        /// </summary>
        public const string DECK_RENAME_SENSITIVE_TIP = "deck_rename_sensitive_tip";
        public const string DECK_RENAME_SENSITIVE_TIP1 = "deck_rename_sensitive_tip1";
        public const string DECK_SAVE_SECCESS_DESC = "deck_save_seccess_desc";
        public const string DECK_RECOMMEND_FAIL_DESC = "deck_recommend_fail_desc";
    }

    public class SIGNIN
    {
        /// <summary>
        /// Two keys, both lower case: a consecutive sign-in count and a reminder number.
        /// </summary>
        public const string NAME = "signin";
        public const string CONTINUE_SIGNIN_COUNT = "continue_signin_count";
        public const string SIGNIN_REMIND_NUM = "signin_remind_num";
    }

    public class SINGLEMODE
    {
        /// <summary>
        /// NAME is "singleMode" in camel case, and the keys start with capitals: "Reward_button_"
        /// and "Single_Mode_". There are three series, 101 to 105, 201 to 205 and 301 to 305, and
        /// each number has a _TITLE and a _DESC key. That makes 30 mode keys plus the two reward
        /// buttons.
        /// </summary>
        public const string NAME = "singleMode";
        public const string REWARD_BUTTON_1 = "Reward_button_1";
        public const string REWARD_BUTTON_2 = "Reward_button_2";
        /// <summary>
        /// Each number's title and description differ only in their last word, so
        /// "Single_Mode_101_title" pairs with "Single_Mode_101_desc".
        /// </summary>
        public const string SINGLE_MODE_101_TITLE = "Single_Mode_101_title";
        public const string SINGLE_MODE_101_DESC = "Single_Mode_101_desc";
        public const string SINGLE_MODE_102_TITLE = "Single_Mode_102_title";
        public const string SINGLE_MODE_102_DESC = "Single_Mode_102_desc";
        public const string SINGLE_MODE_103_TITLE = "Single_Mode_103_title";
        public const string SINGLE_MODE_103_DESC = "Single_Mode_103_desc";
        public const string SINGLE_MODE_104_TITLE = "Single_Mode_104_title";
        public const string SINGLE_MODE_104_DESC = "Single_Mode_104_desc";
        public const string SINGLE_MODE_105_TITLE = "Single_Mode_105_title";
        public const string SINGLE_MODE_105_DESC = "Single_Mode_105_desc";
        public const string SINGLE_MODE_201_TITLE = "Single_Mode_201_title";
        public const string SINGLE_MODE_201_DESC = "Single_Mode_201_desc";
        public const string SINGLE_MODE_202_TITLE = "Single_Mode_202_title";
        public const string SINGLE_MODE_202_DESC = "Single_Mode_202_desc";
        public const string SINGLE_MODE_203_TITLE = "Single_Mode_203_title";
        public const string SINGLE_MODE_203_DESC = "Single_Mode_203_desc";
        public const string SINGLE_MODE_204_TITLE = "Single_Mode_204_title";
        public const string SINGLE_MODE_204_DESC = "Single_Mode_204_desc";
        public const string SINGLE_MODE_205_TITLE = "Single_Mode_205_title";
        public const string SINGLE_MODE_205_DESC = "Single_Mode_205_desc";
        public const string SINGLE_MODE_301_TITLE = "Single_Mode_301_title";
        public const string SINGLE_MODE_301_DESC = "Single_Mode_301_desc";
        public const string SINGLE_MODE_302_TITLE = "Single_Mode_302_title";
        public const string SINGLE_MODE_302_DESC = "Single_Mode_302_desc";
        public const string SINGLE_MODE_303_TITLE = "Single_Mode_303_title";
        public const string SINGLE_MODE_303_DESC = "Single_Mode_303_desc";
        public const string SINGLE_MODE_304_TITLE = "Single_Mode_304_title";
        public const string SINGLE_MODE_304_DESC = "Single_Mode_304_desc";
        public const string SINGLE_MODE_305_TITLE = "Single_Mode_305_title";
        public const string SINGLE_MODE_305_DESC = "Single_Mode_305_desc";
    }

    public class NUMBER_PATTERN
    {
        /// <summary>
        /// Covers num_0 through num_10, eleven consecutive keys, plus NUM_2_SPECIAL as an extra key
        /// for the value 2, which makes twelve in all.
        /// </summary>
        public const string NAME = "number_pattern";
        public const string NUM_0 = "num_0";
        public const string NUM_1 = "num_1";
        public const string NUM_2 = "num_2";
        /// <summary>
        /// NUM_2_SPECIAL sits between NUM_2 and NUM_3 in declaration order, but declaration order
        /// has no effect on const values.
        /// </summary>
        public const string NUM_2_SPECIAL = "num_2_special";
        public const string NUM_3 = "num_3";
        public const string NUM_4 = "num_4";
        public const string NUM_5 = "num_5";
        public const string NUM_6 = "num_6";
        public const string NUM_7 = "num_7";
        public const string NUM_8 = "num_8";
        public const string NUM_9 = "num_9";
        public const string NUM_10 = "num_10";
    }

    public class PUSH_DESC
    {
        /// <summary>
        /// Three keys. PUSH_LOGININ_DESC holds "push_loginIn_desc" with a capital I, while the
        /// other two are fully lower case.
        /// </summary>
        public const string NAME = "push_desc";
        public const string PUSH_ENERGY_FULL = "push_energy_full";
        public const string PUSH_SIGN_DESC = "push_sign_desc";
        public const string PUSH_LOGININ_DESC = "push_loginIn_desc";
    }

    public class PUBLIC_ANNOUNCEMENT
    {
        /// <summary>
        /// Holds two faction-war notify keys under this group's NAME. Their values differ from the
        /// FACTION_WAR_REFRESH_REQUEST_ keys in FACTIONWAR, so the two groups share no key strings.
        /// </summary>
        public const string NAME = "public_announcement";
        /// <summary>
        /// The two luck descriptions start with a capital: "Draw_card_luck_desc1" and
        /// "Draw_card_luck_desc2".
        /// </summary>
        public const string DRAW_CARD_LUCK_DESC1 = "Draw_card_luck_desc1";
        public const string DRAW_CARD_LUCK_DESC2 = "Draw_card_luck_desc2";
        public const string FACTION_WAR_REFRESH_NOTIFY_DESC = "faction_war_refresh_notify_desc";
        public const string FACTION_WAR_SEASON_NOTIFY_DESC = "faction_war_season_notify_desc";        
    }

    /// <summary>
    /// Unlike the lower-case groups, every value here is exactly its own constant name in upper
    /// case, so renaming a constant without editing its literal, or the other way round, breaks
    /// that equality.
    /// </summary>
    public class BATTLE_CARD_TIP
    {
        public const string NAME = "battle_card_tip";
        /// <summary>
        /// Most keys end in _SELECT_CARD. The exceptions are ANDUCHENCANG, which has two keys
        /// ending in _SELECT_AMBUSH and _SELECT_HAND; HUANGFUGAO and L_WULIEHUANGHOU, which end in
        /// _SELECT_ROW; SUNJIAN, which ends in _SELECT_CARDE; and the three EVENT_USE_ keys at the
        /// end.
        /// </summary>
        public const string ANDUCHENCANG_SELECT_AMBUSH = "ANDUCHENCANG_SELECT_AMBUSH";
        public const string ANDUCHENCANG_SELECT_HAND = "ANDUCHENCANG_SELECT_HAND";
        public const string BAIERGONGCHENGCHE_SELECT_CARD = "BAIERGONGCHENGCHE_SELECT_CARD";
        public const string BEIFAZIDONGDUI_SELECT_CARD = "BEIFAZIDONGDUI_SELECT_CARD";
        public const string BAIERSISHI_SELECT_CARD = "BAIERSISHI_SELECT_CARD";
        public const string DENGFANG_SELECT_CARD = "DENGFANG_SELECT_CARD";
        public const string FG_WEIYAN_SELECT_CARD = "FG_WEIYAN_SELECT_CARD";
        public const string FAZHENG_SELECT_CARD = "FAZHENG_SELECT_CARD";
        public const string FUBINGXIAODUI_SELECT_CARD = "FUBINGXIAODUI_SELECT_CARD";
        public const string GUANYU_SELECT_CARD = "GUANYU_SELECT_CARD";
        public const string HUANGZHONG_SELECT_CARD = "HUANGZHONG_SELECT_CARD";
        public const string JIANGENUBING_SELECT_CARD = "JIANGENUBING_SELECT_CARD";
        public const string L_HUANGYUEYIN_SELECT_CARD = "L_HUANGYUEYIN_SELECT_CARD";
        public const string L_LIUBEI_SELECT_CARD = "L_LIUBEI_SELECT_CARD";
        public const string L_ZHUGELIANG_SELECT_CARD = "L_ZHUGELIANG_SELECT_CARD";
        public const string LIANNUSHI_SELECT_CARD = "LIANNUSHI_SELECT_CARD";
        public const string MUNIU_SELECT_CARD = "MUNIU_SELECT_CARD";
        public const string LIUMA_SELECT_CARD = "LIUMA_SELECT_CARD";
        public const string NINGSUI_SELECT_CARD = "NINGSUI_SELECT_CARD";
        public const string PANGTONG_SELECT_CARD = "PANGTONG_SELECT_CARD";
        public const string PX_ZHANGFEI_SELECT_CARD = "PX_ZHANGFEI_SELECT_CARD";
        public const string SHUHANNANMING_SELECT_CARD = "SHUHANNANMING_SELECT_CARD";
        public const string SUNQIAN_SELECT_CARD = "SUNQIAN_SELECT_CARD";
        public const string WUDANGSISHI_SELECT_CARD = "WUDANGSISHI_SELECT_CARD";
        public const string YIGONG_SELECT_CARD = "YIGONG_SELECT_CARD";
        public const string ZHENCHABING_SELECT_CARD = "ZHENCHABING_SELECT_CARD";
        public const string CAIWENJI_SELECT_CARD = "CAIWENJI_SELECT_CARD";
        public const string DONGFENG_SELECT_CARD = "DONGFENG_SELECT_CARD";
        public const string FANGYUZHANSHU_SELECT_CARD = "FANGYUZHANSHU_SELECT_CARD";
        /// <summary>
        /// This key ends in SELECT_ROW rather than SELECT_CARD, so a check on the "_SELECT_CARD"
        /// suffix does not match it.
        /// </summary>
        public const string HUANGFUGAO_SELECT_ROW = "HUANGFUGAO_SELECT_ROW";
        public const string CAOANG_SELECT_CARD = "CAOANG_SELECT_CARD";
        public const string CAOJUNYISHI_SELECT_CARD = "CAOJUNYISHI_SELECT_CARD";
        public const string CAOPI_SELECT_CARD = "CAOPI_SELECT_CARD";
        public const string CAOZHI_SELECT_CARD = "CAOZHI_SELECT_CARD";
        public const string DIANWEI_SELECT_CARD = "DIANWEI_SELECT_CARD";
        public const string DUFA_SELECT_CARD = "DUFA_SELECT_CARD";
        public const string DUJI_SELECT_CARD = "DUJI_SELECT_CARD";
        public const string DS_JIAXU_SELECT_CARD = "DS_JIAXU_SELECT_CARD";
        public const string GUOJIA_SELECT_CARD = "GUOJIA_SELECT_CARD";
        public const string GZEL_DIANWEI_SELECT_CARD = "GZEL_DIANWEI_SELECT_CARD";
        public const string HUATUO_SELECT_CARD = "HUATUO_SELECT_CARD";
        public const string HUBAOQIYISHI_SELECT_CARD = "HUBAOQIYISHI_SELECT_CARD";
        public const string HUBAOQIZHUNQISHI_SELECT_CARD = "HUBAOQIZHUNQISHI_SELECT_CARD";
        public const string XUCHU_SELECT_CARD = "XUCHU_SELECT_CARD";
        public const string L_SIMAYI_SELECT_CARD = "L_SIMAYI_SELECT_CARD";
        public const string L_WEIGUAN_SELECT_CARD = "L_WEIGUAN_SELECT_CARD";
        public const string LIRU_SELECT_CARD = "LIRU_SELECT_CARD";
        public const string QINGZHOUBINGDUIZHANG_SELECT_CARD = "QINGZHOUBINGDUIZHANG_SELECT_CARD";
        public const string QINGZHOUCHIHOU_SELECT_CARD = "QINGZHOUCHIHOU_SELECT_CARD";
        public const string QINGZHOUFEIFUBING_SELECT_CARD = "QINGZHOUFEIFUBING_SELECT_CARD";
        public const string SUIJUNCANMOU_SELECT_CARD = "SUIJUNCANMOU_SELECT_CARD";
        public const string TONGGUIYUJIN_SELECT_CARD = "TONGGUIYUJIN_SELECT_CARD";
        public const string TOUDUBING_SELECT_CARD = "TOUDUBING_SELECT_CARD";
        public const string WANGYI_SELECT_CARD = "WANGYI_SELECT_CARD";
        public const string WWJJ_XUCHU_SELECT_CARD = "WWJJ_XUCHU_SELECT_CARD";
        public const string XIAHOUDUN_SELECT_CARD = "XIAHOUDUN_SELECT_CARD";
        public const string XIAHOUYUAN_SELECT_CARD = "XIAHOUYUAN_SELECT_CARD";
        public const string XUYOU_SELECT_CARD = "XUYOU_SELECT_CARD";
        public const string YUJIN_SELECT_CARD = "YUJIN_SELECT_CARD";
        public const string ZHANGCHUNHUA_SELECT_CARD = "ZHANGCHUNHUA_SELECT_CARD";
        public const string ZHENGBINGGUAN_SELECT_CARD = "ZHENGBINGGUAN_SELECT_CARD";
        public const string BYDJ_LVMENG_SELECT_CARD = "BYDJ_LVMENG_SELECT_CARD";
        public const string FEIYUNHAO_SELECT_CARD = "FEIYUNHAO_SELECT_CARD";
        public const string GAIHAIHAO_SELECT_CARD = "GAIHAIHAO_SELECT_CARD";
        public const string HEQI_SELECT_CARD = "HEQI_SELECT_CARD";
        public const string JIEFANGONGBING_SELECT_CARD = "JIEFANGONGBING_SELECT_CARD";
        public const string L_SUNQUAN_SELECT_CARD = "L_SUNQUAN_SELECT_CARD";
        public const string L_WULIEHUANGHOU_SELECT_ROW = "L_WULIEHUANGHOU_SELECT_ROW";
        public const string L_ZHOUYU_SELECT_CARD = "L_ZHOUYU_SELECT_CARD";
        public const string LINGTONG_SELECT_CARD = "LINGTONG_SELECT_CARD";
        public const string LOUCHUANJIANGJUN_SELECT_CARD = "LOUCHUANJIANGJUN_SELECT_CARD";
        public const string LUSU_SELECT_CARD = "LUSU_SELECT_CARD";
        public const string SHUIJUNCHUANJIANG_SELECT_CARD = "SHUIJUNCHUANJIANG_SELECT_CARD";
        public const string SHUIJUNDUJUN_SELECT_CARD = "SHUIJUNDUJUN_SELECT_CARD";
        public const string SHUIJUNLAOBING_SELECT_CARD = "SHUIJUNLAOBING_SELECT_CARD";
        public const string SHUIJUNMOUSHI_SELECT_CARD = "SHUIJUNMOUSHI_SELECT_CARD";
        public const string SHUIJUNMOUSHIZHANG_SELECT_CARD = "SHUIJUNMOUSHIZHANG_SELECT_CARD";
        public const string SHUIJUNNUBING_SELECT_CARD = "SHUIJUNNUBING_SELECT_CARD";
        public const string SUIJIYINGBIAN_SELECT_CARD = "SUIJIYINGBIAN_SELECT_CARD";
        /// <summary>
        /// The value ends in "_SELECT_CARDE", so string.EndsWith("_SELECT_CARD") returns false for
        /// it even though StartsWith("SUNJIAN_SELECT_CARD") returns true.
        /// </summary>
        public const string SUNJIAN_SELECT_CARDE = "SUNJIAN_SELECT_CARDE";
        public const string TAISHICI_SELECT_CARD = "TAISHICI_SELECT_CARD";
        public const string YOUDI_SELECT_CARD = "YOUDI_SELECT_CARD";
        public const string CISHA_SELECT_CARD = "CISHA_SELECT_CARD";
        public const string TESHUZHANSHU_SELECT_CARD = "TESHUZHANSHU_SELECT_CARD";
        public const string JIUYUAN_SELECT_CARD = "JIUYUAN_SELECT_CARD";
        public const string WAIJIAOCELUO_SELECT_CARD = "WAIJIAOCELUO_SELECT_CARD";
        public const string XIAOQIAO_SELECT_CARD = "XIAOQIAO_SELECT_CARD";
        public const string YULINJUNPAOCHE_SELECT_CARD = "YULINJUNPAOCHE_SELECT_CARD";
        public const string YULINJUNTOUMAOSHOU_SELECT_CARD = "YULINJUNTOUMAOSHOU_SELECT_CARD";
        public const string ZHANGZHAO_SELECT_CARD = "ZHANGZHAO_SELECT_CARD";
        /// <summary>
        /// This is the only key in the group with a CARD_TIP_ prefix inside the value itself, as in
        /// "CARD_TIP_ZHANGYI_SELECT_CARD".
        /// </summary>
        public const string CARD_TIP_ZHANGYI_SELECT_CARD = "CARD_TIP_ZHANGYI_SELECT_CARD";
        /// <summary>
        /// The three EVENT_USE_ keys are not tied to a named card. Two name a target (card or row)
        /// and one names a position.
        /// </summary>
        public const string EVENT_USE_APPEND_CARD_TARGET = "EVENT_USE_APPEND_CARD_TARGET";
        public const string EVENT_USE_APPEND_ROW_TARGET = "EVENT_USE_APPEND_ROW_TARGET";
        public const string EVENT_USE_ASSIGN_POSITION = "EVENT_USE_ASSIGN_POSITION";
    }

    public class MALL
    {
        /// <summary>
        /// PAY_BODY_ and PAY_SUB_ each run from 1 to 8. The purchase title, description and tip
        /// keys cover items 1 to 4 and 6 to 8, seven numbers each, so a key built for item 5 has no
        /// constant in this group.
        /// </summary>
        public const string NAME = "mall";
        public const string PAY_BODY_1 = "pay_body_1";
        public const string PAY_BODY_2 = "pay_body_2";
        public const string PAY_BODY_3 = "pay_body_3";
        public const string PAY_BODY_4 = "pay_body_4";
        public const string PAY_BODY_5 = "pay_body_5";
        public const string PAY_BODY_6 = "pay_body_6";
        public const string PAY_BODY_7 = "pay_body_7";
        public const string PAY_BODY_8 = "pay_body_8";
        public const string PAY_SUB_1 = "pay_sub_1";
        public const string PAY_SUB_2 = "pay_sub_2";
        public const string PAY_SUB_3 = "pay_sub_3";
        public const string PAY_SUB_4 = "pay_sub_4";
        public const string PAY_SUB_5 = "pay_sub_5";
        public const string PAY_SUB_6 = "pay_sub_6";
        public const string PAY_SUB_7 = "pay_sub_7";
        public const string PAY_SUB_8 = "pay_sub_8";
        /// <summary>
        /// These three values mix upper and lower case within one literal, for example
        /// "GOOD_CARD_DOUBLE_tips", unlike the rest of the group, which matches its constant names
        /// in lower case.
        /// </summary>
        public const string GOOD_CARD_DOUBLE_TIPS = "GOOD_CARD_DOUBLE_tips";
        public const string GOOD_CARDVIP_DOUBLE_DESC = "GOOD_CARDVIP_DOUBLE_desc";
        public const string GOOD_CARDVIP_DOUBLE_TIPS = "GOOD_CARDVIP_DOUBLE_tips";
        public const string TITLE_PURCHASE_SHOP_ITEM_1 = "title_purchase_shop_item_1";
        public const string TITLE_PURCHASE_SHOP_ITEM_2 = "title_purchase_shop_item_2";
        public const string TITLE_PURCHASE_SHOP_ITEM_3 = "title_purchase_shop_item_3";
        public const string TITLE_PURCHASE_SHOP_ITEM_4 = "title_purchase_shop_item_4";
        public const string TITLE_PURCHASE_SHOP_ITEM_6 = "title_purchase_shop_item_6";
        public const string TITLE_PURCHASE_SHOP_ITEM_7 = "title_purchase_shop_item_7";
        public const string TITLE_PURCHASE_SHOP_ITEM_8 = "title_purchase_shop_item_8";
        public const string DESC_PURCHASE_SHOP_ITEM_1 = "desc_purchase_shop_item_1";
        public const string DESC_PURCHASE_SHOP_ITEM_2 = "desc_purchase_shop_item_2";
        public const string DESC_PURCHASE_SHOP_ITEM_3 = "desc_purchase_shop_item_3";
        public const string DESC_PURCHASE_SHOP_ITEM_4 = "desc_purchase_shop_item_4";
        public const string DESC_PURCHASE_SHOP_ITEM_6 = "desc_purchase_shop_item_6";
        public const string DESC_PURCHASE_SHOP_ITEM_7 = "desc_purchase_shop_item_7";
        public const string DESC_PURCHASE_SHOP_ITEM_8 = "desc_purchase_shop_item_8";
        /// <summary>
        /// The tip keys use the spelling "purchused" in both the constant names and the literals,
        /// while the title and description keys use "purchase". Searching for one spelling does not
        /// find the other.
        /// </summary>
        public const string TIP_PURCHUSED_SHOP_ITEM_1 = "tip_purchused_shop_item_1";
        public const string TIP_PURCHUSED_SHOP_ITEM_2 = "tip_purchused_shop_item_2";
        public const string TIP_PURCHUSED_SHOP_ITEM_3 = "tip_purchused_shop_item_3";
        public const string TIP_PURCHUSED_SHOP_ITEM_4 = "tip_purchused_shop_item_4";
        public const string TIP_PURCHUSED_SHOP_ITEM_6 = "tip_purchused_shop_item_6";
        public const string TIP_PURCHUSED_SHOP_ITEM_7 = "tip_purchused_shop_item_7";
        public const string TIP_PURCHUSED_SHOP_ITEM_8 = "tip_purchused_shop_item_8";
        /// <summary>
        /// TIP_DISCOUNT and TIP_VIP_LEFT_TIME are standalone tips with no item number.
        /// </summary>
        public const string TIP_DISCOUNT = "tip_discount";
        public const string TIP_VIP_LEFT_TIME = "tip_vip_left_time";
    }
	
    public class RANKING
    {
        /// <summary>
        /// NAME is "Ranking" with a capital R. Ranking names run from 1 to 6.
        /// </summary>
        public const string NAME = "Ranking";
        public const string SEASON_DESC = "season_desc";
        public const string RANKING_NAME_1 = "ranking_name_1";
        public const string RANKING_NAME_2 = "ranking_name_2";
        public const string RANKING_NAME_3 = "ranking_name_3";
        public const string RANKING_NAME_4 = "ranking_name_4";
        public const string RANKING_NAME_5 = "ranking_name_5";
        public const string RANKING_NAME_6 = "ranking_name_6";
        /// <summary>
        /// This energy-purchase text key lives in the RANKING group, so it is reached as
        /// LanguageConst.RANKING.ENERGY_PURCHUS_SECCESS_TEXT, and its literal keeps the spellings
        /// "purchus" and "seccess".
        /// </summary>
        public const string ENERGY_PURCHUS_SECCESS_TEXT = "energy_purchus_seccess_text";
    }

    public class MATCHMAKING
    {
        /// <summary>
        /// Two keys, one for finding an opponent and one for loading the scene, both lower case and
        /// matching their constant names.
        /// </summary>
        public const string NAME = "matchmaking";
        public const string MATCHMAKING_FINDING_OPPONENT = "matchmaking_finding_opponent";
        public const string MATCHMAKING_LOADING_SCENE = "matchmaking_loading_scene";
    }

    public class GUIDEMODE
    {
        /// <summary>
        /// NAME is "GuideMode" in mixed case. The keys start with "Guide_mission_", and only
        /// missions 1 and 2 have a title and a description.
        /// </summary>
        public const string NAME = "GuideMode";
        public const string GUIDE_MISSION_1_TITLE = "Guide_mission_1_title";
        public const string GUIDE_MISSION_1_DESC = "Guide_mission_1_desc";
        public const string GUIDE_MISSION_2_TITLE = "Guide_mission_2_title";
        public const string GUIDE_MISSION_2_DESC = "Guide_mission_2_desc";
    }
}
