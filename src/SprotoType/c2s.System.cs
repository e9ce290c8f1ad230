/*
 * Defines request and response message types that move their fields through the Sproto serializer
 * inherited from Sproto.SprotoTypeBase, grouped by operation inside the partial class c2s.
 * Property setters store a value and raise that field's bit in the inherited has_field set,
 * indexed by the private _Fields enum. encode writes only flagged fields, tagged with their enum
 * value. decode, called by the byte[] constructors, reads tags until read_tag returns -1 and
 * assigns through the same setters, so a decoded message reports the Has flags its sender set.
 * Nested item types and referenced c2s types travel as objects or object lists.
 */
using System;
namespace SprotoType
{
    public partial class c2s
    {
        public partial class system_compose_card
        {
            #region Type
            public partial class response : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// Number of field slots handed to the base class for this response. Each _Fields
                /// value is used as an index into has_field, so the count has to stay at least one
                /// more than the highest enum value: one field, tag 0, gives a count of 1.
                /// </summary>
                private static int max_field_count = 1;
                /// <summary>
                /// Tells whether result was set, either by a caller or by decode, rather than
                /// merely holding its default. A false result and an absent result look the same
                /// through the value alone, and only this flag tells them apart.
                /// </summary>
                public bool HasResult {
                    get { return has_field.has_field((int)_Fields.result); }
                }
                /// <summary>
                /// Each enum value does two jobs: it indexes the presence bit in has_field, and it
                /// is the tag written on the wire and matched in decode. Renumbering a value
                /// changes the encoded form, so the other end must use the same numbers.
                /// </summary>
                private enum _Fields
            {
                    result=0,
}
                /// <summary>
                /// Fills this message from the buffer the base class was built with. The loop keeps
                /// no state of its own, so the order of tags in the data has no effect on which
                /// fields end up set.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    // read_tag is read again on every pass and the loop ends once it yields -1.
                    // Empty input therefore leaves every field unset and every Has flag false,
                    // without an error from this method.
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        // The value goes through the result property rather than a backing field,
                        // so the presence bit is raised as well and a later encode writes it back
                        // out.
                        case (int)_Fields.result:
                            this.result = deserialize.read_boolean();
                            break;
                        // Tags that match no _Fields value are passed to read_unknow_data instead
                        // of being stored, so data carrying extra tags still decodes the fields
                        // this type knows about.
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Writes the flagged fields into stream, between serialize.open and
                /// serialize.close, and returns whatever close returns. A field that is never
                /// assigned is left out completely rather than written as its default.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    // The presence check, not the value, decides what is written: a result
                    // explicitly set to false is encoded, while one never assigned is skipped,
                    // even though both read back as false from the property.
                    if (this.has_field.has_field(((int)_Fields.result))) {
                        this.serialize.write_boolean(this.result, (int)_Fields.result);
                    }
                    // close must come after the last write, because its return value is what
                    // encode hands back to the caller.
                    return this.serialize.close();
                }

            }
            #endregion
        }
        /// <summary>
        /// Groups the request and response types for the decompose_card operation; the outer class
        /// holds no data of its own and only serves as a name scope.
        /// </summary>
        public class system_decompose_card
        {
            #region Type
            /// <summary>
            /// Request that carries a list of decompose_item entries, each pairing a card_tag with
            /// a num.
            /// </summary>
            public class request : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// One slot for the single decompose_info field at tag 0.
                /// </summary>
                private static int max_field_count = 1;
                /// <summary>
                /// Builds an empty request with no fields flagged, ready to be filled through its
                /// properties before encode.
                /// </summary>
                public request() : base(max_field_count) { }
                /// <summary>
                /// Builds the request straight from encoded bytes: the base constructor takes the
                /// buffer and decode runs at once, so the new object already holds whatever fields
                /// the data carried.
                /// </summary>
                public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                /// <summary>
                /// Backing list for decompose_info. The request holds whatever list reference is
                /// assigned and does not copy it, so later changes to that list show up in the next
                /// encode.
                /// </summary>
                private System.Collections.Generic.List<c2s.system_decompose_card.request.decompose_item> _decompose_info;
                public System.Collections.Generic.List<c2s.system_decompose_card.request.decompose_item> decompose_info
                {
                    get { return _decompose_info; }
                    // The flag is raised for any assignment, including an empty list, so an empty
                    // list is still written as a present field rather than left out.
                    set { has_field.set_field((int)_Fields.decompose_info, true); _decompose_info = value; }
                }
                /// <summary>
                /// True after any assignment to decompose_info or after decode met tag 0; an empty
                /// list decoded from data still reports true.
                /// </summary>
                public bool HasDecompose_info {
                    get { return has_field.has_field((int)_Fields.decompose_info); }
                }
                private enum _Fields
            {
                    decompose_info=0,
}
                /// <summary>
                /// Element type of decompose_info. Its tags are numbered independently of the
                /// enclosing request, so card_tag and num use 0 and 1 here even though the
                /// request's own field is also tag 0.
                /// </summary>
                public class decompose_item : Sproto.SprotoTypeBase
                {
                    /// <summary>
                    /// Two slots, matching the two _Fields values card_tag = 0 and num = 1.
                    /// </summary>
                    private static int max_field_count = 2;
                    public decompose_item() : base(max_field_count) { }
/// <summary>
/// Decodes one item from its own buffer; the list reader in the enclosing request builds its
/// entries from the encoded data.
/// </summary>
public decompose_item(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                    private long _card_tag;
                    public long card_tag
                    {
                        get { return _card_tag; }
                        set { has_field.set_field((int)_Fields.card_tag, true); _card_tag = value; }
                    }
                    public bool HasCard_tag {
                        get { return has_field.has_field((int)_Fields.card_tag); }
                    }
                    /// <summary>
                    /// Count paired with card_tag; stored as a 64-bit value and written with
                    /// write_integer.
                    /// </summary>
                    private long _num;
                    public long num
                    {
                        get { return _num; }
                        set { has_field.set_field((int)_Fields.num, true); _num = value; }
                    }
                    public bool HasNum {
                        get { return has_field.has_field((int)_Fields.num); }
                    }
                    /// <summary>
                    /// Tags for the item's own fields, also used as has_field indexes.
                    /// </summary>
                    private enum _Fields
                {
                        card_tag=0,
    num=1,
}
                    /// <summary>
                    /// Reads the two integer fields in whatever order their tags appear; an item
                    /// that carries only card_tag leaves HasNum false and num at 0.
                    /// </summary>
                    protected override void decode()
                    {
                        int tag = -1;
                        while (-1 != (tag = deserialize.read_tag()))
                        {
                            switch (tag)
                            {
                            case (int)_Fields.card_tag:
                                // read_integer feeds the long property directly, so the decoded
                                // value keeps the full 64-bit range of the field.
                                this.card_tag = deserialize.read_integer();
                                break;
                            case (int)_Fields.num:
                                this.num = deserialize.read_integer();
                                break;
                            default:
                                deserialize.read_unknow_data();
                                break;
                            }
                        }
                    }

                    /// <summary>
                    /// Writes card_tag and then num, each only when flagged. An item built with
                    /// only card_tag = 5 encodes just tag 0 with value 5, and decoding it back
                    /// gives HasCard_tag true, HasNum false.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream)
                    {
                        this.serialize.open(stream);
                        if (this.has_field.has_field(((int)_Fields.card_tag))) {
                            this.serialize.write_integer(this.card_tag, (int)_Fields.card_tag);
                        }
                        if (this.has_field.has_field(((int)_Fields.num))) {
                            this.serialize.write_integer(this.num, (int)_Fields.num);
                        }
                        return this.serialize.close();
                    }

                }
                /// <summary>
                /// Decodes the request; the one known tag yields a whole list of items built by
                /// read_obj_list.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.decompose_info:
                            // read_obj_list builds a fresh List of decompose_item and the setter
                            // both stores it and marks decompose_info present.
                            this.decompose_info = deserialize.read_obj_list<c2s.system_decompose_card.request.decompose_item>();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Encodes the list field when flagged; each item is then encoded by its own encode
                /// method through write_obj.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.decompose_info))) {
                        // The list overload of write_obj is used here, so the entries go out as
                        // one field at tag 0 rather than as separate fields.
                        this.serialize.write_obj(this.decompose_info, (int)_Fields.decompose_info);
                    }
                    return this.serialize.close();
                }

            }
            #endregion

            #region Type
            /// <summary>
            /// Response for decompose_card with three independent fields: a success flag and two
            /// 64-bit amounts.
            /// </summary>
            public class response : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// Three slots for result = 0, stone = 1 and dust = 2.
                /// </summary>
                private static int max_field_count = 3;
                public response() : base(max_field_count) { }
                public response(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                private bool _result;
                public bool result
                {
                    get { return _result; }
                    set { has_field.set_field((int)_Fields.result, true); _result = value; }
                }
                public bool HasResult {
                    get { return has_field.has_field((int)_Fields.result); }
                }
                /// <summary>
                /// Amount field at tag 1; it reads 0 when absent, so HasStone is the way to tell a
                /// reported zero from a missing value.
                /// </summary>
                private long _stone;
                public long stone
                {
                    get { return _stone; }
                    set { has_field.set_field((int)_Fields.stone, true); _stone = value; }
                }
                public bool HasStone {
                    get { return has_field.has_field((int)_Fields.stone); }
                }
                /// <summary>
                /// Amount field at tag 2, handled in the same way as stone.
                /// </summary>
                private long _dust;
                public long dust
                {
                    get { return _dust; }
                    set { has_field.set_field((int)_Fields.dust, true); _dust = value; }
                }
                public bool HasDust {
                    get { return has_field.has_field((int)_Fields.dust); }
                }
                /// <summary>
                /// Tag numbers in ascending order; encode writes the fields in this same order.
                /// </summary>
                private enum _Fields
            {
                    result=0,
    stone=1,
    dust=2,
}
                /// <summary>
                /// Fills result, stone and dust from the buffer; a response that carries only
                /// result = true leaves HasStone and HasDust false.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.result:
                            this.result = deserialize.read_boolean();
                            break;
                        case (int)_Fields.stone:
                            // Stored through the property, so HasStone turns true even when the
                            // decoded amount is 0.
                            this.stone = deserialize.read_integer();
                            break;
                        case (int)_Fields.dust:
                            this.dust = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Writes up to three fields. With result = true and dust = 20 set but stone never
                /// assigned, only tags 0 and 2 are written, and the receiver sees HasStone false.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.result))) {
                        this.serialize.write_boolean(this.result, (int)_Fields.result);
                    }
                    if (this.has_field.has_field(((int)_Fields.stone))) {
                        this.serialize.write_integer(this.stone, (int)_Fields.stone);
                    }
                    if (this.has_field.has_field(((int)_Fields.dust))) {
                        this.serialize.write_integer(this.dust, (int)_Fields.dust);
                    }
                    return this.serialize.close();
                }

            }
            #endregion
        }
        /// <summary>
        /// Name scope for the earn_sign_reward operation; only a response type is declared here.
        /// </summary>
        public class system_earn_sign_reward
        {
            #region Type
            /// <summary>
            /// Response carrying a success flag, a 64-bit count at tag 1 and a nested
            /// c2s.reward_info object at tag 2.
            /// </summary>
            public class response : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// Three slots for the three _Fields values.
                /// </summary>
                private static int max_field_count = 3;
                public response() : base(max_field_count) { }
                public response(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                private bool _result;
                public bool result
                {
                    get { return _result; }
                    set { has_field.set_field((int)_Fields.result, true); _result = value; }
                }
                public bool HasResult {
                    get { return has_field.has_field((int)_Fields.result); }
                }
                /// <summary>
                /// 64-bit value at tag 1, written and read as an integer.
                /// </summary>
                private long _mult_num;
                public long mult_num
                {
                    get { return _mult_num; }
                    set { has_field.set_field((int)_Fields.mult_num, true); _mult_num = value; }
                }
                public bool HasMult_num {
                    get { return has_field.has_field((int)_Fields.mult_num); }
                }
                /// <summary>
                /// Holds a reference to a c2s.reward_info object; the response keeps the reference
                /// it is given instead of copying it.
                /// </summary>
                private c2s.reward_info _finial_reward;
                public c2s.reward_info finial_reward
                {
                    get { return _finial_reward; }
                    // Assigning any reward_info object raises the presence bit for tag 2, so
                    // encode will hand that object to write_obj.
                    set { has_field.set_field((int)_Fields.finial_reward, true); _finial_reward = value; }
                }
                public bool HasFinial_reward {
                    get { return has_field.has_field((int)_Fields.finial_reward); }
                }
                private enum _Fields
            {
                    result=0,
    mult_num=1,
    finial_reward=2,
}
                /// <summary>
                /// Decodes the three fields; the nested reward is built by read_obj as a separate
                /// object.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.result:
                            this.result = deserialize.read_boolean();
                            break;
                        case (int)_Fields.mult_num:
                            this.mult_num = deserialize.read_integer();
                            break;
                        case (int)_Fields.finial_reward:
                            // read_obj creates a c2s.reward_info from the nested data, and the
                            // setter marks finial_reward present.
                            this.finial_reward = deserialize.read_obj<c2s.reward_info>();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Encodes result and mult_num as scalars and finial_reward as a nested object,
                /// each only when flagged.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.result))) {
                        this.serialize.write_boolean(this.result, (int)_Fields.result);
                    }
                    if (this.has_field.has_field(((int)_Fields.mult_num))) {
                        this.serialize.write_integer(this.mult_num, (int)_Fields.mult_num);
                    }
                    if (this.has_field.has_field(((int)_Fields.finial_reward))) {
                        // The nested object is encoded through write_obj, which relies on
                        // reward_info's own encode for its fields.
                        this.serialize.write_obj(this.finial_reward, (int)_Fields.finial_reward);
                    }
                    return this.serialize.close();
                }

            }
            #endregion
        }
        /// <summary>
        /// Name scope for the login operation, with a request of six strings and a response of a
        /// numeric result and a flag.
        /// </summary>
        public class system_login
        {
            #region Type
            /// <summary>
            /// Login request whose fields are all strings written with write_string.
            /// </summary>
            public class request : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// Six slots for tags 0 to 5.
                /// </summary>
                private static int max_field_count = 6;
                public request() : base(max_field_count) { }
                public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                private string _version;
                public string version
                {
                    get { return _version; }
                    // Assigning any string, including an empty one, marks version present, so even
                    // an empty version is encoded.
                    set { has_field.set_field((int)_Fields.version, true); _version = value; }
                }
                public bool HasVersion {
                    get { return has_field.has_field((int)_Fields.version); }
                }
                private string _account_id;
                public string account_id
                {
                    get { return _account_id; }
                    set { has_field.set_field((int)_Fields.account_id, true); _account_id = value; }
                }
                public bool HasAccount_id {
                    get { return has_field.has_field((int)_Fields.account_id); }
                }
                private string _uid;
                public string uid
                {
                    get { return _uid; }
                    set { has_field.set_field((int)_Fields.uid, true); _uid = value; }
                }
                public bool HasUid {
                    get { return has_field.has_field((int)_Fields.uid); }
                }
                /// <summary>
                /// String field at tag 3; it is also present in the token login request, but at tag
                /// 2 there.
                /// </summary>
                private string _device_identify;
                public string device_identify
                {
                    get { return _device_identify; }
                    set { has_field.set_field((int)_Fields.device_identify, true); _device_identify = value; }
                }
                public bool HasDevice_identify {
                    get { return has_field.has_field((int)_Fields.device_identify); }
                }
                private string _platform;
                public string platform
                {
                    get { return _platform; }
                    set { has_field.set_field((int)_Fields.platform, true); _platform = value; }
                }
                public bool HasPlatform {
                    get { return has_field.has_field((int)_Fields.platform); }
                }
                private string _channel;
                public string channel
                {
                    get { return _channel; }
                    set { has_field.set_field((int)_Fields.channel, true); _channel = value; }
                }
                public bool HasChannel {
                    get { return has_field.has_field((int)_Fields.channel); }
                }
                /// <summary>
                /// Tags 0 to 5 in declaration order; the token login request reuses some of these
                /// names with different numbers, so tags must always be read from the type at hand.
                /// </summary>
                private enum _Fields
            {
                    version=0,
    account_id=1,
    uid=2,
    device_identify=3,
    platform=4,
    channel=5,
}
                /// <summary>
                /// Reads each known string tag into its property; fields missing from the data stay
                /// null and report false from their Has property.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.version:
                            this.version = deserialize.read_string();
                            break;
                        case (int)_Fields.account_id:
                            this.account_id = deserialize.read_string();
                            break;
                        case (int)_Fields.uid:
                            this.uid = deserialize.read_string();
                            break;
                        case (int)_Fields.device_identify:
                            this.device_identify = deserialize.read_string();
                            break;
                        case (int)_Fields.platform:
                            this.platform = deserialize.read_string();
                            break;
                        case (int)_Fields.channel:
                            this.channel = deserialize.read_string();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Writes the six strings in tag order, skipping any that were never set; a request
                /// with only version and uid set produces tags 0 and 2 alone.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.version))) {
                        this.serialize.write_string(this.version, (int)_Fields.version);
                    }
                    if (this.has_field.has_field(((int)_Fields.account_id))) {
                        this.serialize.write_string(this.account_id, (int)_Fields.account_id);
                    }
                    if (this.has_field.has_field(((int)_Fields.uid))) {
                        this.serialize.write_string(this.uid, (int)_Fields.uid);
                    }
                    if (this.has_field.has_field(((int)_Fields.device_identify))) {
                        this.serialize.write_string(this.device_identify, (int)_Fields.device_identify);
                    }
                    if (this.has_field.has_field(((int)_Fields.platform))) {
                        this.serialize.write_string(this.platform, (int)_Fields.platform);
                    }
                    if (this.has_field.has_field(((int)_Fields.channel))) {
                        this.serialize.write_string(this.channel, (int)_Fields.channel);
                    }
                    return this.serialize.close();
                }

            }
            #endregion

            #region Type
            /// <summary>
            /// Login response whose result is a 64-bit integer rather than a bool, written with
            /// write_integer.
            /// </summary>
            public class response : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 2;
                public response() : base(max_field_count) { }
                public response(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                /// <summary>
                /// Numeric result at tag 0; it reads 0 when the field was absent, so HasResult is
                /// the way to tell the two apart.
                /// </summary>
                private long _result;
                public long result
                {
                    get { return _result; }
                    set { has_field.set_field((int)_Fields.result, true); _result = value; }
                }
                public bool HasResult {
                    get { return has_field.has_field((int)_Fields.result); }
                }
                /// <summary>
                /// Flag at tag 1, read and written as a boolean.
                /// </summary>
                private bool _in_battle;
                public bool in_battle
                {
                    get { return _in_battle; }
                    set { has_field.set_field((int)_Fields.in_battle, true); _in_battle = value; }
                }
                public bool HasIn_battle {
                    get { return has_field.has_field((int)_Fields.in_battle); }
                }
                private enum _Fields
            {
                    result=0,
    in_battle=1,
}
                /// <summary>
                /// Reads result as an integer and in_battle as a boolean; either may be absent and
                /// then keeps its default.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.result:
                            this.result = deserialize.read_integer();
                            break;
                        case (int)_Fields.in_battle:
                            this.in_battle = deserialize.read_boolean();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Writes result as an integer and in_battle as a boolean, in tag order, each only
                /// when flagged.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.result))) {
                        this.serialize.write_integer(this.result, (int)_Fields.result);
                    }
                    if (this.has_field.has_field(((int)_Fields.in_battle))) {
                        this.serialize.write_boolean(this.in_battle, (int)_Fields.in_battle);
                    }
                    return this.serialize.close();
                }

            }
            #endregion
        }
        /// <summary>
        /// Name scope for the read_player_mail operation: a request naming one mail by id and a
        /// response with a flag and a list of items.
        /// </summary>
        public class system_read_player_mail
        {
            #region Type
            public class request : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 1;
                public request() : base(max_field_count) { }
                public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                /// <summary>
                /// Mail identifier at tag 0, a 64-bit integer.
                /// </summary>
                private long _mail_id;
                public long mail_id
                {
                    get { return _mail_id; }
                    set { has_field.set_field((int)_Fields.mail_id, true); _mail_id = value; }
                }
                public bool HasMail_id {
                    get { return has_field.has_field((int)_Fields.mail_id); }
                }
                private enum _Fields
            {
                    mail_id=0,
}
                /// <summary>
                /// Reads the single mail_id tag; any other tags are passed to read_unknow_data.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.mail_id:
                            this.mail_id = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.mail_id))) {
                        this.serialize.write_integer(this.mail_id, (int)_Fields.mail_id);
                    }
                    return this.serialize.close();
                }

            }
            #endregion

            #region Type
            /// <summary>
            /// Response carrying result at tag 0 and a list of mail_item_info entries at tag 1.
            /// </summary>
            public class response : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 2;
                public response() : base(max_field_count) { }
                public response(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                private bool _result;
                public bool result
                {
                    get { return _result; }
                    set { has_field.set_field((int)_Fields.result, true); _result = value; }
                }
                public bool HasResult {
                    get { return has_field.has_field((int)_Fields.result); }
                }
                /// <summary>
                /// Backing list for reward_list, held by reference and not copied.
                /// </summary>
                private System.Collections.Generic.List<c2s.system_read_player_mail.response.mail_item_info> _reward_list;
                public System.Collections.Generic.List<c2s.system_read_player_mail.response.mail_item_info> reward_list
                {
                    get { return _reward_list; }
                    // Setting the list marks tag 1 present regardless of how many entries it
                    // holds.
                    set { has_field.set_field((int)_Fields.reward_list, true); _reward_list = value; }
                }
                public bool HasReward_list {
                    get { return has_field.has_field((int)_Fields.reward_list); }
                }
                private enum _Fields
            {
                    result=0,
    reward_list=1,
}
                /// <summary>
                /// Entry type for reward_list, with its own tags item_tag = 0 and num = 1,
                /// independent of the response's tags.
                /// </summary>
                public class mail_item_info : Sproto.SprotoTypeBase
                {
                    /// <summary>
                    /// Two slots for item_tag and num.
                    /// </summary>
                    private static int max_field_count = 2;
                    public mail_item_info() : base(max_field_count) { }
public mail_item_info(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                    private long _item_tag;
                    public long item_tag
                    {
                        get { return _item_tag; }
                        set { has_field.set_field((int)_Fields.item_tag, true); _item_tag = value; }
                    }
                    public bool HasItem_tag {
                        get { return has_field.has_field((int)_Fields.item_tag); }
                    }
                    private long _num;
                    public long num
                    {
                        get { return _num; }
                        set { has_field.set_field((int)_Fields.num, true); _num = value; }
                    }
                    public bool HasNum {
                        get { return has_field.has_field((int)_Fields.num); }
                    }
                    private enum _Fields
                {
                        item_tag=0,
    num=1,
}
                    /// <summary>
                    /// Reads the two integer fields of one entry; an entry carrying only num leaves
                    /// HasItem_tag false and item_tag at 0.
                    /// </summary>
                    protected override void decode()
                    {
                        int tag = -1;
                        while (-1 != (tag = deserialize.read_tag()))
                        {
                            switch (tag)
                            {
                            case (int)_Fields.item_tag:
                                this.item_tag = deserialize.read_integer();
                                break;
                            case (int)_Fields.num:
                                this.num = deserialize.read_integer();
                                break;
                            default:
                                deserialize.read_unknow_data();
                                break;
                            }
                        }
                    }

                    /// <summary>
                    /// Encodes one entry, writing item_tag and then num when each is flagged.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream)
                    {
                        this.serialize.open(stream);
                        if (this.has_field.has_field(((int)_Fields.item_tag))) {
                            this.serialize.write_integer(this.item_tag, (int)_Fields.item_tag);
                        }
                        if (this.has_field.has_field(((int)_Fields.num))) {
                            this.serialize.write_integer(this.num, (int)_Fields.num);
                        }
                        return this.serialize.close();
                    }

                }
                /// <summary>
                /// Decodes the response; the reward list is built by read_obj_list from nested
                /// entries.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.result:
                            this.result = deserialize.read_boolean();
                            break;
                        case (int)_Fields.reward_list:
                            // read_obj_list returns a new List of mail_item_info, and the setter
                            // stores it and marks reward_list present.
                            this.reward_list = deserialize.read_obj_list<c2s.system_read_player_mail.response.mail_item_info>();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Writes result, then the whole reward list as a single object-list field at tag
                /// 1.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.result))) {
                        this.serialize.write_boolean(this.result, (int)_Fields.result);
                    }
                    if (this.has_field.has_field(((int)_Fields.reward_list))) {
                        this.serialize.write_obj(this.reward_list, (int)_Fields.reward_list);
                    }
                    return this.serialize.close();
                }

            }
            #endregion
        }
        /// <summary>
        /// Name scope for the remove_mail operation, whose request carries a list of mail ids and
        /// whose response carries only a flag.
        /// </summary>
        public class system_remove_mail
        {
            #region Type
            /// <summary>
            /// Request carrying many mail ids as one list of 64-bit integers at tag 0.
            /// </summary>
            public class request : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 1;
                public request() : base(max_field_count) { }
                public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                /// <summary>
                /// Plain List of long, encoded as an integer list instead of an object list.
                /// </summary>
                private System.Collections.Generic.List<long> _mail_id_list;
                public System.Collections.Generic.List<long> mail_id_list
                {
                    get { return _mail_id_list; }
                    // Any assigned list, including an empty one, marks the field present and is
                    // encoded.
                    set { has_field.set_field((int)_Fields.mail_id_list, true); _mail_id_list = value; }
                }
                public bool HasMail_id_list {
                    get { return has_field.has_field((int)_Fields.mail_id_list); }
                }
                private enum _Fields
            {
                    mail_id_list=0,
}
                /// <summary>
                /// Decodes the single id-list tag; any other tags are passed to read_unknow_data.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.mail_id_list:
                            // read_integer_list yields the whole list in one call, and the setter
                            // marks it present.
                            this.mail_id_list = deserialize.read_integer_list();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.mail_id_list))) {
                        // Uses the write_integer overload that takes a list, so all ids go out
                        // under the one tag 0.
                        this.serialize.write_integer(this.mail_id_list, (int)_Fields.mail_id_list);
                    }
                    return this.serialize.close();
                }

            }
            #endregion

            #region Type
            /// <summary>
            /// Response carrying only a boolean result at tag 0.
            /// </summary>
            public class response : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 1;
                public response() : base(max_field_count) { }
                public response(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                private bool _result;
                public bool result
                {
                    get { return _result; }
                    set { has_field.set_field((int)_Fields.result, true); _result = value; }
                }
                public bool HasResult {
                    get { return has_field.has_field((int)_Fields.result); }
                }
                private enum _Fields
            {
                    result=0,
}
                /// <summary>
                /// Reads result when tag 0 is present; otherwise HasResult stays false and result
                /// stays false.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.result:
                            this.result = deserialize.read_boolean();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.result))) {
                        this.serialize.write_boolean(this.result, (int)_Fields.result);
                    }
                    return this.serialize.close();
                }

            }
            #endregion
        }
        /// <summary>
        /// Name scope for the remove_personal_card_set operation: an id in the request and a flag
        /// in the response.
        /// </summary>
        public class system_remove_personal_card_set
        {
            #region Type
            public class request : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 1;
                public request() : base(max_field_count) { }
                public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                /// <summary>
                /// 64-bit id of the card set at tag 0.
                /// </summary>
                private long _card_set_id;
                public long card_set_id
                {
                    get { return _card_set_id; }
                    set { has_field.set_field((int)_Fields.card_set_id, true); _card_set_id = value; }
                }
                public bool HasCard_set_id {
                    get { return has_field.has_field((int)_Fields.card_set_id); }
                }
                private enum _Fields
            {
                    card_set_id=0,
}
                /// <summary>
                /// Reads card_set_id; absence leaves it at 0 with HasCard_set_id false.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.card_set_id:
                            this.card_set_id = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.card_set_id))) {
                        this.serialize.write_integer(this.card_set_id, (int)_Fields.card_set_id);
                    }
                    return this.serialize.close();
                }

            }
            #endregion

            #region Type
            /// <summary>
            /// Response with a single boolean result.
            /// </summary>
            public class response : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 1;
                public response() : base(max_field_count) { }
                public response(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                private bool _result;
                public bool result
                {
                    get { return _result; }
                    set { has_field.set_field((int)_Fields.result, true); _result = value; }
                }
                public bool HasResult {
                    get { return has_field.has_field((int)_Fields.result); }
                }
                private enum _Fields
            {
                    result=0,
}
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.result:
                            this.result = deserialize.read_boolean();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Writes result only when flagged, so an untouched response encodes no fields at
                /// all.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.result))) {
                        this.serialize.write_boolean(this.result, (int)_Fields.result);
                    }
                    return this.serialize.close();
                }

            }
            #endregion
        }
        /// <summary>
        /// Name scope for token_login, whose response has the same shape as the login response.
        /// </summary>
        public class system_token_login
        {
            #region Type
            /// <summary>
            /// Request with five string fields; token takes the slot that login gives to account_id
            /// and uid.
            /// </summary>
            public class request : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// Five slots for tags 0 to 4.
                /// </summary>
                private static int max_field_count = 5;
                public request() : base(max_field_count) { }
                public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                private string _version;
                public string version
                {
                    get { return _version; }
                    set { has_field.set_field((int)_Fields.version, true); _version = value; }
                }
                public bool HasVersion {
                    get { return has_field.has_field((int)_Fields.version); }
                }
                /// <summary>
                /// String at tag 1, read and written with the string calls like the other fields.
                /// </summary>
                private string _token;
                public string token
                {
                    get { return _token; }
                    set { has_field.set_field((int)_Fields.token, true); _token = value; }
                }
                public bool HasToken {
                    get { return has_field.has_field((int)_Fields.token); }
                }
                private string _device_identify;
                public string device_identify
                {
                    get { return _device_identify; }
                    set { has_field.set_field((int)_Fields.device_identify, true); _device_identify = value; }
                }
                public bool HasDevice_identify {
                    get { return has_field.has_field((int)_Fields.device_identify); }
                }
                private string _platform;
                public string platform
                {
                    get { return _platform; }
                    set { has_field.set_field((int)_Fields.platform, true); _platform = value; }
                }
                public bool HasPlatform {
                    get { return has_field.has_field((int)_Fields.platform); }
                }
                private string _channel;
                public string channel
                {
                    get { return _channel; }
                    set { has_field.set_field((int)_Fields.channel, true); _channel = value; }
                }
                public bool HasChannel {
                    get { return has_field.has_field((int)_Fields.channel); }
                }
                /// <summary>
                /// Tags 0 to 4; device_identify is 2 here but 3 in the login request, since tags
                /// are numbered per type.
                /// </summary>
                private enum _Fields
            {
                    version=0,
    token=1,
    device_identify=2,
    platform=3,
    channel=4,
}
                /// <summary>
                /// Reads each known string tag through its setter; missing ones stay null with
                /// their Has flag false.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.version:
                            this.version = deserialize.read_string();
                            break;
                        case (int)_Fields.token:
                            this.token = deserialize.read_string();
                            break;
                        case (int)_Fields.device_identify:
                            this.device_identify = deserialize.read_string();
                            break;
                        case (int)_Fields.platform:
                            this.platform = deserialize.read_string();
                            break;
                        case (int)_Fields.channel:
                            this.channel = deserialize.read_string();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Writes the flagged strings in tag order: version, token, device_identify,
                /// platform, channel.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.version))) {
                        this.serialize.write_string(this.version, (int)_Fields.version);
                    }
                    if (this.has_field.has_field(((int)_Fields.token))) {
                        this.serialize.write_string(this.token, (int)_Fields.token);
                    }
                    if (this.has_field.has_field(((int)_Fields.device_identify))) {
                        this.serialize.write_string(this.device_identify, (int)_Fields.device_identify);
                    }
                    if (this.has_field.has_field(((int)_Fields.platform))) {
                        this.serialize.write_string(this.platform, (int)_Fields.platform);
                    }
                    if (this.has_field.has_field(((int)_Fields.channel))) {
                        this.serialize.write_string(this.channel, (int)_Fields.channel);
                    }
                    return this.serialize.close();
                }

            }
            #endregion

            #region Type
            /// <summary>
            /// Response with a 64-bit result at tag 0 and a boolean in_battle at tag 1, matching
            /// the login response field for field.
            /// </summary>
            public class response : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 2;
                public response() : base(max_field_count) { }
                public response(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                private long _result;
                public long result
                {
                    get { return _result; }
                    set { has_field.set_field((int)_Fields.result, true); _result = value; }
                }
                public bool HasResult {
                    get { return has_field.has_field((int)_Fields.result); }
                }
                private bool _in_battle;
                public bool in_battle
                {
                    get { return _in_battle; }
                    set { has_field.set_field((int)_Fields.in_battle, true); _in_battle = value; }
                }
                public bool HasIn_battle {
                    get { return has_field.has_field((int)_Fields.in_battle); }
                }
                private enum _Fields
            {
                    result=0,
    in_battle=1,
}
                /// <summary>
                /// Reads result as an integer and in_battle as a boolean; tags outside the enum are
                /// passed to read_unknow_data.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.result:
                            this.result = deserialize.read_integer();
                            break;
                        case (int)_Fields.in_battle:
                            this.in_battle = deserialize.read_boolean();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Writes result and in_battle in tag order when each is flagged.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.result))) {
                        this.serialize.write_integer(this.result, (int)_Fields.result);
                    }
                    if (this.has_field.has_field(((int)_Fields.in_battle))) {
                        this.serialize.write_boolean(this.in_battle, (int)_Fields.in_battle);
                    }
                    return this.serialize.close();
                }

            }
            #endregion
        }
        /// <summary>
        /// Name scope for the tranform_dust_to_stone operation: a single count in the request and a
        /// flag in the response.
        /// </summary>
        public class system_tranform_dust_to_stone
        {
            #region Type
            public class request : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 1;
                public request() : base(max_field_count) { }
                public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                /// <summary>
                /// 64-bit count at tag 0; HasNum separates an explicit 0 from an absent value.
                /// </summary>
                private long _num;
                public long num
                {
                    get { return _num; }
                    set { has_field.set_field((int)_Fields.num, true); _num = value; }
                }
                public bool HasNum {
                    get { return has_field.has_field((int)_Fields.num); }
                }
                private enum _Fields
            {
                    num=0,
}
                /// <summary>
                /// Reads num when tag 0 is present and hands any other tag to read_unknow_data.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.num:
                            this.num = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.num))) {
                        this.serialize.write_integer(this.num, (int)_Fields.num);
                    }
                    return this.serialize.close();
                }

            }
            #endregion

            #region Type
            /// <summary>
            /// Response with a boolean result only.
            /// </summary>
            public class response : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 1;
                public response() : base(max_field_count) { }
                public response(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                private bool _result;
                public bool result
                {
                    get { return _result; }
                    set { has_field.set_field((int)_Fields.result, true); _result = value; }
                }
                public bool HasResult {
                    get { return has_field.has_field((int)_Fields.result); }
                }
                private enum _Fields
            {
                    result=0,
}
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.result:
                            this.result = deserialize.read_boolean();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Writes result only when it has been set.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.result))) {
                        this.serialize.write_boolean(this.result, (int)_Fields.result);
                    }
                    return this.serialize.close();
                }

            }
            #endregion
        }
        /// <summary>
        /// Name scope for update_personal_card_set: a request with a nested card set plus an id,
        /// and a response with a flag and an error code.
        /// </summary>
        public class system_update_personal_card_set
        {
            #region Type
            /// <summary>
            /// Request pairing a nested c2s.system_card_set at tag 0 with a 64-bit card_set_id at
            /// tag 1.
            /// </summary>
            public class request : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 2;
                public request() : base(max_field_count) { }
                public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                /// <summary>
                /// Holds a reference to the nested card set, which is encoded by its own type
                /// through write_obj.
                /// </summary>
                private c2s.system_card_set _card_set_info;
                public c2s.system_card_set card_set_info
                {
                    get { return _card_set_info; }
                    set { has_field.set_field((int)_Fields.card_set_info, true); _card_set_info = value; }
                }
                public bool HasCard_set_info {
                    get { return has_field.has_field((int)_Fields.card_set_info); }
                }
                private long _card_set_id;
                public long card_set_id
                {
                    get { return _card_set_id; }
                    set { has_field.set_field((int)_Fields.card_set_id, true); _card_set_id = value; }
                }
                public bool HasCard_set_id {
                    get { return has_field.has_field((int)_Fields.card_set_id); }
                }
                /// <summary>
                /// card_set_info is tag 0 and card_set_id is tag 1, which also fixes the order
                /// encode writes them in.
                /// </summary>
                private enum _Fields
            {
                    card_set_info=0,
    card_set_id=1,
}
                /// <summary>
                /// Decodes the nested object with read_obj and the id with read_integer; either may
                /// be absent and then keeps its Has flag false.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.card_set_info:
                            // read_obj builds a new c2s.system_card_set from the nested data, and
                            // the setter marks it present.
                            this.card_set_info = deserialize.read_obj<c2s.system_card_set>();
                            break;
                        case (int)_Fields.card_set_id:
                            this.card_set_id = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Writes the nested object first and the id second, each only when flagged;
                /// setting only card_set_id = 7 encodes tag 1 alone.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.card_set_info))) {
                        this.serialize.write_obj(this.card_set_info, (int)_Fields.card_set_info);
                    }
                    if (this.has_field.has_field(((int)_Fields.card_set_id))) {
                        this.serialize.write_integer(this.card_set_id, (int)_Fields.card_set_id);
                    }
                    return this.serialize.close();
                }

            }
            #endregion

            #region Type
            /// <summary>
            /// Response with a boolean result at tag 0 and a 64-bit error_code at tag 1.
            /// </summary>
            public class response : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 2;
                public response() : base(max_field_count) { }
                public response(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                private bool _result;
                public bool result
                {
                    get { return _result; }
                    set { has_field.set_field((int)_Fields.result, true); _result = value; }
                }
                public bool HasResult {
                    get { return has_field.has_field((int)_Fields.result); }
                }
                /// <summary>
                /// Integer at tag 1; it reads 0 when absent, so HasError_code tells whether a value
                /// was actually sent.
                /// </summary>
                private long _error_code;
                public long error_code
                {
                    get { return _error_code; }
                    set { has_field.set_field((int)_Fields.error_code, true); _error_code = value; }
                }
                public bool HasError_code {
                    get { return has_field.has_field((int)_Fields.error_code); }
                }
                private enum _Fields
            {
                    result=0,
    error_code=1,
}
                /// <summary>
                /// Reads result and error_code independently; data carrying only one of them leaves
                /// the other unset.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.result:
                            this.result = deserialize.read_boolean();
                            break;
                        case (int)_Fields.error_code:
                            this.error_code = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Writes result and then error_code, each only when its bit is set.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.result))) {
                        this.serialize.write_boolean(this.result, (int)_Fields.result);
                    }
                    if (this.has_field.has_field(((int)_Fields.error_code))) {
                        this.serialize.write_integer(this.error_code, (int)_Fields.error_code);
                    }
                    return this.serialize.close();
                }

            }
            #endregion
        }
        /// <summary>
        /// Name scope for update_player_name: a string in the request and a 64-bit result in the
        /// response.
        /// </summary>
        public class system_update_player_name
        {
            #region Type
            public class request : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 1;
                public request() : base(max_field_count) { }
                public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                /// <summary>
                /// Name string at tag 0; an empty string still counts as present once assigned.
                /// </summary>
                private string _player_name;
                public string player_name
                {
                    get { return _player_name; }
                    set { has_field.set_field((int)_Fields.player_name, true); _player_name = value; }
                }
                public bool HasPlayer_name {
                    get { return has_field.has_field((int)_Fields.player_name); }
                }
                private enum _Fields
            {
                    player_name=0,
}
                /// <summary>
                /// Reads player_name when tag 0 is present; otherwise it stays null with
                /// HasPlayer_name false.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.player_name:
                            this.player_name = deserialize.read_string();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.player_name))) {
                        this.serialize.write_string(this.player_name, (int)_Fields.player_name);
                    }
                    return this.serialize.close();
                }

            }
            #endregion

            #region Type
            /// <summary>
            /// Response whose result is a 64-bit integer rather than a bool.
            /// </summary>
            public class response : Sproto.SprotoTypeBase
            {
                private static int max_field_count = 1;
                public response() : base(max_field_count) { }
                public response(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                private long _result;
                public long result
                {
                    get { return _result; }
                    set { has_field.set_field((int)_Fields.result, true); _result = value; }
                }
                public bool HasResult {
                    get { return has_field.has_field((int)_Fields.result); }
                }
                private enum _Fields
            {
                    result=0,
}
                /// <summary>
                /// Reads result with read_integer; when it is absent the value stays 0 and
                /// HasResult false.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                        case (int)_Fields.result:
                            this.result = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Writes result as an integer only when it was set.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(((int)_Fields.result))) {
                        this.serialize.write_integer(this.result, (int)_Fields.result);
                    }
                    return this.serialize.close();
                }

            }
        #endregion
    }
        public partial class task_earn_daily_card_reward
        {
            #region Type
            public partial class request : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// Empty request with no fields flagged; max_field_count must cover the position
                /// tag 0.
                /// </summary>
                public request() : base(max_field_count) { }
                /// <summary>
                /// Builds the request from encoded bytes by passing them to the base class and
                /// decoding immediately.
                /// </summary>
                public request(byte[] buffer) : base(max_field_count, buffer) { decode(); }
                /// <summary>
                /// 64-bit value at tag 0, kept behind the position property.
                /// </summary>
                private long _position;
                public long position
                {
                    get { return _position; }
                    // Stores the value and raises the tag 0 bit, so an explicit 0 is still treated
                    // as present.
                    set { has_field.set_field((int)_Fields.position, true); _position = value; }
                }
                public bool HasPosition {
                    get { return has_field.has_field((int)_Fields.position); }
                }
                /// <summary>
                /// position is tag 0, both as the has_field index and as the wire tag.
                /// </summary>
                private enum _Fields
            {
                    position=0,
}
            }
            #endregion
        }
    }
}
