/*
 * Defines the bodies of server-to-client messages for a Sproto-based protocol. Each body is a
 * class derived from Sproto.SprotoTypeBase that records which fields have been assigned. Property
 * setters set a presence bit in has_field. encode opens the serializer on a stream, writes only
 * fields whose bit is set, in ascending tag order, and returns close's result. The byte-array
 * constructors pass the buffer to the base and run decode at once. decode reads tags until
 * read_tag yields -1 and assigns each known tag through its setter, so after decoding the presence
 * bits match the tags received. Nested structs and lists follow the same pattern through read_obj,
 * read_obj_list and write_obj.
 */
namespace SprotoType
{
    public partial class s2c
    {
        public partial class msgserver_sync_message
        {
            public partial class request : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// Serializes the request into stream by writing each field whose presence bit is
                /// set, under tags 0 through 5. Fields whose bit is clear are left out entirely, so
                /// a receiver sees them as absent rather than as zero or empty. The int returned is
                /// whatever serialize.close reports.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    // open must run before any write call, and close must run after the last one.
                    // The pair brackets one message, so any field added to this request has to be
                    // written between them.
                    this.serialize.open(stream);
                    // Tests the presence bit, not the value. A recv_id of 0 is still written when
                    // bit 0 is set, and a nonzero recv_id is skipped when the bit is clear.
                    if (this.has_field.has_field(0))
                    {
                        
                        // The second argument is the wire tag. It must equal the tag the receiving
                        // decoder expects for this field, here 0, or the value lands in a
                        // different field or is skipped as unknown.
                        this.serialize.write_integer(this.recv_id, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        
                        // Integers and strings share one tag numbering. Tag 1 carries a string, so
                        // whatever decodes this message must read tag 1 with a string reader.
                        this.serialize.write_string(this.content, 1);
                    }
                    if (this.has_field.has_field(2))
                    {
                        
                        // Tag 2 is an integer. The presence bit index and the wire tag are the
                        // same number here, which is the usual pairing in this file.
                        this.serialize.write_integer(this.channel, 2);
                    }
                    if (this.has_field.has_field(3))
                    {
                        
                        // Tag 3, integer, written only when bit 3 is set. The checks are
                        // independent, so any subset of the six fields can appear in one message.
                        this.serialize.write_integer(this.send_id, 3);
                    }
                    if (this.has_field.has_field(4))
                    {
                        
                        // Tag 4 is the second string field. Like tag 1 it goes through
                        // write_string rather than write_integer.
                        this.serialize.write_string(this.send_name, 4);
                    }
                    if (this.has_field.has_field(5))
                    {
                        
                        // Tag 5 is the last field written. Tags 0 through 5 give six fields, which
                        // matches max_field_count below.
                        this.serialize.write_integer(this.send_time, 5);
                    }
                    // close ends the message begun by open, and its result becomes encode's return
                    // value. No write may follow it in this method.
                    return this.serialize.close();
                }
                
                /// <summary>
                /// Six fields, tags 0 through 5, one for each presence check in encode. Elsewhere
                /// in this file each request passes its own count to the SprotoTypeBase
                /// constructor.
                /// </summary>
                private static int max_field_count = 6;
            }
        }
        /// <summary>
        /// Outer class for the system-message push. It stores nothing itself and only scopes the
        /// request type and its nested parameter struct.
        /// </summary>
        public class msgserver_sync_system_message
        {
            public msgserver_sync_system_message()
            {
            }
            /// <summary>
            /// Payload of the system-message push, with three fields. Tag 0 is an integer tag, tag
            /// 1 is a name string and tag 2 is one nested sys_msg_param_info object.
            /// </summary>
            public class request : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// Creates an empty request with every presence bit clear. Encoding it before any
                /// property is assigned writes no fields.
                /// </summary>
                public request()
                    : base(max_field_count)
                {
                }
                /// <summary>
                /// Builds the request from received bytes. The base takes the buffer together with
                /// the field count, then decode runs, so the properties are filled by the time the
                /// constructor returns.
                /// </summary>
                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // The constructor initializer hands the buffer to the base before this body
                    // runs, so decode reads from that buffer. Without this call, the properties
                    // would stay at their defaults.
                    this.decode();
                }
                /// <summary>
                /// Assigning this property marks tag 0 present, even when the value is 0, and that
                /// bit is what makes encode emit it.
                /// </summary>
                public long system_message_tag
                {
                    get { return _system_message_tag; }
                    set
                    {
                        // The bit is set on every assignment, and this property offers no way to
                        // clear it again. Once assigned, the field is always part of the next
                        // encode.
                        this.has_field.set_field(0, true);
                        _system_message_tag = value;
                    }

                }
                /// <summary>
                /// The getter above returns 0 both when the field was never set and when it was set
                /// to 0. Check this property to tell the two cases apart.
                /// </summary>
                public bool HasSystem_message_tag
                {
                    get
                    {
                        return this.has_field.has_field(0);
                    }
                }
                /// <summary>
                /// Assigning null still sets presence bit 1. encode then passes that null to
                /// write_string under tag 1.
                /// </summary>
                public string system_message_targe_name
                {
                    get { return _system_message_targe_name; }
                    set
                    {
                        this.has_field.set_field(1, true);
                        _system_message_targe_name = value;
                    }

                }
                public bool HasSystem_message_targe_name
                {
                    get
                    {
                        return this.has_field.has_field(1);
                    }
                }
                /// <summary>
                /// Holds a reference to the nested struct, not a copy of its fields. Changes made
                /// to that object after assignment and before encode are what get written under tag
                /// 2.
                /// </summary>
                public SprotoType.s2c.msgserver_sync_system_message.request.sys_msg_param_info system_message_param
                {
                    get { return _system_message_param; }
                    set
                    {
                        // Presence is tied to the assignment, not to the object's contents.
                        // Assigning an empty sys_msg_param_info still makes tag 2 present.
                        this.has_field.set_field(2, true);
                        _system_message_param = value;
                    }

                }
                public bool HasSystem_message_param
                {
                    get
                    {
                        return this.has_field.has_field(2);
                    }
                }
                /// <summary>
                /// Reads fields until the deserializer returns -1 and assigns each one through its
                /// public setter, so every tag seen sets its presence bit. If a tag appears twice,
                /// the later value wins because the setter simply overwrites.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    // read_tag is called once per iteration and its result is kept in tag for the
                    // switch. If -1 comes first, nothing is assigned and every Has property stays
                    // false.
                    while (-1 != (tag = this.deserialize.read_tag()))
                    {
                        // Each case pairs a tag with the reader for its type, mirroring the writer
                        // that encode uses for the same tag.
                        switch (tag)
                        {
                            case 0:
                                {
                                    // Tag 0 is read as an integer, matching write_integer under
                                    // tag 0 in encode.
                                    this.system_message_tag = this.deserialize.read_integer();
                                    break;
                                }
                            case 1:
                                {
                                    // Tag 1 is read as a string. A null from the reader would
                                    // still set presence bit 1 through the setter.
                                    this.system_message_targe_name = this.deserialize.read_string();
                                    break;
                                }
                            case 2:
                                {
                                    // read_obj<T> yields the nested struct for tag 2. The type
                                    // argument must name the same type that encode hands to
                                    // write_obj for this tag.
                                    this.system_message_param = this.deserialize.read_obj<SprotoType.s2c.msgserver_sync_system_message.request.sys_msg_param_info>();
                                    break;
                                }
                            default:
                                {
                                    //当遇到未知tag字段时将其跳过; 前向兼容
                                    this.deserialize.read_unknow_data();
                                    break;
                                }

                        }
                    }
                }
                /// <summary>
                /// Mirror of decode: tag 0 is an integer, tag 1 a string and tag 2 a nested object,
                /// each written only when its bit is set. A request built with the parameterless
                /// constructor and never assigned encodes with no fields.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        
                        // An integer under tag 0. This value is read back by case 0 in decode.
                        this.serialize.write_integer(this.system_message_tag, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        
                        // A string under tag 1, paired with read_string in case 1 of decode.
                        this.serialize.write_string(this.system_message_targe_name, 1);
                    }
                    if (this.has_field.has_field(2))
                    {
                        
                        // write_obj writes the nested sys_msg_param_info as the value of tag 2.
                        // The decode side reads it back with read_obj of the same type.
                        this.serialize.write_obj(this.system_message_param, 2);
                    }
                    // The result of close is returned unchanged.
                    return this.serialize.close();
                }
                
                /// <summary>
                /// Backing field for tag 0. It is meaningful only while presence bit 0 is set;
                /// otherwise it holds the default 0.
                /// </summary>
                private long _system_message_tag;

                private string _system_message_targe_name;

                /// <summary>
                /// Stays null until system_message_param is assigned, either directly or by decode
                /// meeting tag 2.
                /// </summary>
                private  SprotoType.s2c.msgserver_sync_system_message.request.sys_msg_param_info  _system_message_param;

                /// <summary>
                /// Three fields, tags 0 to 2, passed to both base constructors above. The static
                /// initializer has already run by the time either constructor uses it.
                /// </summary>
                private static int max_field_count = 3;
                /// <summary>
                /// Nested parameter struct carried inside the system message. It has five integer
                /// fields, tags 0 to 4, and uses the same presence, encode and decode scheme as its
                /// parent.
                /// </summary>
                public class sys_msg_param_info : Sproto.SprotoTypeBase
                {
                    /// <summary>
                    /// An empty struct with all five presence bits clear.
                    /// </summary>
                    public sys_msg_param_info()
                        : base(max_field_count)
                    {
                    }
                    /// <summary>
                    /// Decoding constructor. When used through read_obj or directly, the buffer
                    /// must hold this struct's own fields, not the parent request's.
                    /// </summary>
                    public sys_msg_param_info(byte[] buffer)
                        : base(max_field_count, buffer)
                    {
                        this.decode();
                    }
                    /// <summary>
                    /// Each of the five long fields sets its own bit on assignment, so a receiver
                    /// can get a struct in which only some fields are present.
                    /// </summary>
                    public long card_tag
                    {
                        get { return _card_tag; }
                        set
                        {
                            this.has_field.set_field(0, true);
                            _card_tag = value;
                        }

                    }
                    public bool HasCard_tag
                    {
                        get
                        {
                            return this.has_field.has_field(0);
                        }
                    }
                    /// <summary>
                    /// Setting shu marks tag 1 present. Like the other longs, an absent shu reads
                    /// as 0, so HasShu is needed to tell absence from zero.
                    /// </summary>
                    public long shu
                    {
                        get { return _shu; }
                        set
                        {
                            this.has_field.set_field(1, true);
                            _shu = value;
                        }

                    }
                    public bool HasShu
                    {
                        get
                        {
                            return this.has_field.has_field(1);
                        }
                    }
                    /// <summary>
                    /// Tag 2. Its presence is independent of the fields before and after it.
                    /// </summary>
                    public long wei
                    {
                        get { return _wei; }
                        set
                        {
                            this.has_field.set_field(2, true);
                            _wei = value;
                        }

                    }
                    public bool HasWei
                    {
                        get
                        {
                            return this.has_field.has_field(2);
                        }
                    }
                    /// <summary>
                    /// Tag 3. It is read back by case 3 in decode through the same setter.
                    /// </summary>
                    public long wu
                    {
                        get { return _wu; }
                        set
                        {
                            this.has_field.set_field(3, true);
                            _wu = value;
                        }

                    }
                    public bool HasWu
                    {
                        get
                        {
                            return this.has_field.has_field(3);
                        }
                    }
                    /// <summary>
                    /// Tag 4, the highest tag in this struct, which is why max_field_count below is
                    /// 5.
                    /// </summary>
                    public long time
                    {
                        get { return _time; }
                        set
                        {
                            this.has_field.set_field(4, true);
                            _time = value;
                        }

                    }
                    public bool HasTime
                    {
                        get
                        {
                            return this.has_field.has_field(4);
                        }
                    }
                    /// <summary>
                    /// All five known tags are integers, so every case uses read_integer. Any tag
                    /// other than 0 to 4 goes to the skipping branch.
                    /// </summary>
                    protected override void decode()
                    {
                        int tag = -1;
                        while (-1 != (tag = this.deserialize.read_tag()))
                        {
                            switch (tag)
                            {
                                case 0:
                                    {
                                        // Goes through the setter, so HasCard_tag becomes true
                                        // whenever tag 0 was present in the data.
                                        this.card_tag = this.deserialize.read_integer();
                                        break;
                                    }
                                case 1:
                                    {
                                        this.shu = this.deserialize.read_integer();
                                        break;
                                    }
                                case 2:
                                    {
                                        this.wei = this.deserialize.read_integer();
                                        break;
                                    }
                                case 3:
                                    {
                                        this.wu = this.deserialize.read_integer();
                                        break;
                                    }
                                case 4:
                                    {
                                        // The last known tag. After it, the loop keeps reading
                                        // until read_tag returns -1.
                                        this.time = this.deserialize.read_integer();
                                        break;
                                    }
                                default:
                                    {
                                        //当遇到未知tag字段时将其跳过; 前向兼容
                                        this.deserialize.read_unknow_data();
                                        break;
                                    }

                            }
                        }
                    }
                    /// <summary>
                    /// Writes tags 0 through 4 in order and skips unset ones. Example: with only
                    /// shu = 3 and time = 100 assigned, only tags 1 and 4 are emitted; a decoder
                    /// then leaves card_tag, wei and wu at 0 with their Has properties false.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream)
                    {
                        this.serialize.open(stream);
                        if (this.has_field.has_field(0))
                        {
                            
                            this.serialize.write_integer(this.card_tag, 0);
                        }
                        if (this.has_field.has_field(1))
                        {
                            
                            this.serialize.write_integer(this.shu, 1);
                        }
                        if (this.has_field.has_field(2))
                        {
                            
                            this.serialize.write_integer(this.wei, 2);
                        }
                        if (this.has_field.has_field(3))
                        {
                            
                            this.serialize.write_integer(this.wu, 3);
                        }
                        if (this.has_field.has_field(4))
                        {
                            
                            this.serialize.write_integer(this.time, 4);
                        }
                        // close finishes this struct's own serialization. Its result is this
                        // encode's return value.
                        return this.serialize.close();
                    }
                    
                    private long _card_tag;

                    private long _shu;

                    private long _wei;

                    private long _wu;

                    private long _time;

                    /// <summary>
                    /// Five slots for tags 0 to 4. C# name lookup inside this class resolves
                    /// max_field_count to this field, so the parent request's 3 does not apply
                    /// here.
                    /// </summary>
                    private static int max_field_count = 5;
                }
            }
        }
        /// <summary>
        /// Standalone two-field struct, not wrapped in an outer message class. It holds the
        /// integers type under tag 0 and session under tag 1.
        /// </summary>
        public class package : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Empty package with neither field present, so encoding it writes no fields.
            /// </summary>
            public package()
                : base(max_field_count)
            {
            }
            /// <summary>
            /// Decoding constructor. decode runs right after the base takes the buffer, so type and
            /// session are set by the time the constructor returns.
            /// </summary>
            public package(byte[] buffer)
                : base(max_field_count, buffer)
            {
                this.decode();
            }
            /// <summary>
            /// Like every long here, an unset type reads as 0, so HasType is the only way to tell a
            /// missing type from a type of 0.
            /// </summary>
            public long type
            {
                get { return _type; }
                set
                {
                    this.has_field.set_field(0, true);
                    _type = value;
                }

            }
            public bool HasType
            {
                get
                {
                    return this.has_field.has_field(0);
                }
            }
            /// <summary>
            /// Tag 1. It is set and read independently of type, so either one can be present
            /// without the other.
            /// </summary>
            public long session
            {
                get { return _session; }
                set
                {
                    this.has_field.set_field(1, true);
                    _session = value;
                }

            }
            public bool HasSession
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }
            /// <summary>
            /// Example: data holding only tag 1 with value 7 leaves type at 0 with HasType false,
            /// and session at 7 with HasSession true. Any other tag falls to the skipping branch.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            {
                                this.type = this.deserialize.read_integer();
                                break;
                            }
                        case 1:
                            {
                                this.session = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            {
                                //当遇到未知tag字段时将其跳过; 前向兼容
                                this.deserialize.read_unknow_data();
                                break;
                            }

                    }
                }
            }
            /// <summary>
            /// Output depends only on which of the two bits are set. Assigning type = 0 still
            /// writes tag 0, while never assigning it writes nothing for that tag.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (this.has_field.has_field(0))
                {
                    
                    this.serialize.write_integer(this.type, 0);
                }
                if (this.has_field.has_field(1))
                {
                    
                    this.serialize.write_integer(this.session, 1);
                }
                return this.serialize.close();
            }
            
            /// <summary>
            /// Backing field for tag 0, valid only while bit 0 is set.
            /// </summary>
            private long _type;

            private long _session;

            /// <summary>
            /// Two fields, tags 0 and 1, passed to both base constructors.
            /// </summary>
            private static int max_field_count = 2;
        }
        /// <summary>
        /// Outer class for the new-friend push. Its request carries a single nested sync_info under
        /// tag 0.
        /// </summary>
        public class relation_add_new_friend
        {
            public relation_add_new_friend()
            {
            }
            /// <summary>
            /// Request with one field. It is present only when a sync_info has been assigned or was
            /// decoded from tag 0.
            /// </summary>
            public class request : Sproto.SprotoTypeBase
            {
                public request()
                    : base(max_field_count)
                {
                }
                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    this.decode();
                }
                /// <summary>
                /// Stores the given sync_info reference and marks tag 0 present. Assigning null
                /// still marks the tag present.
                /// </summary>
                public SprotoType.s2c.relation_add_new_friend.request.sync_info friend_info
                {
                    get { return _friend_info; }
                    set
                    {
                        this.has_field.set_field(0, true);
                        _friend_info = value;
                    }

                }
                public bool HasFriend_info
                {
                    get
                    {
                        return this.has_field.has_field(0);
                    }
                }
                /// <summary>
                /// Single known tag. Any other tag in the data is skipped, so extra fields from the
                /// sender do not stop decoding.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                                {
                                    // Yields the nested sync_info. When tag 0 never arrives,
                                    // friend_info stays null and HasFriend_info stays false.
                                    this.friend_info = this.deserialize.read_obj<SprotoType.s2c.relation_add_new_friend.request.sync_info>();
                                    break;
                                }
                            default:
                                {
                                    //当遇到未知tag字段时将其跳过; 前向兼容
                                    this.deserialize.read_unknow_data();
                                    break;
                                }

                        }
                    }
                }
                /// <summary>
                /// Writes the nested sync_info under tag 0 only when bit 0 is set. Otherwise the
                /// encoded request has no fields.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        
                        this.serialize.write_obj(this.friend_info, 0);
                    }
                    return this.serialize.close();
                }
                
                private  SprotoType.s2c.relation_add_new_friend.request.sync_info  _friend_info;

                private static int max_field_count = 1;
                /// <summary>
                /// Friend summary with id, name, status text and status start time under tags 0 to
                /// 3. The same layout is declared separately in
                /// relation_update_player_friend_status and as relation_friend_detail_info, so
                /// these are distinct C# types even though their tags match.
                /// </summary>
                public class sync_info : Sproto.SprotoTypeBase
                {
                    public sync_info()
                        : base(max_field_count)
                    {
                    }
                    public sync_info(byte[] buffer)
                        : base(max_field_count, buffer)
                    {
                        this.decode();
                    }
                    /// <summary>
                    /// Tag 0, an integer id. An unset id reads as 0, so check HasPlayer_id before
                    /// relying on it.
                    /// </summary>
                    public long player_id
                    {
                        get { return _player_id; }
                        set
                        {
                            this.has_field.set_field(0, true);
                            _player_id = value;
                        }

                    }
                    public bool HasPlayer_id
                    {
                        get
                        {
                            return this.has_field.has_field(0);
                        }
                    }
                    /// <summary>
                    /// Tag 1, a string. A null assignment still sets bit 1.
                    /// </summary>
                    public string player_name
                    {
                        get { return _player_name; }
                        set
                        {
                            this.has_field.set_field(1, true);
                            _player_name = value;
                        }

                    }
                    public bool HasPlayer_name
                    {
                        get
                        {
                            return this.has_field.has_field(1);
                        }
                    }
                    /// <summary>
                    /// status is a string, unlike the integers on either side of it. Tag 2 must
                    /// therefore be read with read_string and written with write_string.
                    /// </summary>
                    public string status
                    {
                        get { return _status; }
                        set
                        {
                            this.has_field.set_field(2, true);
                            _status = value;
                        }

                    }
                    public bool HasStatus
                    {
                        get
                        {
                            return this.has_field.has_field(2);
                        }
                    }
                    /// <summary>
                    /// Tag 3, an integer, stored as a raw long with no conversion in this class.
                    /// </summary>
                    public long status_start_time
                    {
                        get { return _status_start_time; }
                        set
                        {
                            this.has_field.set_field(3, true);
                            _status_start_time = value;
                        }

                    }
                    public bool HasStatus_start_time
                    {
                        get
                        {
                            return this.has_field.has_field(3);
                        }
                    }
                    /// <summary>
                    /// Reads the four known tags in whatever order they arrive and assigns each
                    /// through its setter. Anything else is skipped by the default branch.
                    /// </summary>
                    protected override void decode()
                    {
                        int tag = -1;
                        while (-1 != (tag = this.deserialize.read_tag()))
                        {
                            switch (tag)
                            {
                                case 0:
                                    {
                                        this.player_id = this.deserialize.read_integer();
                                        break;
                                    }
                                case 1:
                                    {
                                        this.player_name = this.deserialize.read_string();
                                        break;
                                    }
                                case 2:
                                    {
                                        this.status = this.deserialize.read_string();
                                        break;
                                    }
                                case 3:
                                    {
                                        this.status_start_time = this.deserialize.read_integer();
                                        break;
                                    }
                                default:
                                    {
                                        //当遇到未知tag字段时将其跳过; 前向兼容
                                        this.deserialize.read_unknow_data();
                                        break;
                                    }

                            }
                        }
                    }
                    /// <summary>
                    /// Writes the four fields in tag order, each guarded by its own bit. A struct
                    /// with only player_name set writes just tag 1.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream)
                    {
                        this.serialize.open(stream);
                        if (this.has_field.has_field(0))
                        {
                            
                            this.serialize.write_integer(this.player_id, 0);
                        }
                        if (this.has_field.has_field(1))
                        {
                            
                            this.serialize.write_string(this.player_name, 1);
                        }
                        if (this.has_field.has_field(2))
                        {
                            
                            this.serialize.write_string(this.status, 2);
                        }
                        if (this.has_field.has_field(3))
                        {
                            
                            this.serialize.write_integer(this.status_start_time, 3);
                        }
                        return this.serialize.close();
                    }
                    
                    private long _player_id;

                    private string _player_name;

                    private string _status;

                    private long _status_start_time;

                    /// <summary>
                    /// Four fields, tags 0 to 3.
                    /// </summary>
                    private static int max_field_count = 4;
                }
            }
        }
        /// <summary>
        /// Outer class for the friend-removal push. The request wraps the removed player's id
        /// inside a del_info_set object instead of carrying it directly.
        /// </summary>
        public class relation_del_friend
        {
            public relation_del_friend()
            {
            }
            public class request : Sproto.SprotoTypeBase
            {
                public request()
                    : base(max_field_count)
                {
                }
                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    this.decode();
                }
                /// <summary>
                /// Holds the nested del_info_set reference under tag 0, with presence marked on
                /// assignment.
                /// </summary>
                public SprotoType.s2c.relation_del_friend.request.del_info_set del_info
                {
                    get { return _del_info; }
                    set
                    {
                        this.has_field.set_field(0, true);
                        _del_info = value;
                    }

                }
                public bool HasDel_info
                {
                    get
                    {
                        return this.has_field.has_field(0);
                    }
                }
                /// <summary>
                /// Reads at most one known field, tag 0. Any other tag is skipped.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                                {
                                    // Yields the nested del_info_set. If tag 0 is absent, del_info
                                    // stays null.
                                    this.del_info = this.deserialize.read_obj<SprotoType.s2c.relation_del_friend.request.del_info_set>();
                                    break;
                                }
                            default:
                                {
                                    //当遇到未知tag字段时将其跳过; 前向兼容
                                    this.deserialize.read_unknow_data();
                                    break;
                                }

                        }
                    }
                }
                /// <summary>
                /// Writes del_info under tag 0 when its bit is set, and returns close's result.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        
                        this.serialize.write_obj(this.del_info, 0);
                    }
                    return this.serialize.close();
                }
                
                private  SprotoType.s2c.relation_del_friend.request.del_info_set  _del_info;

                private static int max_field_count = 1;
                /// <summary>
                /// One-field struct holding player_id under tag 0. The request can be in three
                /// states: no del_info, a del_info without player_id, or both present.
                /// </summary>
                public class del_info_set : Sproto.SprotoTypeBase
                {
                    public del_info_set()
                        : base(max_field_count)
                    {
                    }
                    public del_info_set(byte[] buffer)
                        : base(max_field_count, buffer)
                    {
                        this.decode();
                    }
                    /// <summary>
                    /// Tag 0, an integer. An unset id reads as 0, the same as an id of 0, unless
                    /// HasPlayer_id is checked.
                    /// </summary>
                    public long player_id
                    {
                        get { return _player_id; }
                        set
                        {
                            this.has_field.set_field(0, true);
                            _player_id = value;
                        }

                    }
                    public bool HasPlayer_id
                    {
                        get
                        {
                            return this.has_field.has_field(0);
                        }
                    }
                    /// <summary>
                    /// Only tag 0 is known. The loop still runs to the -1 terminator so that any
                    /// later tags are consumed by the skipping branch.
                    /// </summary>
                    protected override void decode()
                    {
                        int tag = -1;
                        while (-1 != (tag = this.deserialize.read_tag()))
                        {
                            switch (tag)
                            {
                                case 0:
                                    {
                                        this.player_id = this.deserialize.read_integer();
                                        break;
                                    }
                                default:
                                    {
                                        //当遇到未知tag字段时将其跳过; 前向兼容
                                        this.deserialize.read_unknow_data();
                                        break;
                                    }

                            }
                        }
                    }
                    /// <summary>
                    /// Writes player_id under tag 0 only when bit 0 is set. Otherwise the struct
                    /// encodes with no fields.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream)
                    {
                        this.serialize.open(stream);
                        if (this.has_field.has_field(0))
                        {
                            
                            this.serialize.write_integer(this.player_id, 0);
                        }
                        return this.serialize.close();
                    }
                    
                    private long _player_id;

                    private static int max_field_count = 1;
                }
            }
        }
        /// <summary>
        /// Unlike relation_del_friend, this request carries player_id directly under tag 0, with no
        /// nested struct around it.
        /// </summary>
        public class relation_friend_invite_join_game_del
        {
            public relation_friend_invite_join_game_del()
            {
            }
            public class request : Sproto.SprotoTypeBase
            {
                public request()
                    : base(max_field_count)
                {
                }
                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    this.decode();
                }
                /// <summary>
                /// Tag 0 on the request itself. Assigning it marks presence, even for 0.
                /// </summary>
                public long player_id
                {
                    get { return _player_id; }
                    set
                    {
                        this.has_field.set_field(0, true);
                        _player_id = value;
                    }

                }
                public bool HasPlayer_id
                {
                    get
                    {
                        return this.has_field.has_field(0);
                    }
                }
                /// <summary>
                /// One known tag. Tags beyond 0 are skipped rather than rejected.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                                {
                                    this.player_id = this.deserialize.read_integer();
                                    break;
                                }
                            default:
                                {
                                    //当遇到未知tag字段时将其跳过; 前向兼容
                                    this.deserialize.read_unknow_data();
                                    break;
                                }

                        }
                    }
                }
                /// <summary>
                /// Emits player_id under tag 0 only when presence bit 0 is set.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        
                        this.serialize.write_integer(this.player_id, 0);
                    }
                    return this.serialize.close();
                }
                
                private long _player_id;

                private static int max_field_count = 1;
            }
        }
        /// <summary>
        /// Friend-request entry, used as the element type of the req_info and req_list lists
        /// further down. Its third property uses presence bit 2 but travels as wire tag 3, and no
        /// field uses wire tag 2.
        /// </summary>
        public class relation_friend_req_info : Sproto.SprotoTypeBase
        {
            public relation_friend_req_info()
                : base(max_field_count)
            {
            }
            /// <summary>
            /// Decoding constructor. It is used directly and also as the element type that
            /// read_obj_list produces in the list-carrying requests below.
            /// </summary>
            public relation_friend_req_info(byte[] buffer)
                : base(max_field_count, buffer)
            {
                this.decode();
            }
            /// <summary>
            /// Tag 0, integer id, with presence bit 0.
            /// </summary>
            public long player_id
            {
                get { return _player_id; }
                set
                {
                    this.has_field.set_field(0, true);
                    _player_id = value;
                }

            }
            public bool HasPlayer_id
            {
                get
                {
                    return this.has_field.has_field(0);
                }
            }
            /// <summary>
            /// Tag 1, string, with presence bit 1. Null still counts as present once assigned.
            /// </summary>
            public string player_name
            {
                get { return _player_name; }
                set
                {
                    this.has_field.set_field(1, true);
                    _player_name = value;
                }

            }
            public bool HasPlayer_name
            {
                get
                {
                    return this.has_field.has_field(1);
                }
            }
            /// <summary>
            /// Assigning this property sets presence bit 2, but encode sends the value under wire
            /// tag 3, and decode reads tag 3 back into this property.
            /// </summary>
            public long status_start_time
            {
                get { return _status_start_time; }
                set
                {
                    this.has_field.set_field(2, true);
                    _status_start_time = value;
                }

            }
            public bool HasStatus_start_time
            {
                get
                {
                    return this.has_field.has_field(2);
                }
            }
            /// <summary>
            /// Tags 0, 1 and 3 have cases and tag 2 does not, so an incoming tag 2 is skipped like
            /// any unknown tag.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = this.deserialize.read_tag()))
                {
                    switch (tag)
                    {
                        case 0:
                            {
                                this.player_id = this.deserialize.read_integer();
                                break;
                            }
                        case 1:
                            {
                                this.player_name = this.deserialize.read_string();
                                break;
                            }
                        // Wire tag 3 is assigned through status_start_time, whose setter marks bit
                        // 2. After decoding, HasStatus_start_time therefore reports whether tag 3
                        // arrived.
                        case 3:
                            {
                                this.status_start_time = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            {
                                //当遇到未知tag字段时将其跳过; 前向兼容
                                this.deserialize.read_unknow_data();
                                break;
                            }

                    }
                }
            }
            /// <summary>
            /// Writes tag 0, tag 1 and then tag 3, so the output stays in ascending tag order even
            /// though wire tag 2 is never produced.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream)
            {
                this.serialize.open(stream);
                if (this.has_field.has_field(0))
                {
                    
                    this.serialize.write_integer(this.player_id, 0);
                }
                if (this.has_field.has_field(1))
                {
                    
                    this.serialize.write_string(this.player_name, 1);
                }
                // Presence bit 2 guards this write, but the value goes out under tag 3, where case
                // 3 of decode picks it up. Changing only the tag number here would send it to the
                // skipping branch on the other side.
                if (this.has_field.has_field(2))
                {
                    
                    this.serialize.write_integer(this.status_start_time, 3);
                }
                return this.serialize.close();
            }
            
            private long _player_id;

            private string _player_name;

            private long _status_start_time;

            /// <summary>
            /// Four slots, although only three properties exist. The highest wire tag used here is
            /// 3.
            /// </summary>
            private static int max_field_count = 4;
        }
        /// <summary>
        /// Outer class for the initial friend snapshot. Its request holds the player's own info, a
        /// list of friend details and a list of pending friend requests.
        /// </summary>
        public class relation_init_friend_info
        {
            public relation_init_friend_info()
            {
            }
            /// <summary>
            /// Request with three fields: a nested object under tag 0 and two lists under tags 1
            /// and 2.
            /// </summary>
            public class request : Sproto.SprotoTypeBase
            {
                public request()
                    : base(max_field_count)
                {
                }
                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    this.decode();
                }
                /// <summary>
                /// Tag 0 holds the receiving player's own relation_player_info, stored by
                /// reference.
                /// </summary>
                public SprotoType.s2c.relation_init_friend_info.request.relation_player_info player_info
                {
                    get { return _player_info; }
                    set
                    {
                        this.has_field.set_field(0, true);
                        _player_info = value;
                    }

                }
                public bool HasPlayer_info
                {
                    get
                    {
                        return this.has_field.has_field(0);
                    }
                }
                /// <summary>
                /// The list reference is stored as given, so elements added to it after assignment
                /// are still written when encode runs. Assigning null still marks tag 1 present.
                /// </summary>
                public System.Collections.Generic.List<SprotoType.s2c.relation_init_friend_info.request.relation_friend_detail_info> friend_info
                {
                    get { return _friend_info; }
                    set
                    {
                        this.has_field.set_field(1, true);
                        _friend_info = value;
                    }

                }
                public bool HasFriend_info
                {
                    get
                    {
                        return this.has_field.has_field(1);
                    }
                }
                /// <summary>
                /// Elements are the top-level relation_friend_req_info type, the same one
                /// relation_refresh_friend_req_list uses, not a type nested in this request.
                /// </summary>
                public System.Collections.Generic.List<SprotoType.s2c.relation_friend_req_info> req_info
                {
                    get { return _req_info; }
                    set
                    {
                        this.has_field.set_field(2, true);
                        _req_info = value;
                    }

                }
                public bool HasReq_info
                {
                    get
                    {
                        return this.has_field.has_field(2);
                    }
                }
                /// <summary>
                /// Each tag produces one whole value: an object for tag 0 and complete lists for
                /// tags 1 and 2. Unknown tags are skipped.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                                {
                                    // Yields the player's own info. When tag 0 is absent,
                                    // player_info stays null.
                                    this.player_info = this.deserialize.read_obj<SprotoType.s2c.relation_init_friend_info.request.relation_player_info>();
                                    break;
                                }
                            case 1:
                                {
                                    // read_obj_list returns the complete list for tag 1 in one
                                    // call. When the tag is absent, friend_info stays null rather
                                    // than becoming an empty list.
                                    this.friend_info = this.deserialize.read_obj_list<SprotoType.s2c.relation_init_friend_info.request.relation_friend_detail_info>();
                                    break;
                                }
                            case 2:
                                {
                                    // The element type must match the one used for tag 2 in
                                    // encode, relation_friend_req_info.
                                    this.req_info = this.deserialize.read_obj_list<SprotoType.s2c.relation_friend_req_info>();
                                    break;
                                }
                            default:
                                {
                                    //当遇到未知tag字段时将其跳过; 前向兼容
                                    this.deserialize.read_unknow_data();
                                    break;
                                }

                        }
                    }
                }
                /// <summary>
                /// Writes the object and the two lists in tag order, each only if its bit is set.
                /// The lists go through the generic write_obj overload.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        
                        // The non-generic write_obj writes a single nested object, here the
                        // player's own info.
                        this.serialize.write_obj(this.player_info, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        
                        // The generic write_obj takes the whole list. Its type argument must match
                        // the element type that read_obj_list uses for tag 1 in decode.
                        this.serialize.write_obj<SprotoType.s2c.relation_init_friend_info.request.relation_friend_detail_info>(this.friend_info, 1);
                    }
                    if (this.has_field.has_field(2))
                    {
                        
                        // Same list overload, here for the pending requests under tag 2. Each
                        // element carries its own presence bits, including the mapping of bit 2 to
                        // wire tag 3.
                        this.serialize.write_obj<SprotoType.s2c.relation_friend_req_info>(this.req_info, 2);
                    }
                    return this.serialize.close();
                }
                
                private  SprotoType.s2c.relation_init_friend_info.request.relation_player_info  _player_info;

                /// <summary>
                /// Null until assigned. Decode assigns it only when tag 1 is present.
                /// </summary>
                private System.Collections.Generic.List<SprotoType.s2c.relation_init_friend_info.request.relation_friend_detail_info> _friend_info;

                private System.Collections.Generic.List<SprotoType.s2c.relation_friend_req_info> _req_info;

                /// <summary>
                /// Three fields, tags 0 to 2, passed to both base constructors.
                /// </summary>
                private static int max_field_count = 3;
                /// <summary>
                /// List element for friend_info. It has the same four fields and tags, 0 to 3, as
                /// the sync_info types, with status as a string under tag 2.
                /// </summary>
                public class relation_friend_detail_info : Sproto.SprotoTypeBase
                {
                    public relation_friend_detail_info()
                        : base(max_field_count)
                    {
                    }
                    public relation_friend_detail_info(byte[] buffer)
                        : base(max_field_count, buffer)
                    {
                        this.decode();
                    }
                    public long player_id
                    {
                        get { return _player_id; }
                        set
                        {
                            this.has_field.set_field(0, true);
                            _player_id = value;
                        }

                    }
                    public bool HasPlayer_id
                    {
                        get
                        {
                            return this.has_field.has_field(0);
                        }
                    }
                    public string player_name
                    {
                        get { return _player_name; }
                        set
                        {
                            this.has_field.set_field(1, true);
                            _player_name = value;
                        }

                    }
                    public bool HasPlayer_name
                    {
                        get
                        {
                            return this.has_field.has_field(1);
                        }
                    }
                    public string status
                    {
                        get { return _status; }
                        set
                        {
                            this.has_field.set_field(2, true);
                            _status = value;
                        }

                    }
                    public bool HasStatus
                    {
                        get
                        {
                            return this.has_field.has_field(2);
                        }
                    }
                    public long status_start_time
                    {
                        get { return _status_start_time; }
                        set
                        {
                            this.has_field.set_field(3, true);
                            _status_start_time = value;
                        }

                    }
                    public bool HasStatus_start_time
                    {
                        get
                        {
                            return this.has_field.has_field(3);
                        }
                    }
                    /// <summary>
                    /// Reads tags 0 to 3 with the matching readers and skips anything else.
                    /// </summary>
                    protected override void decode()
                    {
                        int tag = -1;
                        while (-1 != (tag = this.deserialize.read_tag()))
                        {
                            switch (tag)
                            {
                                case 0:
                                    {
                                        this.player_id = this.deserialize.read_integer();
                                        break;
                                    }
                                case 1:
                                    {
                                        this.player_name = this.deserialize.read_string();
                                        break;
                                    }
                                case 2:
                                    {
                                        this.status = this.deserialize.read_string();
                                        break;
                                    }
                                case 3:
                                    {
                                        this.status_start_time = this.deserialize.read_integer();
                                        break;
                                    }
                                default:
                                    {
                                        //当遇到未知tag字段时将其跳过; 前向兼容
                                        this.deserialize.read_unknow_data();
                                        break;
                                    }

                            }
                        }
                    }
                    /// <summary>
                    /// Writes each of the four fields whose bit is set, in tag order.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream)
                    {
                        this.serialize.open(stream);
                        if (this.has_field.has_field(0))
                        {
                            
                            this.serialize.write_integer(this.player_id, 0);
                        }
                        if (this.has_field.has_field(1))
                        {
                            
                            this.serialize.write_string(this.player_name, 1);
                        }
                        if (this.has_field.has_field(2))
                        {
                            
                            this.serialize.write_string(this.status, 2);
                        }
                        if (this.has_field.has_field(3))
                        {
                            
                            this.serialize.write_integer(this.status_start_time, 3);
                        }
                        return this.serialize.close();
                    }
                    
                    private long _player_id;

                    private string _player_name;

                    private string _status;

                    private long _status_start_time;

                    private static int max_field_count = 4;
                }
                /// <summary>
                /// Describes the receiving player with an id, a status string and a status start
                /// time at tags 0, 1 and 2. It has no name field, so status sits at tag 1 here
                /// instead of tag 2 as in the friend types.
                /// </summary>
                public class relation_player_info : Sproto.SprotoTypeBase
                {
                    public relation_player_info()
                        : base(max_field_count)
                    {
                    }
                    public relation_player_info(byte[] buffer)
                        : base(max_field_count, buffer)
                    {
                        this.decode();
                    }
                    public long player_id
                    {
                        get { return _player_id; }
                        set
                        {
                            this.has_field.set_field(0, true);
                            _player_id = value;
                        }

                    }
                    public bool HasPlayer_id
                    {
                        get
                        {
                            return this.has_field.has_field(0);
                        }
                    }
                    /// <summary>
                    /// Tag 1 here is a string status, whereas tag 1 in the friend types is a name.
                    /// The two layouts must not be mixed up when reading raw data.
                    /// </summary>
                    public string status
                    {
                        get { return _status; }
                        set
                        {
                            this.has_field.set_field(1, true);
                            _status = value;
                        }

                    }
                    public bool HasStatus
                    {
                        get
                        {
                            return this.has_field.has_field(1);
                        }
                    }
                    public long status_start_time
                    {
                        get { return _status_start_time; }
                        set
                        {
                            this.has_field.set_field(2, true);
                            _status_start_time = value;
                        }

                    }
                    public bool HasStatus_start_time
                    {
                        get
                        {
                            return this.has_field.has_field(2);
                        }
                    }
                    /// <summary>
                    /// Reads tag 1 as a string and tags 0 and 2 as integers, consistent with encode
                    /// below.
                    /// </summary>
                    protected override void decode()
                    {
                        int tag = -1;
                        while (-1 != (tag = this.deserialize.read_tag()))
                        {
                            switch (tag)
                            {
                                case 0:
                                    {
                                        this.player_id = this.deserialize.read_integer();
                                        break;
                                    }
                                case 1:
                                    {
                                        this.status = this.deserialize.read_string();
                                        break;
                                    }
                                case 2:
                                    {
                                        this.status_start_time = this.deserialize.read_integer();
                                        break;
                                    }
                                default:
                                    {
                                        //当遇到未知tag字段时将其跳过; 前向兼容
                                        this.deserialize.read_unknow_data();
                                        break;
                                    }

                            }
                        }
                    }
                    /// <summary>
                    /// Writes tags 0, 1 and 2 when present. The status string goes under tag 1.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream)
                    {
                        this.serialize.open(stream);
                        if (this.has_field.has_field(0))
                        {
                            
                            this.serialize.write_integer(this.player_id, 0);
                        }
                        if (this.has_field.has_field(1))
                        {
                            
                            this.serialize.write_string(this.status, 1);
                        }
                        if (this.has_field.has_field(2))
                        {
                            
                            this.serialize.write_integer(this.status_start_time, 2);
                        }
                        return this.serialize.close();
                    }
                    
                    private long _player_id;

                    private string _status;

                    private long _status_start_time;

                    /// <summary>
                    /// Three fields, tags 0 to 2.
                    /// </summary>
                    private static int max_field_count = 3;
                }
            }
        }
        /// <summary>
        /// Outer class for the game-invitation push. Its request carries the inviter id, a name and
        /// a timeout, all as top-level fields.
        /// </summary>
        public class relation_invite_join_req
        {
            public relation_invite_join_req()
            {
            }
            /// <summary>
            /// Request with three flat fields under tags 0 to 2 and no nested objects.
            /// </summary>
            public class request : Sproto.SprotoTypeBase
            {
                public request()
                    : base(max_field_count)
                {
                }
                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    this.decode();
                }
                /// <summary>
                /// Tag 0, integer. An absent id reads as 0 unless HasInvite_id is checked.
                /// </summary>
                public long invite_id
                {
                    get { return _invite_id; }
                    set
                    {
                        this.has_field.set_field(0, true);
                        _invite_id = value;
                    }

                }
                public bool HasInvite_id
                {
                    get
                    {
                        return this.has_field.has_field(0);
                    }
                }
                /// <summary>
                /// Tag 1, string.
                /// </summary>
                public string player_name
                {
                    get { return _player_name; }
                    set
                    {
                        this.has_field.set_field(1, true);
                        _player_name = value;
                    }

                }
                public bool HasPlayer_name
                {
                    get
                    {
                        return this.has_field.has_field(1);
                    }
                }
                /// <summary>
                /// A plain long with no unit conversion here. A timeout of 0 can only be told apart
                /// from an absent one through HasTimeout.
                /// </summary>
                public long timeout
                {
                    get { return _timeout; }
                    set
                    {
                        this.has_field.set_field(2, true);
                        _timeout = value;
                    }

                }
                public bool HasTimeout
                {
                    get
                    {
                        return this.has_field.has_field(2);
                    }
                }
                /// <summary>
                /// Reads the three known tags. Any extra tags from the sender are skipped.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                                {
                                    this.invite_id = this.deserialize.read_integer();
                                    break;
                                }
                            case 1:
                                {
                                    this.player_name = this.deserialize.read_string();
                                    break;
                                }
                            case 2:
                                {
                                    this.timeout = this.deserialize.read_integer();
                                    break;
                                }
                            default:
                                {
                                    //当遇到未知tag字段时将其跳过; 前向兼容
                                    this.deserialize.read_unknow_data();
                                    break;
                                }

                        }
                    }
                }
                /// <summary>
                /// Writes each present field under its own tag, in order 0, 1, 2.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        
                        this.serialize.write_integer(this.invite_id, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        
                        this.serialize.write_string(this.player_name, 1);
                    }
                    if (this.has_field.has_field(2))
                    {
                        
                        this.serialize.write_integer(this.timeout, 2);
                    }
                    return this.serialize.close();
                }
                
                private long _invite_id;

                private string _player_name;

                private long _timeout;

                /// <summary>
                /// Three fields, tags 0 to 2.
                /// </summary>
                private static int max_field_count = 3;
            }
        }
        /// <summary>
        /// Outer class for the refusal push. Its request carries the refusing player's id under tag
        /// 0 and name under tag 1.
        /// </summary>
        public class relation_player_refuse_invite
        {
            public relation_player_refuse_invite()
            {
            }
            public class request : Sproto.SprotoTypeBase
            {
                public request()
                    : base(max_field_count)
                {
                }
                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    this.decode();
                }
                /// <summary>
                /// Tag 0, integer id, with presence bit 0.
                /// </summary>
                public long refuse_id
                {
                    get { return _refuse_id; }
                    set
                    {
                        this.has_field.set_field(0, true);
                        _refuse_id = value;
                    }

                }
                public bool HasRefuse_id
                {
                    get
                    {
                        return this.has_field.has_field(0);
                    }
                }
                /// <summary>
                /// Tag 1, string, with presence bit 1. Presence is set even when null is assigned.
                /// </summary>
                public string player_name
                {
                    get { return _player_name; }
                    set
                    {
                        this.has_field.set_field(1, true);
                        _player_name = value;
                    }

                }
                public bool HasPlayer_name
                {
                    get
                    {
                        return this.has_field.has_field(1);
                    }
                }
                /// <summary>
                /// Two known tags. Everything else goes through the skipping branch.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                                {
                                    this.refuse_id = this.deserialize.read_integer();
                                    break;
                                }
                            case 1:
                                {
                                    this.player_name = this.deserialize.read_string();
                                    break;
                                }
                            default:
                                {
                                    //当遇到未知tag字段时将其跳过; 前向兼容
                                    this.deserialize.read_unknow_data();
                                    break;
                                }

                        }
                    }
                }
                /// <summary>
                /// Writes up to two fields, each only when its bit is set.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        
                        this.serialize.write_integer(this.refuse_id, 0);
                    }
                    if (this.has_field.has_field(1))
                    {
                        
                        this.serialize.write_string(this.player_name, 1);
                    }
                    return this.serialize.close();
                }
                
                private long _refuse_id;

                private string _player_name;

                private static int max_field_count = 2;
            }
        }
        /// <summary>
        /// Outer class for a refreshed pending-request list. Its request holds a single list of
        /// relation_friend_req_info under tag 0.
        /// </summary>
        public class relation_refresh_friend_req_list
        {
            public relation_refresh_friend_req_list()
            {
            }
            public class request : Sproto.SprotoTypeBase
            {
                public request()
                    : base(max_field_count)
                {
                }
                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    this.decode();
                }
                /// <summary>
                /// The list reference is stored as given. Assigning an empty list still marks tag 0
                /// present, which differs from never assigning it.
                /// </summary>
                public System.Collections.Generic.List<SprotoType.s2c.relation_friend_req_info> req_list
                {
                    get { return _req_list; }
                    set
                    {
                        this.has_field.set_field(0, true);
                        _req_list = value;
                    }

                }
                public bool HasReq_list
                {
                    get
                    {
                        return this.has_field.has_field(0);
                    }
                }
                /// <summary>
                /// Only tag 0 is known, and it yields the whole list.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                                {
                                    // Produces the full list in one call. Without tag 0, req_list
                                    // stays null.
                                    this.req_list = this.deserialize.read_obj_list<SprotoType.s2c.relation_friend_req_info>();
                                    break;
                                }
                            default:
                                {
                                    //当遇到未知tag字段时将其跳过; 前向兼容
                                    this.deserialize.read_unknow_data();
                                    break;
                                }

                        }
                    }
                }
                /// <summary>
                /// Writes the list under tag 0 when its bit is set.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        
                        // The generic write_obj overload writes the list. Its element type matches
                        // the one decode reads for tag 0.
                        this.serialize.write_obj<SprotoType.s2c.relation_friend_req_info>(this.req_list, 0);
                    }
                    return this.serialize.close();
                }
                
                private System.Collections.Generic.List<SprotoType.s2c.relation_friend_req_info> _req_list;

                private static int max_field_count = 1;
            }
        }
        /// <summary>
        /// Outer class for a single friend's status update, carried as a nested sync_info under tag
        /// 0.
        /// </summary>
        public class relation_update_player_friend_status
        {
            public relation_update_player_friend_status()
            {
            }
            public class request : Sproto.SprotoTypeBase
            {
                public request()
                    : base(max_field_count)
                {
                }
                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    this.decode();
                }
                /// <summary>
                /// Stores the nested sync_info reference under tag 0. Null still counts as present
                /// once assigned.
                /// </summary>
                public SprotoType.s2c.relation_update_player_friend_status.request.sync_info friend_sync_info
                {
                    get { return _friend_sync_info; }
                    set
                    {
                        this.has_field.set_field(0, true);
                        _friend_sync_info = value;
                    }

                }
                public bool HasFriend_sync_info
                {
                    get
                    {
                        return this.has_field.has_field(0);
                    }
                }
                /// <summary>
                /// One known tag. Other tags are skipped.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                                {
                                    // Yields this request's own sync_info type, which is separate
                                    // from relation_add_new_friend.request.sync_info.
                                    this.friend_sync_info = this.deserialize.read_obj<SprotoType.s2c.relation_update_player_friend_status.request.sync_info>();
                                    break;
                                }
                            default:
                                {
                                    //当遇到未知tag字段时将其跳过; 前向兼容
                                    this.deserialize.read_unknow_data();
                                    break;
                                }

                        }
                    }
                }
                /// <summary>
                /// Writes the nested struct under tag 0 when its bit is set.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if (this.has_field.has_field(0))
                    {
                        
                        this.serialize.write_obj(this.friend_sync_info, 0);
                    }
                    return this.serialize.close();
                }
                
                private  SprotoType.s2c.relation_update_player_friend_status.request.sync_info  _friend_sync_info;

                private static int max_field_count = 1;
                /// <summary>
                /// Friend status struct with id, name, status string and status start time under
                /// tags 0 to 3, laid out the same as the other friend summaries in this file.
                /// </summary>
                public class sync_info : Sproto.SprotoTypeBase
                {
                    public sync_info()
                        : base(max_field_count)
                    {
                    }
                    public sync_info(byte[] buffer)
                        : base(max_field_count, buffer)
                    {
                        this.decode();
                    }
                    public long player_id
                    {
                        get { return _player_id; }
                        set
                        {
                            this.has_field.set_field(0, true);
                            _player_id = value;
                        }

                    }
                    public bool HasPlayer_id
                    {
                        get
                        {
                            return this.has_field.has_field(0);
                        }
                    }
                    public string player_name
                    {
                        get { return _player_name; }
                        set
                        {
                            this.has_field.set_field(1, true);
                            _player_name = value;
                        }

                    }
                    public bool HasPlayer_name
                    {
                        get
                        {
                            return this.has_field.has_field(1);
                        }
                    }
                    public string status
                    {
                        get { return _status; }
                        set
                        {
                            this.has_field.set_field(2, true);
                            _status = value;
                        }

                    }
                    public bool HasStatus
                    {
                        get
                        {
                            return this.has_field.has_field(2);
                        }
                    }
                    public long status_start_time
                    {
                        get { return _status_start_time; }
                        set
                        {
                            this.has_field.set_field(3, true);
                            _status_start_time = value;
                        }

                    }
                    public bool HasStatus_start_time
                    {
                        get
                        {
                            return this.has_field.has_field(3);
                        }
                    }
                    /// <summary>
                    /// Tags 0 and 3 are integers and tags 1 and 2 are strings. Each case uses the
                    /// matching reader.
                    /// </summary>
                    protected override void decode()
                    {
                        int tag = -1;
                        while (-1 != (tag = this.deserialize.read_tag()))
                        {
                            switch (tag)
                            {
                                case 0:
                                    {
                                        this.player_id = this.deserialize.read_integer();
                                        break;
                                    }
                                case 1:
                                    {
                                        this.player_name = this.deserialize.read_string();
                                        break;
                                    }
                                case 2:
                                    {
                                        this.status = this.deserialize.read_string();
                                        break;
                                    }
                                case 3:
                                    {
                                        this.status_start_time = this.deserialize.read_integer();
                                        break;
                                    }
                                default:
                                    {
                                        //当遇到未知tag字段时将其跳过; 前向兼容
                                        this.deserialize.read_unknow_data();
                                        break;
                                    }

                            }
                        }
                    }
                    /// <summary>
                    /// Writes the four fields in tag order. A status update with only status set
                    /// writes just tag 2.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream)
                    {
                        this.serialize.open(stream);
                        if (this.has_field.has_field(0))
                        {
                            
                            this.serialize.write_integer(this.player_id, 0);
                        }
                        if (this.has_field.has_field(1))
                        {
                            
                            this.serialize.write_string(this.player_name, 1);
                        }
                        if (this.has_field.has_field(2))
                        {
                            
                            this.serialize.write_string(this.status, 2);
                        }
                        if (this.has_field.has_field(3))
                        {
                            
                            this.serialize.write_integer(this.status_start_time, 3);
                        }
                        return this.serialize.close();
                    }
                    
                    private long _player_id;

                    private string _player_name;

                    private string _status;

                    private long _status_start_time;

                    /// <summary>
                    /// Four fields, tags 0 to 3.
                    /// </summary>
                    private static int max_field_count = 4;
                }
            }
        }
        public partial class shop_notify_card_package_price
        {
            /// <summary>
            /// Parameterless constructor for the price-notice outer class. It holds no state.
            /// </summary>
            public shop_notify_card_package_price()
            {
            }
            public partial class request : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// Starts with every presence bit clear. The backing fields below stay at 0, 0 and
                /// null until assigned.
                /// </summary>
                public request()
                    : base(max_field_count)
                {
                }
                
                /// <summary>
                /// Backing value for the copper price. It stays 0 until set.
                /// </summary>
                private long _card_package_copper_price;

                /// <summary>
                /// Backing value for the gold price, also 0 until set.
                /// </summary>
                private long _card_package_gold_price;

                /// <summary>
                /// Backing list of discount_item entries. It stays null until assigned.
                /// </summary>
                private System.Collections.Generic.List<SprotoType.s2c.shop_notify_card_package_price.request.discount_item> _discount_list;
            }
        }
    }
}
