/*
 * Defines the Sproto message bodies that the server sends to the client: battle start-up and board
 * updates, match-status and confirm-match notices for normal, ranked and tournament matchmaking, a
 * ranked reward notice, a mission reward notice, and delivered chat messages. Each property setter
 * records its tag in has_field before storing the value, and the matching Has* property reads that
 * bit back. encode opens the serializer on the given stream, writes only the tags whose bit is
 * set, in ascending tag order, and returns what close reports. decode reads tags until read_tag
 * returns -1 and sends each known tag through its setter, so presence bits match what was on the
 * wire. decode skips unknown tags with read_unknow_data. Nested types such as match_status,
 * startup_addtion_info and faction_exp_reward_item are carried inside their parent as list or
 * object fields and use the same encode and decode scheme.
 */
using System.Collections.Generic;

namespace SprotoType
{
    public partial class s2c {
        // Comment: 游戏战斗用到的准备推送
        public partial class gameplay_startup {
            public partial class request : Sproto.SprotoTypeBase {
                /// <summary>
                /// Six slots go to the base type here, matching tags 0 through 5. Tag 0 is the
                /// profile_list handled in decode and encode, and tags 1 to 5 are the properties
                /// declared below.
                /// </summary>
                private static int max_field_count = 6;
                // Comment: 是否已经开战
                public bool in_battle {
                 get {
                    return this._in_battle;
                 }
                 set {
                    // The setter sets presence bit 1 before storing the value. Assigning false
                    // therefore still makes HasIn_battle true and makes encode write the field.
                    // Nothing in this type clears the bit again.
                    this.has_field.set_field(1, true);
                    this._in_battle = value;
                 }
             } public bool HasIn_battle { get { return this.has_field.has_field(1); } }

                // Comment: 战斗倒计时间（秒）
                public long timeout {
                 get {
                    return this._timeout;
                 }
                 set {
                    // Tag 2 is marked present on every assignment, including 0. A decoded zero
                    // timeout is therefore written again if the object is re-encoded.
                    this.has_field.set_field(2, true);
                    this._timeout = value;
                 }
             } public bool HasTimeout { get { return this.has_field.has_field(2); } }

                // Comment: unix 时间戳，战斗相关活动的开始时间
                public long start_time {
                 get {
                    return this._start_time;
                 }
                 set {
                    // The timestamp is carried as a plain integer through read_integer and
                    // write_integer, with no conversion done here.
                    this.has_field.set_field(3, true);
                    this._start_time = value;
                 }
             } public bool HasStart_time { get { return this.has_field.has_field(3); } }

                // Comment: 玩家当前局游戏模式
                public long game_mode {
                 get {
                    return this._game_mode;
                 }
                 set {
                    // Marks tag 4. The mode is an untyped long, so valid values are set by whoever
                    // reads it, not by this class.
                    this.has_field.set_field(4, true);
                    this._game_mode = value;
                 }
             } public bool HasGame_mode { get { return this.has_field.has_field(4); } }

                /// <summary>
                /// Holds a list of startup_addtion_info records under tag 5. The setter keeps the
                /// list reference it is given, so items added to that list later are still written
                /// by encode.
                /// </summary>
                public List<s2c.gameplay_startup.request.startup_addtion_info> addtion_info {
                 get {
                    return this._addtion_info;
                 }
                 set {
                    this.has_field.set_field(5, true);
                    this._addtion_info = value;
                 }
             } public bool HasAddtion_info { get { return this.has_field.has_field(5); } }

                /// <summary>
                /// Rebuilds the fields from the buffer given to the base type. Each tag read is
                /// dispatched to the reader for its wire type and stored through the public setter,
                /// so the matching Has* flag ends up true. A tag that appears twice is simply
                /// overwritten by the later value.
                /// </summary>
                protected override void decode() {
                    int tagName;
                    // read_tag returns -1 once no tags remain, and that ends the loop. A message
                    // with no fields leaves every Has* false and every value at its default.
                    while ((tagName = this.deserialize.read_tag()) != -1) {
                        switch (tagName) {
                        // Tag 0 is read as a list of s2c.gameplay_player_profile objects and
                        // assigned to profile_list.
                        case 0:
                            this.profile_list = this.deserialize.read_obj_list<s2c.gameplay_player_profile>();
                            break;
                        case 1:
                            this.in_battle = this.deserialize.read_boolean();
                            break;
                        case 2:
                            this.timeout = this.deserialize.read_integer();
                            break;
                        case 3:
                            this.start_time = this.deserialize.read_integer();
                            break;
                        case 4:
                            this.game_mode = this.deserialize.read_integer();
                            break;
                        case 5:
                            this.addtion_info = this.deserialize.read_obj_list<s2c.gameplay_startup.request.startup_addtion_info>();
                            break;
                        // Tags with no case here, for example from a newer schema, are consumed by
                        // read_unknow_data so the loop can move on to the next tag.
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Writes the set fields to stream and returns the value reported by
                /// serialize.close. Fields are emitted in tag order 0 to 5. A field whose setter
                /// was never called is left out entirely, even though its getter would return a
                /// default such as 0 or false.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream){
                    // open must run before any write call, and close at the end finishes the
                    // message. Every encode in this file keeps that open, write, close order.
                    this.serialize.open(stream);
                    // Tag 0 is written only when its presence bit is set, in the same way as the
                    // tags that follow.
                    if (this.has_field.has_field(0)){
                        this.serialize.write_obj<s2c.gameplay_player_profile>(this.profile_list, 0);
                    }               
                    if (this.has_field.has_field(1)){
                        this.serialize.write_boolean(this.in_battle, 1);
                    }
                    if (this.has_field.has_field(2)){
                        this.serialize.write_integer(this.timeout, 2);
                    }
                    if (this.has_field.has_field(3)){
                        this.serialize.write_integer(this.start_time, 3);
                    }
                    if (this.has_field.has_field(4)){
                        this.serialize.write_integer(this.game_mode, 4);
                    }
                    if (this.has_field.has_field(5)){
                        // The generic write_obj overload writes the whole startup_addtion_info
                        // list under tag 5, and each element is encoded by its own encode.
                        this.serialize.write_obj<s2c.gameplay_startup.request.startup_addtion_info>(this.addtion_info, 5);
                    }
                    // The int returned by close is passed straight back to the caller of encode.
                    return this.serialize.close();
                }
                /// <summary>
                /// One entry of the addtion_info list. It has six tags, 0 through 5, and is encoded
                /// as a nested object inside the parent message.
                /// </summary>
                public class startup_addtion_info : Sproto.SprotoTypeBase {
                    /// <summary>
                    /// An empty instance with no presence bits set. Fields become part of the
                    /// encoding only after they are assigned.
                    /// </summary>
                    public startup_addtion_info() : base(max_field_count) {
                    }
                    /// <summary>
                    /// The base constructor takes the buffer first, and decode runs afterwards.
                    /// decode reads through the deserializer that the base type prepares from that
                    /// buffer.
                    /// </summary>
                    public startup_addtion_info(byte[] buffer) : base(max_field_count, buffer) {
                        this.decode();
                    }
                    /// <summary>
                    /// This static hides the outer request's max_field_count of the same name, so
                    /// the constructors above use this value. Both happen to be 6.
                    /// </summary>
                    private static int max_field_count = 6;
                    private long _rank_label;
                    public long rank_label {
                        get {
                            return this._rank_label;
                        }
                        set {
                            // The setter marks tag 0 as present. The long value is stored as
                            // given, with no range check.
                            this.has_field.set_field(0, true);
                            this._rank_label = value;
                        }
                    } public bool HasRank_label { get { return this.has_field.has_field(0); } }

                    private long _player_icon_id;
                    public long player_icon_id {
                        get {
                            return this._player_icon_id;
                        }
                        set {
                            this.has_field.set_field(1, true);
                            this._player_icon_id = value;
                        }
                    } public bool HasPlayer_icon_id { get { return this.has_field.has_field(1); } }

                    private long _player_title_id;
                    public long player_title_id {
                        get {
                            return this._player_title_id;
                        }
                        set {
                            this.has_field.set_field(2, true);
                            this._player_title_id = value;
                        }
                    } public bool HasPlayer_title_id { get { return this.has_field.has_field(2); } }

                    /// <summary>
                    /// A list of s2c.card_num_list_info under tag 3, read and written as an object
                    /// list rather than as an integer.
                    /// </summary>
                    private List<s2c.card_num_list_info> _leader_card;
                    public List<s2c.card_num_list_info> leader_card {
                        get {
                            return this._leader_card;
                        }
                        set {
                            this.has_field.set_field(3, true);
                            this._leader_card = value;
                        }
                    } public bool HasLeader_card { get { return this.has_field.has_field(3); } }

                    private long _player_id;
                    public long player_id {
                        get {
                            return this._player_id;
                        }
                        set {
                            this.has_field.set_field(4, true);
                            this._player_id = value;
                        }
                    } public bool HasPlayer_id { get { return this.has_field.has_field(4); } }

                    /// <summary>
                    /// Tag 5 is the only string field in this record. It is read with read_string
                    /// and written with write_string.
                    /// </summary>
                    private string _player_name;
                    public string player_name {
                        get {
                            return this._player_name;
                        }
                        set {
                            this.has_field.set_field(5, true);
                            this._player_name = value;
                        }
                    } public bool HasPlayer_name { get { return this.has_field.has_field(5); } }

                    /// <summary>
                    /// Uses the same tag loop as the parent's decode. Tags 0 to 2 and 4 are
                    /// integers, 3 is an object list and 5 is a string, so each case must use the
                    /// reader that matches its wire type.
                    /// </summary>
                    protected override void decode() {
                        int tagName;
                        while ((tagName = this.deserialize.read_tag()) != -1) {
                            switch (tagName) {
                            case 0:
                                this.rank_label = this.deserialize.read_integer();
                                break;
                            case 1:
                                this.player_icon_id = this.deserialize.read_integer();
                                break;
                            case 2:
                                this.player_title_id = this.deserialize.read_integer();
                                break;
                            case 3:
                                this.leader_card = this.deserialize.read_obj_list<s2c.card_num_list_info>();
                                break;
                            case 4:
                                this.player_id = this.deserialize.read_integer();
                                break;
                            case 5:
                                this.player_name = this.deserialize.read_string();
                                break;
                            default:
                                // Unknown tags inside a nested record are skipped here, so they do
                                // not stop the parent list from decoding.
                                this.deserialize.read_unknow_data();
                                break;
                            }
                        }
                    }
                    /// <summary>
                    /// Writes rank_label, player_icon_id, player_title_id, leader_card, player_id
                    /// and player_name in that order, skipping any that were never assigned. For
                    /// example, assigning only player_id = 7 and player_name writes tags 4 and 5
                    /// and nothing else.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream){
                        this.serialize.open(stream);
                        if (this.has_field.has_field(0)){
                            this.serialize.write_integer(this.rank_label, 0);
                        }               
                        if (this.has_field.has_field(1)){
                            this.serialize.write_integer(this.player_icon_id, 1);
                        }               
                        if (this.has_field.has_field(2)){
                            this.serialize.write_integer(this.player_title_id, 2);
                        }               
                        if (this.has_field.has_field(3)){
                            this.serialize.write_obj<s2c.card_num_list_info>(this.leader_card, 3);
                        }               
                        if (this.has_field.has_field(4)){
                            this.serialize.write_integer(this.player_id, 4);
                        }               
                        if (this.has_field.has_field(5)){
                            this.serialize.write_string(this.player_name, 5);
                        }
                        return this.serialize.close();
                    }
                }
            }
        }
        // Comment: 更新战斗界面的 LEADER 资料
        public class gameplay_update_profile {
            /// <summary>
            /// The message body carries a single field, profile, at tag 0.
            /// </summary>
            public class request : Sproto.SprotoTypeBase {
                public request() : base(max_field_count) {
                }
                /// <summary>
                /// Decoding runs inside this constructor, so the object is fully filled by the time
                /// the constructor returns.
                /// </summary>
                public request(byte[] buffer) : base(max_field_count, buffer) {
                    this.decode();
                }
                /// <summary>
                /// One slot, matching the single tag 0 used by profile.
                /// </summary>
                private static int max_field_count = 1;
                /// <summary>
                /// Stores the list reference as given. Assigning null still sets the presence bit,
                /// so encode will pass that null on to write_obj.
                /// </summary>
                private List<s2c.gameplay_player_profile> _profile;
                public List<s2c.gameplay_player_profile> profile {
                    get {
                        return this._profile;
                    }
                    set {
                        this.has_field.set_field(0, true);
                        this._profile = value;
                    }
                } public bool HasProfile { get { return this.has_field.has_field(0); } }

                /// <summary>
                /// Only tag 0 is recognised. Any other tag goes through read_unknow_data and is
                /// dropped.
                /// </summary>
                protected override void decode() {
                    int tagName;
                    while ((tagName = this.deserialize.read_tag()) != -1) {
                        switch (tagName) {
                        case 0:
                            this.profile = this.deserialize.read_obj_list<s2c.gameplay_player_profile>();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
                /// <summary>
                /// The output holds tag 0 when profile was assigned; otherwise it holds no fields
                /// at all.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream){
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0)){
                        this.serialize.write_obj<s2c.gameplay_player_profile>(this.profile, 0);
                    }
                    return this.serialize.close();
                }
            }
        }
        /// <summary>
        /// The message body carries two object lists: the cards in the process area under tag 0 and
        /// the field effects under tag 1.
        /// </summary>
        public class gamplay_update_process_area {
            public class request : Sproto.SprotoTypeBase {
                public request() : base(max_field_count) {
                }
                public request(byte[] buffer) : base(max_field_count, buffer) {
                    this.decode();
                }
                /// <summary>
                /// Two slots, for tags 0 and 1.
                /// </summary>
                private static int max_field_count = 2;
                private List<s2c.gameplay_card_profile> _process_area;
                // Comment: 战斗区域中活动的卡牌
                public List<s2c.gameplay_card_profile> process_area {
                    get {
                        return this._process_area;
                    }
                    set {
                        // Assigning the card list marks tag 0. Each element is written by
                        // gameplay_card_profile's own encode.
                        this.has_field.set_field(0, true);
                        this._process_area = value;
                    }
                } public bool HasProcess_area { get { return this.has_field.has_field(0); } }

                private List<s2c.gameplay_field_effect> _field_effect;
                // Comment: 战场所有天气效果
                public List<s2c.gameplay_field_effect> field_effect {
                    get {
                        return this._field_effect;
                    }
                    set {
                        // Marks tag 1. The two lists are independent, so a message may carry
                        // either one alone.
                        this.has_field.set_field(1, true);
                        this._field_effect = value;
                    }
                } public bool HasField_effect { get { return this.has_field.has_field(1); } }

                /// <summary>
                /// Each list is read with read_obj_list for its own element type. Swapping the
                /// element types between the two cases would decode the data into the wrong class.
                /// </summary>
                protected override void decode() {
                    int tagName;
                    while ((tagName = this.deserialize.read_tag()) != -1) {
                        switch (tagName) {
                        case 0:
                            this.process_area = this.deserialize.read_obj_list<s2c.gameplay_card_profile>();
                            break;
                        case 1:
                            this.field_effect = this.deserialize.read_obj_list<s2c.gameplay_field_effect>();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
                /// <summary>
                /// The card list is written before the effect list, following tag order. Either
                /// list is left out if its setter was never called.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream){
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0)){
                        this.serialize.write_obj<s2c.gameplay_card_profile>(this.process_area, 0);
                    }               
                    if (this.has_field.has_field(1)){
                        this.serialize.write_obj<s2c.gameplay_field_effect>(this.field_effect, 1);
                    }
                    return this.serialize.close();
                }
            }
        }
        /// <summary>
        /// Match-status notice for normal matchmaking. It holds a list of per-player match_status
        /// entries.
        /// </summary>
        public class matchmaking_normal_notify_match_status {
            public class request : Sproto.SprotoTypeBase {
                public request() : base(max_field_count) {
                }
                /// <summary>
                /// Builds the notice from a received buffer by running decode right away.
                /// </summary>
                public request(byte[] buffer) : base(max_field_count, buffer) {
                    this.decode();
                }
                /// <summary>
                /// One slot, matching tag 0, which holds the info list.
                /// </summary>
                private static int max_field_count = 1;
                /// <summary>
                /// Each element is this type's own nested match_status. The ranked and tournament
                /// notices declare match_status classes with the same fields, but they are separate
                /// types and cannot be put in this list.
                /// </summary>
                private List<s2c.matchmaking_normal_notify_match_status.request.match_status> _info;
                public List<s2c.matchmaking_normal_notify_match_status.request.match_status> info {
                    get {
                        return this._info;
                    }
                    set {
                        this.has_field.set_field(0, true);
                        this._info = value;
                    }
                } public bool HasInfo { get { return this.has_field.has_field(0); } }

                /// <summary>
                /// Tag 0 is decoded as a list of match_status, and each entry is built by
                /// read_obj_list through that type's decode.
                /// </summary>
                protected override void decode() {
                    int tagName;
                    while ((tagName = this.deserialize.read_tag()) != -1) {
                        switch (tagName) {
                        case 0:
                            this.info = this.deserialize.read_obj_list<s2c.matchmaking_normal_notify_match_status.request.match_status>();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Writes the info list under tag 0 when it has been assigned.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream){
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0)){
                        this.serialize.write_obj<s2c.matchmaking_normal_notify_match_status.request.match_status>(this.info, 0);
                    }
                    return this.serialize.close();
                }
                /// <summary>
                /// A single player's entry, made of a player id (tag 0) and a confirmed flag (tag
                /// 1).
                /// </summary>
                public class match_status : Sproto.SprotoTypeBase {
                    public match_status() : base(max_field_count) {
                    }
                    public match_status(byte[] buffer) : base(max_field_count, buffer) {
                        this.decode();
                    }
                    /// <summary>
                    /// Two slots, for tags 0 and 1. This static hides the enclosing request's
                    /// max_field_count.
                    /// </summary>
                    private static int max_field_count = 2;
                    private long _player_id;
                    public long player_id {
                        get {
                            return this._player_id;
                        }
                        set {
                            this.has_field.set_field(0, true);
                            this._player_id = value;
                        }
                    } public bool HasPlayer_id { get { return this.has_field.has_field(0); } }

                    /// <summary>
                    /// Because of the presence bit, confirmed is only meaningful when HasConfirmed
                    /// is true. An entry decoded without tag 1 reads as false here but reports
                    /// HasConfirmed as false.
                    /// </summary>
                    private bool _confirmed;
                    public bool confirmed {
                        get {
                            return this._confirmed;
                        }
                        set {
                            this.has_field.set_field(1, true);
                            this._confirmed = value;
                        }
                    } public bool HasConfirmed { get { return this.has_field.has_field(1); } }

                    /// <summary>
                    /// player_id is read as an integer and confirmed as a boolean. An entry missing
                    /// either tag leaves that field at its default with its flag unset.
                    /// </summary>
                    protected override void decode() {
                        int tagName;
                        while ((tagName = this.deserialize.read_tag()) != -1) {
                            switch (tagName) {
                            case 0:
                                this.player_id = this.deserialize.read_integer();
                                break;
                            case 1:
                                this.confirmed = this.deserialize.read_boolean();
                                break;
                            default:
                                this.deserialize.read_unknow_data();
                                break;
                            }
                        }
                    }
                    /// <summary>
                    /// For example, an entry built with only confirmed = true encodes just tag 1;
                    /// player_id, never assigned, is left out.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream){
                        this.serialize.open(stream);
                        if (this.has_field.has_field(0)){
                            this.serialize.write_integer(this.player_id, 0);
                        }               
                        if (this.has_field.has_field(1)){
                            this.serialize.write_boolean(this.confirmed, 1);
                        }
                        return this.serialize.close();
                    }
                }
            }
        }
        /// <summary>
        /// Confirm-match prompt for normal matchmaking, with two integer fields: start_time (tag 0)
        /// and timeout (tag 1).
        /// </summary>
        public class matchmaking_normal_require_confirm_match {
            public class request : Sproto.SprotoTypeBase {
                public request() : base(max_field_count) {
                }
                public request(byte[] buffer) : base(max_field_count, buffer) {
                    this.decode();
                }
                /// <summary>
                /// Two slots, for tags 0 and 1.
                /// </summary>
                private static int max_field_count = 2;
                private long _start_time;
                public long start_time {
                    get {
                        return this._start_time;
                    }
                    set {
                        this.has_field.set_field(0, true);
                        // The timestamp is stored as a raw long. This class does not relate it to
                        // the timeout or to the client clock.
                        this._start_time = value;
                    }
                } public bool HasStart_time { get { return this.has_field.has_field(0); } }

                private long _timeout;
                public long timeout {
                    get {
                        return this._timeout;
                    }
                    set {
                        this.has_field.set_field(1, true);
                        // Marks tag 1. The value is passed through unchanged; its unit is not
                        // fixed by this class.
                        this._timeout = value;
                    }
                } public bool HasTimeout { get { return this.has_field.has_field(1); } }

                /// <summary>
                /// Both known tags are integers. Any other tag is skipped, so a newer sender adding
                /// fields does not break this reader.
                /// </summary>
                protected override void decode() {
                    int tagName;
                    while ((tagName = this.deserialize.read_tag()) != -1) {
                        switch (tagName) {
                        case 0:
                            this.start_time = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.timeout = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Writes start_time and then timeout, each only if its setter has been called.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream){
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0)){
                        this.serialize.write_integer(this.start_time, 0);
                    }               
                    if (this.has_field.has_field(1)){
                        this.serialize.write_integer(this.timeout, 1);
                    }
                    return this.serialize.close();
                }
            }
        }
        /// <summary>
        /// Ranked game reward notice with four integer fields, tags 0 through 3.
        /// </summary>
        public class matchmaking_notify_ranked_game_reward {
            public class request : Sproto.SprotoTypeBase {
                public request() : base(max_field_count) {
                }
                public request(byte[] buffer) : base(max_field_count, buffer) {
                    this.decode();
                }
                /// <summary>
                /// Four slots, matching tags 0 to 3.
                /// </summary>
                private static int max_field_count = 4;
                private long _reward_card_tag;
                // Comment: 新卡标记
                public long reward_card_tag {
                    get {
                        return this._reward_card_tag;
                    }
                    set {
                        this.has_field.set_field(0, true);
                        // Marks tag 0. The value travels as a plain integer with no meaning
                        // applied here.
                        this._reward_card_tag = value;
                    }
                } public bool HasReward_card_tag { get { return this.has_field.has_field(0); } }

                private long _reward_card_package_type;
                //  获得卡牌包类型，1/2/3 =  1级2级3级
                public long reward_card_package_type {
                    get {
                        return this._reward_card_package_type;
                    }
                    set {
                        this.has_field.set_field(1, true);
                        // The stored long is not limited to the documented package levels; any
                        // integer set here is encoded as is.
                        this._reward_card_package_type = value;
                    }
                } public bool HasReward_card_package_type { get { return this.has_field.has_field(1); } }

                private long _reward_card_package_num;
                //  获得卡牌包数量
                public long reward_card_package_num {
                    get {
                        return this._reward_card_package_num;
                    }
                    set {
                        this.has_field.set_field(2, true);
                        // The count is a long with no bounds check, so zero or a negative number
                        // is written as given.
                        this._reward_card_package_num = value;
                    }
                } public bool HasReward_card_package_num { get { return this.has_field.has_field(2); } }

                private long _highest_ranked_mark;
                // Comment: 最高段位排名
                public long highest_ranked_mark {
                    get {
                        return this._highest_ranked_mark;
                    }
                    set {
                        // Marks tag 3, the last of the four reward fields.
                        this.has_field.set_field(3, true);
                        this._highest_ranked_mark = value;
                    }
                } public bool HasHighest_ranked_mark { get { return this.has_field.has_field(3); } }

                /// <summary>
                /// All four tags are read with read_integer. The order of cases matches the setter
                /// tag numbers, which is what keeps the Has* flags correct.
                /// </summary>
                protected override void decode() {
                    int tagName;
                    while ((tagName = this.deserialize.read_tag()) != -1) {
                        switch (tagName) {
                        case 0:
                            this.reward_card_tag = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.reward_card_package_type = this.deserialize.read_integer();
                            break;
                        case 2:
                            this.reward_card_package_num = this.deserialize.read_integer();
                            break;
                        case 3:
                            this.highest_ranked_mark = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Writes the reward fields in tag order 0 to 3. A notice built with only
                /// reward_card_package_num = 2 would encode tag 2 alone.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream){
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0)){
                        this.serialize.write_integer(this.reward_card_tag, 0);
                    }               
                    if (this.has_field.has_field(1)){
                        this.serialize.write_integer(this.reward_card_package_type, 1);
                    }               
                    if (this.has_field.has_field(2)){
                        this.serialize.write_integer(this.reward_card_package_num, 2);
                    }               
                    if (this.has_field.has_field(3)){
                        this.serialize.write_integer(this.highest_ranked_mark, 3);
                    }
                    return this.serialize.close();
                }
            }
        }
        /// <summary>
        /// Match-status notice for ranked matchmaking. It has the same layout as the normal and
        /// tournament notices, but its match_status is a separate nested type.
        /// </summary>
        public class matchmaking_ranked_notify_match_status {
            public class request : Sproto.SprotoTypeBase {
                public request() : base(max_field_count) {
                }
                public request(byte[] buffer) : base(max_field_count, buffer) {
                    this.decode();
                }
                /// <summary>
                /// One slot, for the info list at tag 0.
                /// </summary>
                private static int max_field_count = 1;
                private List<s2c.matchmaking_ranked_notify_match_status.request.match_status> _info;
                public List<s2c.matchmaking_ranked_notify_match_status.request.match_status> info {
                    get {
                        return this._info;
                    }
                    set {
                        this.has_field.set_field(0, true);
                        // Assigning info marks tag 0 even if the list is empty. An empty list is
                        // still written as a present field.
                        this._info = value;
                    }
                } public bool HasInfo { get { return this.has_field.has_field(0); } }

                /// <summary>
                /// The list element type must be this class's own match_status so that
                /// read_obj_list builds the ranked entries.
                /// </summary>
                protected override void decode() {
                    int tagName;
                    while ((tagName = this.deserialize.read_tag()) != -1) {
                        switch (tagName) {
                        case 0:
                            this.info = this.deserialize.read_obj_list<s2c.matchmaking_ranked_notify_match_status.request.match_status>();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Writes tag 0 only when info has been assigned.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream){
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0)){
                        this.serialize.write_obj<s2c.matchmaking_ranked_notify_match_status.request.match_status>(this.info, 0);
                    }
                    return this.serialize.close();
                }
                /// <summary>
                /// A ranked per-player entry with player_id at tag 0 and confirmed at tag 1.
                /// </summary>
                public class match_status : Sproto.SprotoTypeBase {
                    public match_status() : base(max_field_count) {
                    }
                    public match_status(byte[] buffer) : base(max_field_count, buffer) {
                        this.decode();
                    }
                    /// <summary>
                    /// Hides the enclosing request's max_field_count, giving this entry two slots.
                    /// </summary>
                    private static int max_field_count = 2;
                    private long _player_id;
                    public long player_id {
                        get {
                            return this._player_id;
                        }
                        set {
                            this.has_field.set_field(0, true);
                            this._player_id = value;
                        }
                    } public bool HasPlayer_id { get { return this.has_field.has_field(0); } }

                    private bool _confirmed;
                    public bool confirmed {
                        get {
                            return this._confirmed;
                        }
                        set {
                            this.has_field.set_field(1, true);
                            this._confirmed = value;
                        }
                    } public bool HasConfirmed { get { return this.has_field.has_field(1); } }

                    /// <summary>
                    /// Reads player_id as an integer and confirmed as a boolean, and skips anything
                    /// else.
                    /// </summary>
                    protected override void decode() {
                        int tagName;
                        while ((tagName = this.deserialize.read_tag()) != -1) {
                            switch (tagName) {
                            case 0:
                                this.player_id = this.deserialize.read_integer();
                                break;
                            case 1:
                                this.confirmed = this.deserialize.read_boolean();
                                break;
                            default:
                                this.deserialize.read_unknow_data();
                                break;
                            }
                        }
                    }
                    /// <summary>
                    /// Writes player_id before confirmed, and leaves out whichever was never set.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream){
                        this.serialize.open(stream);
                        if (this.has_field.has_field(0)){
                            this.serialize.write_integer(this.player_id, 0);
                        }               
                        if (this.has_field.has_field(1)){
                            this.serialize.write_boolean(this.confirmed, 1);
                        }
                        return this.serialize.close();
                    }
                }
            }
        }
        /// <summary>
        /// Confirm-match prompt for ranked matchmaking, with start_time at tag 0 and timeout at tag
        /// 1.
        /// </summary>
        public class matchmaking_ranked_require_confirm_match {
            public class request : Sproto.SprotoTypeBase {
                public request() : base(max_field_count) {
                }
                public request(byte[] buffer) : base(max_field_count, buffer) {
                    this.decode();
                }
                /// <summary>
                /// Two slots, matching tags 0 and 1.
                /// </summary>
                private static int max_field_count = 2;
                private long _start_time;
                public long start_time {
                    get {
                        return this._start_time;
                    }
                    set {
                        this.has_field.set_field(0, true);
                        this._start_time = value;
                    }
                } public bool HasStart_time { get { return this.has_field.has_field(0); } }

                private long _timeout;
                public long timeout {
                    get {
                        return this._timeout;
                    }
                    set {
                        this.has_field.set_field(1, true);
                        this._timeout = value;
                    }
                } public bool HasTimeout { get { return this.has_field.has_field(1); } }

                /// <summary>
                /// Uses the same two integer tags as the normal confirm prompt. Unknown tags are
                /// passed to read_unknow_data.
                /// </summary>
                protected override void decode() {
                    int tagName;
                    while ((tagName = this.deserialize.read_tag()) != -1) {
                        switch (tagName) {
                        case 0:
                            this.start_time = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.timeout = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Writes start_time and then timeout, each only when it has been assigned.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream){
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0)){
                        this.serialize.write_integer(this.start_time, 0);
                    }               
                    if (this.has_field.has_field(1)){
                        this.serialize.write_integer(this.timeout, 1);
                    }
                    return this.serialize.close();
                }
            }
        }
        /// <summary>
        /// Match-status notice for tournament matchmaking, with its own nested match_status list at
        /// tag 0.
        /// </summary>
        public class matchmaking_tournament_notify_match_status {
            // Comment: 服务端通知 client 玩家匹配状态变更（只通知非 confirming 状态）
            public class request : Sproto.SprotoTypeBase {
                public request() : base(max_field_count) {
                }
                public request(byte[] buffer) : base(max_field_count, buffer) {
                    this.decode();
                }
                /// <summary>
                /// One slot, for the info list.
                /// </summary>
                private static int max_field_count = 1;
                private List<s2c.matchmaking_tournament_notify_match_status.request.match_status> _info;
                public List<s2c.matchmaking_tournament_notify_match_status.request.match_status> info {
                    get {
                        return this._info;
                    }
                    set {
                        this.has_field.set_field(0, true);
                        this._info = value;
                    }
                } public bool HasInfo { get { return this.has_field.has_field(0); } }

                /// <summary>
                /// Tag 0 is decoded as a list of this class's match_status. Every other tag is
                /// skipped.
                /// </summary>
                protected override void decode() {
                    int tagName;
                    while ((tagName = this.deserialize.read_tag()) != -1) {
                        switch (tagName) {
                        case 0:
                            this.info = this.deserialize.read_obj_list<s2c.matchmaking_tournament_notify_match_status.request.match_status>();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Writes the info list under tag 0 when it has been assigned.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream){
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0)){
                        this.serialize.write_obj<s2c.matchmaking_tournament_notify_match_status.request.match_status>(this.info, 0);
                    }
                    return this.serialize.close();
                }
                /// <summary>
                /// A tournament per-player entry with the same two fields as the other matchmaking
                /// modes, player_id (tag 0) and confirmed (tag 1).
                /// </summary>
                public class match_status : Sproto.SprotoTypeBase {
                    public match_status() : base(max_field_count) {
                    }
                    public match_status(byte[] buffer) : base(max_field_count, buffer) {
                        this.decode();
                    }
                    private static int max_field_count = 2;
                    private long _player_id;
                    public long player_id {
                        get {
                            return this._player_id;
                        }
                        set {
                            this.has_field.set_field(0, true);
                            this._player_id = value;
                        }
                    } public bool HasPlayer_id { get { return this.has_field.has_field(0); } }

                    /// <summary>
                    /// As in the other modes, confirmed should be read together with HasConfirmed,
                    /// because a missing tag and false look the same through the getter.
                    /// </summary>
                    private bool _confirmed;
                    public bool confirmed {
                        get {
                            return this._confirmed;
                        }
                        set {
                            this.has_field.set_field(1, true);
                            this._confirmed = value;
                        }
                    } public bool HasConfirmed { get { return this.has_field.has_field(1); } }

                    /// <summary>
                    /// Integer tag 0 and boolean tag 1 are decoded through the setters, so both
                    /// presence flags follow what arrived on the wire.
                    /// </summary>
                    protected override void decode() {
                        int tagName;
                        while ((tagName = this.deserialize.read_tag()) != -1) {
                            switch (tagName) {
                            case 0:
                                this.player_id = this.deserialize.read_integer();
                                break;
                            case 1:
                                this.confirmed = this.deserialize.read_boolean();
                                break;
                            default:
                                this.deserialize.read_unknow_data();
                                break;
                            }
                        }
                    }
                    /// <summary>
                    /// Writes the two fields in tag order, skipping any that are unset.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream){
                        this.serialize.open(stream);
                        if (this.has_field.has_field(0)){
                            this.serialize.write_integer(this.player_id, 0);
                        }               
                        if (this.has_field.has_field(1)){
                            this.serialize.write_boolean(this.confirmed, 1);
                        }
                        return this.serialize.close();
                    }
                }
            }
        }
        /// <summary>
        /// Confirm-match prompt for tournament matchmaking, with start_time at tag 0 and timeout at
        /// tag 1.
        /// </summary>
        public class matchmaking_tournament_require_confirm_match {
            public class request : Sproto.SprotoTypeBase {
                public request() : base(max_field_count) {
                }
                public request(byte[] buffer) : base(max_field_count, buffer) {
                    this.decode();
                }
                /// <summary>
                /// Two slots, for tags 0 and 1.
                /// </summary>
                private static int max_field_count = 2;
                private long _start_time;
                public long start_time {
                    get {
                        return this._start_time;
                    }
                    set {
                        this.has_field.set_field(0, true);
                        this._start_time = value;
                    }
                } public bool HasStart_time { get { return this.has_field.has_field(0); } }

                private long _timeout;
                public long timeout {
                    get {
                        return this._timeout;
                    }
                    set {
                        this.has_field.set_field(1, true);
                        this._timeout = value;
                    }
                } public bool HasTimeout { get { return this.has_field.has_field(1); } }

                /// <summary>
                /// Decodes the two integer fields and skips unknown tags.
                /// </summary>
                protected override void decode() {
                    int tagName;
                    while ((tagName = this.deserialize.read_tag()) != -1) {
                        switch (tagName) {
                        case 0:
                            this.start_time = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.timeout = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Writes start_time and timeout in tag order, each only if assigned.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream){
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0)){
                        this.serialize.write_integer(this.start_time, 0);
                    }               
                    if (this.has_field.has_field(1)){
                        this.serialize.write_integer(this.timeout, 1);
                    }
                    return this.serialize.close();
                }
            }
        }
        // Comment:  玩家通关了浮动冒险一个目标点
        public class mission_notify_earn_exp_and_reward {
            /// <summary>
            /// Carries an experience amount at tag 0 and one nested reward object at tag 1.
            /// </summary>
            public class request : Sproto.SprotoTypeBase {
                public request() : base(max_field_count) {
                }
                public request(byte[] buffer) : base(max_field_count, buffer) {
                    this.decode();
                }
                /// <summary>
                /// Two slots, for tags 0 and 1.
                /// </summary>
                private static int max_field_count = 2;
                private long _earn_exp;
                // Comment:  玩家获得的主线冒险经验（记入当月冒险通行证）
                public long earn_exp {
                    get {
                        return this._earn_exp;
                    }
                    set {
                        this.has_field.set_field(0, true);
                        // Marks tag 0. The amount is stored as a long with no range check.
                        this._earn_exp = value;
                    }
                } public bool HasEarn_exp { get { return this.has_field.has_field(0); } }

                /// <summary>
                /// Unlike most fields in this file, this is a single nested object rather than a
                /// list.
                /// </summary>
                private s2c.mission_notify_earn_exp_and_reward.request.faction_exp_reward_item _reward;
                // Comment:  副奖励数据
                public s2c.mission_notify_earn_exp_and_reward.request.faction_exp_reward_item reward {
                    get {
                        return this._reward;
                    }
                    set {
                        this.has_field.set_field(1, true);
                        this._reward = value;
                    }
                } public bool HasReward { get { return this.has_field.has_field(1); } }

                /// <summary>
                /// Tag 1 is read with read_obj, not read_obj_list, because the reward is a single
                /// faction_exp_reward_item.
                /// </summary>
                protected override void decode() {
                    int tagName;
                    while ((tagName = this.deserialize.read_tag()) != -1) {
                        switch (tagName) {
                        case 0:
                            this.earn_exp = this.deserialize.read_integer();
                            break;
                        case 1:
                            // read_obj builds the item through that type's own decode, and the
                            // result is stored through the setter so HasReward becomes true.
                            this.reward = this.deserialize.read_obj<s2c.mission_notify_earn_exp_and_reward.request.faction_exp_reward_item>();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
                /// <summary>
                /// Writes earn_exp and then the reward object, each only when its setter has been
                /// called.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream){
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0)){
                        this.serialize.write_integer(this.earn_exp, 0);
                    }               
                    if (this.has_field.has_field(1)){
                        // The non-generic write_obj call here writes one object, matching the
                        // single-object read in decode.
                        this.serialize.write_obj(this.reward, 1);
                    }
                    return this.serialize.close();
                }
                /// <summary>
                /// Reward details made of a dust amount (tag 0) and a list of card entries (tag 1).
                /// </summary>
                public class faction_exp_reward_item : Sproto.SprotoTypeBase {
                    public faction_exp_reward_item() : base(max_field_count) {
                    }
                    public faction_exp_reward_item(byte[] buffer) : base(max_field_count, buffer) {
                        this.decode();
                    }
                    /// <summary>
                    /// Two slots, for tags 0 and 1. This static hides the enclosing request's
                    /// max_field_count.
                    /// </summary>
                    private static int max_field_count = 2;
                    private long _dust;
                    // Comment:  结算奖励尘土值（尘土兑换）
                    public long dust {
                        get {
                            return this._dust;
                        }
                        set {
                            this.has_field.set_field(0, true);
                            this._dust = value;
                        }
                    } public bool HasDust { get { return this.has_field.has_field(0); } }

                    /// <summary>
                    /// A list of s2c.card_num_list_info, the same element type used by leader_card
                    /// in the start-up message.
                    /// </summary>
                    private List<s2c.card_num_list_info> _card_list;
                    // Comment:  结算奖励碎卡值（碎卡兑换）
                    public List<s2c.card_num_list_info> card_list {
                        get {
                            return this._card_list;
                        }
                        set {
                            this.has_field.set_field(1, true);
                            this._card_list = value;
                        }
                    } public bool HasCard_list { get { return this.has_field.has_field(1); } }

                    /// <summary>
                    /// dust is read as an integer and card_list as an object list. Any other tag is
                    /// skipped.
                    /// </summary>
                    protected override void decode() {
                        int tagName;
                        while ((tagName = this.deserialize.read_tag()) != -1) {
                            switch (tagName) {
                            case 0:
                                this.dust = this.deserialize.read_integer();
                                break;
                            case 1:
                                this.card_list = this.deserialize.read_obj_list<s2c.card_num_list_info>();
                                break;
                            default:
                                this.deserialize.read_unknow_data();
                                break;
                            }
                        }
                    }
                    /// <summary>
                    /// Writes dust and then card_list in tag order. For example, a reward with only
                    /// dust = 50 set encodes tag 0 alone.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream){
                        this.serialize.open(stream);
                        if (this.has_field.has_field(0)){
                            this.serialize.write_integer(this.dust, 0);
                        }               
                        if (this.has_field.has_field(1)){
                            this.serialize.write_obj<s2c.card_num_list_info>(this.card_list, 1);
                        }
                        return this.serialize.close();
                    }
                }
            }
        }
        public partial class msgserver_sync_message {
            // Comment: 下发聊天消息（私聊，聊天室，国家，阵营）
            public partial class request : Sproto.SprotoTypeBase {
                /// <summary>
                /// An empty chat message with no presence bits set.
                /// </summary>
                public request() : base(max_field_count) {
                }
                /// <summary>
                /// Fills the message from a received buffer by running decode once the base type
                /// has been given the buffer.
                /// </summary>
                public request(byte[] buffer) : base(max_field_count, buffer) {
                    this.decode();
                }
                /// <summary>
                /// Tag 0 holds one id whose meaning depends on the chat type, as the note below
                /// says. This class does not check it against channel.
                /// </summary>
                private long _recv_id;
                // Comment: 私聊时，接受者 uid。聊天室 id/帮派 id
                public long recv_id {
                    get {
                        return this._recv_id;
                    }
                    set {
                        this.has_field.set_field(0, true);
                        this._recv_id = value;
                    }
                } public bool HasRecv_id { get { return this.has_field.has_field(0); } }

                private string _content;
                // Comment: 聊天内容
                public string content {
                    get {
                        return this._content;
                    }
                    set {
                        this.has_field.set_field(1, true);
                        this._content = value;
                    }
                } public bool HasContent { get { return this.has_field.has_field(1); } }

                private long _channel;
                // Comment: 聊天类型
                public long channel {
                    get {
                        return this._channel;
                    }
                    set {
                        // The chat type is a plain long under tag 2. This class does not restrict
                        // which values are accepted.
                        this.has_field.set_field(2, true);
                        this._channel = value;
                    }
                } public bool HasChannel { get { return this.has_field.has_field(2); } }

                private long _send_id;
                // Comment: 发送者 uid
                public long send_id {
                    get {
                        return this._send_id;
                    }
                    set {
                        this.has_field.set_field(3, true);
                        // Marks tag 3, the sender id. It is kept separate from recv_id at tag 0.
                        this._send_id = value;
                    }
                } public bool HasSend_id { get { return this.has_field.has_field(3); } }

                private string _send_name;
                // Comment: 发送者 name
                public string send_name {
                    get {
                        return this._send_name;
                    }
                    set {
                        // Tag 4 holds the sender's display name as a string. An assigned null
                        // still sets the presence bit.
                        this.has_field.set_field(4, true);
                        this._send_name = value;
                    }
                } public bool HasSend_name { get { return this.has_field.has_field(4); } }

                private long _send_time;
                // Comment: 发送时刻的 unix 时间戳
                public long send_time {
                    get {
                        return this._send_time;
                    }
                    set {
                        // Marks tag 5. The timestamp is kept as the raw integer that was received.
                        this.has_field.set_field(5, true);
                        this._send_time = value;
                    }
                } public bool HasSend_time { get { return this.has_field.has_field(5); } }

                /// <summary>
                /// Reads the six chat fields by tag: 0, 2, 3 and 5 as integers, and 1 and 4 as
                /// strings. Unknown tags are skipped, and each value goes through its setter so the
                /// Has* flags reflect what the server sent.
                /// </summary>
                protected override void decode() {
                    int tagName;
                    while ((tagName = this.deserialize.read_tag()) != -1) {
                        switch (tagName) {
                        case 0:
                            this.recv_id = this.deserialize.read_integer();
                            break;
                        case 1:
                            // The chat text is read with read_string. Tag 4, the sender name, uses
                            // the same reader.
                            this.content = this.deserialize.read_string();
                            break;
                        case 2:
                            this.channel = this.deserialize.read_integer();
                            break;
                        case 3:
                            this.send_id = this.deserialize.read_integer();
                            break;
                        case 4:
                            this.send_name = this.deserialize.read_string();
                            break;
                        case 5:
                            this.send_time = this.deserialize.read_integer();
                            break;
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                        }
                    }
                }
            }
        }
    }
}
