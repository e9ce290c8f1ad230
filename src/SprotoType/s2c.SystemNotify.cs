/*
 * Defines the payloads for server-to-client notifications: event reward entries, a card reward
 * pool, payment rewards, purchasable payment offers and player base info. Each payload is a
 * SprotoTypeBase subclass that pairs private backing fields with a per-index presence flag in
 * has_field. A property setter stores the value and marks its index. encode visits indices in
 * ascending order and writes only the marked fields, using the index as the wire tag. The byte[]
 * constructor hands the buffer to the base and then calls decode, which reads tags until read_tag
 * returns -1 and routes each known tag through the matching setter. Nested lists and objects
 * decode into further SprotoTypeBase types, so a whole message tree is rebuilt recursively.
 */
using System.Collections.Generic;
using Sproto;


namespace SprotoType
{
    public partial class s2c
    {
        public partial class system_notify_active_event_list
        {
            public partial class request : SprotoTypeBase
            {
                public partial class event_reward_info : SprotoTypeBase
                {
                    /// <summary>
                    /// Serializes the event reward entry. Each field is written only when its
                    /// presence flag is set, and the tag handed to each writer is the same index
                    /// that was tested. For example, if only reward_id and progress were assigned,
                    /// the output carries tags 0 and 6 and nothing else; the receiver sees every
                    /// other field as absent, not as zero or false.
                    /// </summary>
                    public override int encode(SprotoStream stream)
                    {
                        // open must come before any write and close must come after the last one;
                        // every write in between goes to the stream bound here. Moving a write
                        // outside that bracket would separate it from this message.
                        this.serialize.open(stream);
                        // Index 0 holds reward_id. The flag test, not the field's value, decides
                        // whether the field is sent, so an assigned 0 is still written.
                        if (this.has_field.has_field(0))
                        {
                            this.serialize.write_integer(this.reward_id, 0);
                        }
                        if (this.has_field.has_field(1))
                        {
                            // checkpoint is the only string in this entry and goes out under tag
                            // 1.
                            this.serialize.write_string(this.checkpoint, 1);
                        }
                        if (this.has_field.has_field(2))
                        {
                            // auto_reward is written as a boolean under tag 2. Because presence is
                            // tracked separately, an explicitly assigned false is still sent.
                            this.serialize.write_boolean(this.auto_reward, 2);
                        }
                        if (this.has_field.has_field(3))
                        {
                            // reward_count is an integer under tag 3.
                            this.serialize.write_integer(this.reward_count, 3);
                        }
                        if (this.has_field.has_field(4))
                        {
                            // reward_list and cost are passed to the non-generic write_obj
                            // overload. The nested reward_info and reward_cost classes below are
                            // separate SprotoTypeBase types with their own encode and field
                            // counts.
                            this.serialize.write_obj(this.reward_list, 4);
                        }
                        if (this.has_field.has_field(5))
                        {
                            this.serialize.write_obj(this.cost, 5);
                        }
                        if (this.has_field.has_field(6))
                        {
                            // progress (tag 6) and progress_max (tag 7) are independent flags. A
                            // receiver can get one without the other and must check each one's
                            // presence.
                            this.serialize.write_integer(this.progress, 6);
                        }
                        if (this.has_field.has_field(7))
                        {
                            this.serialize.write_integer(this.progress_max, 7);
                        }
                        if (this.has_field.has_field(8))
                        {
                            // start_time (tag 8) and end_time (tag 9) are plain integers. Nothing
                            // here checks their order or range.
                            this.serialize.write_integer(this.start_time, 8);
                        }
                        if (this.has_field.has_field(9))
                        {
                            this.serialize.write_integer(this.end_time, 9);
                        }
                        if (this.has_field.has_field(10))
                        {
                            // jump_target and ignore_time are booleans at tags 10 and 11, the
                            // highest indices this entry writes.
                            this.serialize.write_boolean(this.jump_target, 10);
                        }
                        if (this.has_field.has_field(11))
                        {
                            this.serialize.write_boolean(this.ignore_time, 11);
                        }
                        // Finishes the message. The int returned by close is passed back unchanged
                        // as encode's result.
                        return this.serialize.close();
                    }

                    /// <summary>
                    /// Twelve slots, matching tags 0 through 11 in encode. A new field would need
                    /// this count raised along with a matching flag index and tag. Each nested
                    /// class declares its own field with this name, and inside those classes that
                    /// field hides this one.
                    /// </summary>
                    private static int max_field_count = 12;

                    /// <summary>
                    /// Cost entry with two integer fields: item_tag at index and tag 0, and count
                    /// at index and tag 1.
                    /// </summary>
                    public class reward_cost : SprotoTypeBase
                    {

                        /// <summary>
                        /// Both start at 0 and stay 0 until set or decoded. Only HasItem_tag and
                        /// HasCount tell an absent value apart from a real zero.
                        /// </summary>
                        private long _item_tag;
                        private long _count;

                        /// <summary>
                        /// Builds an empty cost to be filled through the setters before encode. It
                        /// passes this class's own count of 2, not the enclosing 12.
                        /// </summary>
                        public reward_cost() : base(max_field_count)
                        {

                        }

                        /// <summary>
                        /// decode runs after the base constructor has taken the buffer, so every
                        /// field found in the data is set and flagged by the time construction
                        /// returns.
                        /// </summary>
                        public reward_cost(byte[] buffer) : base(max_field_count, buffer)
                        {
                            this.decode();
                        }

                        /// <summary>
                        /// The setter marks index 0 before storing the value, and it marks it
                        /// whatever the value is. Assigning 0 therefore counts as present, and
                        /// encode will write it.
                        /// </summary>
                        public long item_tag
                        {
                            set
                            {
                                has_field.set_field(0, true);
                                _item_tag = value;
                            }
                            get
                            {
                                return this._item_tag;
                            }
                        }

                        /// <summary>
                        /// Reads only the presence flag. Use it to tell a field that was never sent
                        /// from one that was sent as 0.
                        /// </summary>
                        public bool HasItem_tag
                        {
                            get { return has_field.has_field(0); }
                        }

                        /// <summary>
                        /// Index 1 must agree with the tag used in encode and the case label in
                        /// decode, or a round trip would put the value in the wrong field.
                        /// </summary>
                        public long count
                        {
                            set
                            {
                                has_field.set_field(1, true);
                                _count = value;
                            }
                            get
                            {
                                return this._count;
                            }
                        }

                        public bool HasCount
                        {
                            get { return has_field.has_field(1); }
                        }


                        /// <summary>
                        /// Reads tag after tag until the deserializer reports -1. Fields may arrive
                        /// in any order: a buffer holding tag 1 then tag 0 sets count and then
                        /// item_tag, with the same result as the reverse order. If a tag repeats,
                        /// the later value overwrites the earlier one.
                        /// </summary>
                        protected override void decode()
                        {
                            // -1 is the sentinel that read_tag returns when no fields remain. The
                            // starting value is only a placeholder, because the loop condition
                            // assigns tag before testing it.
                            int tag = -1;
                            while (-1 != (tag = this.deserialize.read_tag()))
                            {
                                switch (tag)
                                {
                                    case 0:
                                        // Assigning through the property rather than the backing
                                        // field also sets the presence flag. A decoded object
                                        // therefore re-encodes exactly the known fields it
                                        // received.
                                        this.item_tag = this.deserialize.read_integer();
                                        break;

                                    case 1:
                                        this.count = this.deserialize.read_integer();
                                        break;

                                    default:
                                        // An unknown tag still has its value consumed so that the
                                        // next read_tag starts at the next field. The value is
                                        // discarded, so re-encoding this object drops any field it
                                        // did not recognize.
                                        this.deserialize.read_unknow_data();
                                        break;
                                }
                            }
                        }

                        /// <summary>
                        /// Writes item_tag and then count, each only if flagged. With neither
                        /// flagged, the output is just what open and close produce.
                        /// </summary>
                        public override int encode(SprotoStream stream)
                        {
                            this.serialize.open(stream);

                            if (this.has_field.has_field(0))
                            {
                                this.serialize.write_integer(this.item_tag, 0);
                            }

                            if (this.has_field.has_field(1))
                            {
                                this.serialize.write_integer(this.count, 1);
                            }
                            return this.serialize.close();
                        }

                        /// <summary>
                        /// Two slots for tags 0 and 1. Within reward_cost this hides the enclosing
                        /// class's count of 12.
                        /// </summary>
                        private static int max_field_count = 2;
                    }

                    /// <summary>
                    /// Reward bundle made of two lists: item rewards at tag 0 and card rewards at
                    /// tag 1, each holding elements of another s2c type.
                    /// </summary>
                    public class reward_info : SprotoTypeBase
                    {

                        /// <summary>
                        /// Both lists are null until assigned or decoded. Check HasItem_reward and
                        /// HasCard_reward before walking them.
                        /// </summary>
                        private List<SprotoType.s2c.system_item_info> _item_reward;
                        private List<SprotoType.s2c.card_num_list_info> _card_reward;

                        /// <summary>
                        /// Creates an empty bundle for the caller to fill before encode.
                        /// </summary>
                        public reward_info() : base(max_field_count)
                        {

                        }

                        /// <summary>
                        /// Decodes at once from the buffer, so the lists that were present in the
                        /// data are populated on return.
                        /// </summary>
                        public reward_info(byte[] buffer) : base(max_field_count, buffer)
                        {
                            this.decode();
                        }

                        /// <summary>
                        /// The setter keeps the caller's list reference without copying it. Changes
                        /// the caller makes to that list later are visible to a following encode.
                        /// Assigning null still marks the field present.
                        /// </summary>
                        public List<SprotoType.s2c.system_item_info> item_reward
                        {
                            set
                            {
                                has_field.set_field(0, true);
                                _item_reward = value;
                            }
                            get
                            {
                                return this._item_reward;
                            }
                        }

                        /// <summary>
                        /// True once item_reward has been assigned, whether by a caller or by
                        /// decode.
                        /// </summary>
                        public bool HasItem_reward
                        {
                            get { return has_field.has_field(0); }
                        }

                        /// <summary>
                        /// Card rewards use card_num_list_info elements and sit at index 1.
                        /// </summary>
                        public List<SprotoType.s2c.card_num_list_info> card_reward
                        {
                            set
                            {
                                has_field.set_field(1, true);
                                _card_reward = value;
                            }
                            get
                            {
                                return this._card_reward;
                            }
                        }

                        public bool HasCard_reward
                        {
                            get { return has_field.has_field(1); }
                        }


                        /// <summary>
                        /// Each list tag is decoded in one call into a new list of typed elements.
                        /// Unrecognized tags are skipped.
                        /// </summary>
                        protected override void decode()
                        {
                            int tag = -1;
                            while (-1 != (tag = this.deserialize.read_tag()))
                            {
                                switch (tag)
                                {
                                    case 0:
                                        // read_obj_list is given the element type, so each element
                                        // is built as a system_item_info.
                                        this.item_reward = this.deserialize.read_obj_list<SprotoType.s2c.system_item_info>();
                                        break;

                                    case 1:
                                        // Same pattern as tag 0, but the elements are
                                        // card_num_list_info.
                                        this.card_reward = this.deserialize.read_obj_list<SprotoType.s2c.card_num_list_info>();
                                        break;

                                    default:
                                        this.deserialize.read_unknow_data();
                                        break;
                                }
                            }
                        }

                        /// <summary>
                        /// Writes each list that was flagged, using the generic write_obj with the
                        /// element type that decode expects for that tag.
                        /// </summary>
                        public override int encode(SprotoStream stream)
                        {
                            this.serialize.open(stream);

                            if (this.has_field.has_field(0))
                            {
                                // The type argument must match the one decode passes to
                                // read_obj_list for tag 0, or a round trip would misread the
                                // elements.
                                this.serialize.write_obj<SprotoType.s2c.system_item_info>(this.item_reward, 0);
                            }

                            if (this.has_field.has_field(1))
                            {
                                this.serialize.write_obj<SprotoType.s2c.card_num_list_info>(this.card_reward, 1);
                            }
                            return this.serialize.close();
                        }

                        /// <summary>
                        /// Two slots for the two list tags. Within reward_info this hides the
                        /// enclosing count of 12.
                        /// </summary>
                        private static int max_field_count = 2;
                    }
                }
            }

        }

        /// <summary>
        /// Holds no state of its own. It only groups the request payload for this notification.
        /// </summary>
        public class system_notify_last_card_reward_pool
        {
            public system_notify_last_card_reward_pool()
            {

            }

            /// <summary>
            /// Payload carrying one list at tag 0, daily_card_reward_pool, whose elements are the
            /// last_card_info class defined inside this request.
            /// </summary>
            public class request : SprotoTypeBase
            {

                /// <summary>
                /// This list holds last_card_info objects. player_base_info has a field of the same
                /// name that is a list of plain longs, so the two must not be confused.
                /// </summary>
                private List<SprotoType.s2c.system_notify_last_card_reward_pool.request.last_card_info> _daily_card_reward_pool;

                /// <summary>
                /// Empty request for a caller to fill before encode.
                /// </summary>
                public request() : base(max_field_count)
                {

                }

                /// <summary>
                /// Decodes on construction, so the pool list is set if the buffer contained tag 0.
                /// </summary>
                public request(byte[] buffer) : base(max_field_count, buffer)
                {
                    this.decode();
                }

                /// <summary>
                /// Assigning the list, even an empty one or null, marks index 0 present.
                /// </summary>
                public List<SprotoType.s2c.system_notify_last_card_reward_pool.request.last_card_info> daily_card_reward_pool
                {
                    set
                    {
                        has_field.set_field(0, true);
                        _daily_card_reward_pool = value;
                    }
                    get
                    {
                        return this._daily_card_reward_pool;
                    }
                }

                /// <summary>
                /// Lets a reader tell a pool that was never sent from one that was sent.
                /// </summary>
                public bool HasDaily_card_reward_pool
                {
                    get { return has_field.has_field(0); }
                }


                /// <summary>
                /// Only tag 0 is recognized. Every other tag is skipped, and its value is lost on
                /// re-encode.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                                // Builds the whole element list in one call, decoding each element
                                // as a last_card_info.
                                this.daily_card_reward_pool = this.deserialize.read_obj_list<SprotoType.s2c.system_notify_last_card_reward_pool.request.last_card_info>();
                                break;

                            default:
                                this.deserialize.read_unknow_data();
                                break;
                        }
                    }
                }

                /// <summary>
                /// If the pool was never set, nothing is written between open and close.
                /// </summary>
                public override int encode(SprotoStream stream)
                {
                    this.serialize.open(stream);

                    if (this.has_field.has_field(0))
                    {
                        // Writes the list through the generic write_obj with the same element type
                        // decode reads.
                        this.serialize.write_obj<SprotoType.s2c.system_notify_last_card_reward_pool.request.last_card_info>(this.daily_card_reward_pool, 0);
                    }
                    return this.serialize.close();
                }

                /// <summary>
                /// One slot, for the single list tag.
                /// </summary>
                private static int max_field_count = 1;

                /// <summary>
                /// Pool entry that pairs an integer card_tag at tag 0 with a boolean earn at tag 1.
                /// </summary>
                public class last_card_info : SprotoTypeBase
                {

                    /// <summary>
                    /// These default to 0 and false when absent. HasCard_tag and HasEarn are the
                    /// only way to see whether either value was actually received.
                    /// </summary>
                    private long _card_tag;
                    private bool _earn;

                    /// <summary>
                    /// Empty entry to fill before encode.
                    /// </summary>
                    public last_card_info() : base(max_field_count)
                    {

                    }

                    /// <summary>
                    /// Decodes immediately, so card_tag and earn are set if the buffer held them.
                    /// </summary>
                    public last_card_info(byte[] buffer) : base(max_field_count, buffer)
                    {
                        this.decode();
                    }

                    /// <summary>
                    /// Index 0 is shared by the presence flag, the encode tag and the decode case.
                    /// </summary>
                    public long card_tag
                    {
                        set
                        {
                            has_field.set_field(0, true);
                            _card_tag = value;
                        }
                        get
                        {
                            return this._card_tag;
                        }
                    }

                    public bool HasCard_tag
                    {
                        get { return has_field.has_field(0); }
                    }

                    /// <summary>
                    /// Setting false still marks index 1 present, so an explicit false is sent,
                    /// while an entry that never had earn assigned sends nothing for it.
                    /// </summary>
                    public bool earn
                    {
                        set
                        {
                            has_field.set_field(1, true);
                            _earn = value;
                        }
                        get
                        {
                            return this._earn;
                        }
                    }

                    public bool HasEarn
                    {
                        get { return has_field.has_field(1); }
                    }


                    /// <summary>
                    /// Handles tags 0 and 1 in any order. A repeated tag overwrites the earlier
                    /// value, and an unknown tag is skipped.
                    /// </summary>
                    protected override void decode()
                    {
                        int tag = -1;
                        while (-1 != (tag = this.deserialize.read_tag()))
                        {
                            switch (tag)
                            {
                                case 0:
                                    this.card_tag = this.deserialize.read_integer();
                                    break;

                                case 1:
                                    // Read as a boolean to match write_boolean in encode for the
                                    // same tag.
                                    this.earn = this.deserialize.read_boolean();
                                    break;

                                default:
                                    this.deserialize.read_unknow_data();
                                    break;
                            }
                        }
                    }

                    /// <summary>
                    /// Writes card_tag and earn in tag order, each only when flagged.
                    /// </summary>
                    public override int encode(SprotoStream stream)
                    {
                        this.serialize.open(stream);

                        if (this.has_field.has_field(0))
                        {
                            this.serialize.write_integer(this.card_tag, 0);
                        }

                        if (this.has_field.has_field(1))
                        {
                            this.serialize.write_boolean(this.earn, 1);
                        }
                        return this.serialize.close();
                    }

                    /// <summary>
                    /// Two slots, hiding the enclosing request's count of 1 inside this class.
                    /// </summary>
                    private static int max_field_count = 2;
                }
            }
        }

        /// <summary>
        /// Holds no state itself and only groups its request payload.
        /// </summary>
        public class system_notify_payment_reward
        {
            public system_notify_payment_reward()
            {

            }

            /// <summary>
            /// Payload with a single list of system_item_info at tag 0.
            /// </summary>
            public class request : SprotoTypeBase
            {

                /// <summary>
                /// Null until set or decoded. HasPayment_reward says whether the list came in.
                /// </summary>
                private List<SprotoType.s2c.system_item_info> _payment_reward;

                public request() : base(max_field_count)
                {

                }

                /// <summary>
                /// Decodes the buffer at construction.
                /// </summary>
                public request(byte[] buffer) : base(max_field_count, buffer)
                {
                    this.decode();
                }

                /// <summary>
                /// Stores the caller's list reference and marks index 0, even when the list is null
                /// or empty.
                /// </summary>
                public List<SprotoType.s2c.system_item_info> payment_reward
                {
                    set
                    {
                        has_field.set_field(0, true);
                        _payment_reward = value;
                    }
                    get
                    {
                        return this._payment_reward;
                    }
                }

                public bool HasPayment_reward
                {
                    get { return has_field.has_field(0); }
                }


                /// <summary>
                /// Fills payment_reward from tag 0 and skips every other tag.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                                // Element type system_item_info must match the type argument
                                // encode writes for tag 0.
                                this.payment_reward = this.deserialize.read_obj_list<SprotoType.s2c.system_item_info>();
                                break;

                            default:
                                this.deserialize.read_unknow_data();
                                break;
                        }
                    }
                }

                /// <summary>
                /// Writes the list only if flagged. Otherwise the message holds no fields.
                /// </summary>
                public override int encode(SprotoStream stream)
                {
                    this.serialize.open(stream);

                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_obj<SprotoType.s2c.system_item_info>(this.payment_reward, 0);
                    }
                    return this.serialize.close();
                }

                /// <summary>
                /// One slot for the single list.
                /// </summary>
                private static int max_field_count = 1;
            }
        }

        /// <summary>
        /// Holds no state itself and groups the request that lists purchasable payment offers.
        /// </summary>
        public class system_notify_player_avilable_payment
        {
            public system_notify_player_avilable_payment()
            {

            }

            /// <summary>
            /// Payload with one list, available_payment, at tag 0. Its elements are the
            /// payment_info class defined below, which in turn holds payment_produce_id lists.
            /// </summary>
            public class request : SprotoTypeBase
            {

                /// <summary>
                /// The list and each payment_info element in it are separate SprotoTypeBase
                /// objects, each carrying its own presence flags.
                /// </summary>
                private List<SprotoType.s2c.system_notify_player_avilable_payment.request.payment_info> _available_payment;

                public request() : base(max_field_count)
                {

                }

                /// <summary>
                /// Decoding cascades: each payment_info in the list decodes its own fields,
                /// including its nested produce_id list.
                /// </summary>
                public request(byte[] buffer) : base(max_field_count, buffer)
                {
                    this.decode();
                }

                /// <summary>
                /// Marks index 0 whenever assigned, whatever the list holds.
                /// </summary>
                public List<SprotoType.s2c.system_notify_player_avilable_payment.request.payment_info> available_payment
                {
                    set
                    {
                        has_field.set_field(0, true);
                        _available_payment = value;
                    }
                    get
                    {
                        return this._available_payment;
                    }
                }

                public bool HasAvailable_payment
                {
                    get { return has_field.has_field(0); }
                }


                /// <summary>
                /// Recognizes tag 0 only and skips every other tag.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                                // Each element is decoded as payment_info through read_obj_list.
                                this.available_payment = this.deserialize.read_obj_list<SprotoType.s2c.system_notify_player_avilable_payment.request.payment_info>();
                                break;

                            default:
                                this.deserialize.read_unknow_data();
                                break;
                        }
                    }
                }

                /// <summary>
                /// With available_payment unset, the message carries no fields.
                /// </summary>
                public override int encode(SprotoStream stream)
                {
                    this.serialize.open(stream);

                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_obj<SprotoType.s2c.system_notify_player_avilable_payment.request.payment_info>(this.available_payment, 0);
                    }
                    return this.serialize.close();
                }

                /// <summary>
                /// One slot for the single list.
                /// </summary>
                private static int max_field_count = 1;

                /// <summary>
                /// One payment offer with twelve fields at tags 0 through 11. Its fields use
                /// integers, strings, string lists and object lists, and each field type has a
                /// matching read call in decode and write call in encode.
                /// </summary>
                public class payment_info : SprotoTypeBase
                {

                    /// <summary>
                    /// Integers default to 0 and references to null until set or decoded. Check the
                    /// Has* property before trusting a value.
                    /// </summary>
                    private long _payment_id;
                    /// <summary>
                    /// fee is carried as a string, not an integer, so any numeric handling is left
                    /// to the reader.
                    /// </summary>
                    private string _fee;
                    /// <summary>
                    /// A list of payment_produce_id objects. That class also has a string property
                    /// named produce_id, so the name means a list here and a string there.
                    /// </summary>
                    private List<SprotoType.s2c.system_notify_player_avilable_payment.request.payment_produce_id> _produce_id;
                    private string _icon_id;
                    /// <summary>
                    /// Three string lists at tags 4, 5 and 6, decoded with read_string_list and
                    /// written by passing the whole list to write_string.
                    /// </summary>
                    private List<string> _avilable_channel;
                    private List<string> _avilable_platform;
                    private List<string> _avilable_client_channel;
                    private string _subject;
                    private string _body;
                    /// <summary>
                    /// max_count is an integer at tag 9. Nothing here checks its range.
                    /// </summary>
                    private long _max_count;
                    /// <summary>
                    /// Uses the same system_item_info element type as the payment reward
                    /// notification above.
                    /// </summary>
                    private List<SprotoType.s2c.system_item_info> _payment_reward;
                    private long _payment_type;

                    public payment_info() : base(max_field_count)
                    {

                    }

                    /// <summary>
                    /// Decodes on construction. When this offer comes from the enclosing request's
                    /// list, it is built as one element of that list.
                    /// </summary>
                    public payment_info(byte[] buffer) : base(max_field_count, buffer)
                    {
                        this.decode();
                    }

                    /// <summary>
                    /// Each setter in this class marks its own index, 0 through 11, in declaration
                    /// order, and these indices match the tags in encode and the case labels in
                    /// decode.
                    /// </summary>
                    public long payment_id
                    {
                        set
                        {
                            has_field.set_field(0, true);
                            _payment_id = value;
                        }
                        get
                        {
                            return this._payment_id;
                        }
                    }

                    public bool HasPayment_id
                    {
                        get { return has_field.has_field(0); }
                    }

                    /// <summary>
                    /// Marks index 1 even for null or an empty string, so encode will try to write
                    /// it.
                    /// </summary>
                    public string fee
                    {
                        set
                        {
                            has_field.set_field(1, true);
                            _fee = value;
                        }
                        get
                        {
                            return this._fee;
                        }
                    }

                    public bool HasFee
                    {
                        get { return has_field.has_field(1); }
                    }

                    /// <summary>
                    /// Marks index 2 and keeps the caller's list reference.
                    /// </summary>
                    public List<SprotoType.s2c.system_notify_player_avilable_payment.request.payment_produce_id> produce_id
                    {
                        set
                        {
                            has_field.set_field(2, true);
                            _produce_id = value;
                        }
                        get
                        {
                            return this._produce_id;
                        }
                    }

                    public bool HasProduce_id
                    {
                        get { return has_field.has_field(2); }
                    }

                    public string icon_id
                    {
                        set
                        {
                            has_field.set_field(3, true);
                            _icon_id = value;
                        }
                        get
                        {
                            return this._icon_id;
                        }
                    }

                    public bool HasIcon_id
                    {
                        get { return has_field.has_field(3); }
                    }

                    /// <summary>
                    /// Index 4. The setter stores the reference without copying, so the caller's
                    /// later edits to the list affect encode.
                    /// </summary>
                    public List<string> avilable_channel
                    {
                        set
                        {
                            has_field.set_field(4, true);
                            _avilable_channel = value;
                        }
                        get
                        {
                            return this._avilable_channel;
                        }
                    }

                    public bool HasAvilable_channel
                    {
                        get { return has_field.has_field(4); }
                    }

                    /// <summary>
                    /// Index 5, same handling as the other string lists.
                    /// </summary>
                    public List<string> avilable_platform
                    {
                        set
                        {
                            has_field.set_field(5, true);
                            _avilable_platform = value;
                        }
                        get
                        {
                            return this._avilable_platform;
                        }
                    }

                    public bool HasAvilable_platform
                    {
                        get { return has_field.has_field(5); }
                    }

                    /// <summary>
                    /// Index 6 is the last of the three string lists.
                    /// </summary>
                    public List<string> avilable_client_channel
                    {
                        set
                        {
                            has_field.set_field(6, true);
                            _avilable_client_channel = value;
                        }
                        get
                        {
                            return this._avilable_client_channel;
                        }
                    }

                    public bool HasAvilable_client_channel
                    {
                        get { return has_field.has_field(6); }
                    }

                    /// <summary>
                    /// subject (index 7) and body (index 8) are independent strings with separate
                    /// flags.
                    /// </summary>
                    public string subject
                    {
                        set
                        {
                            has_field.set_field(7, true);
                            _subject = value;
                        }
                        get
                        {
                            return this._subject;
                        }
                    }

                    public bool HasSubject
                    {
                        get { return has_field.has_field(7); }
                    }

                    public string body
                    {
                        set
                        {
                            has_field.set_field(8, true);
                            _body = value;
                        }
                        get
                        {
                            return this._body;
                        }
                    }

                    public bool HasBody
                    {
                        get { return has_field.has_field(8); }
                    }

                    /// <summary>
                    /// Index 9. An assigned 0 is still flagged and sent.
                    /// </summary>
                    public long max_count
                    {
                        set
                        {
                            has_field.set_field(9, true);
                            _max_count = value;
                        }
                        get
                        {
                            return this._max_count;
                        }
                    }

                    public bool HasMax_count
                    {
                        get { return has_field.has_field(9); }
                    }

                    /// <summary>
                    /// Index 10. This list is independent of the payment reward notification's list
                    /// even though the element type is the same.
                    /// </summary>
                    public List<SprotoType.s2c.system_item_info> payment_reward
                    {
                        set
                        {
                            has_field.set_field(10, true);
                            _payment_reward = value;
                        }
                        get
                        {
                            return this._payment_reward;
                        }
                    }

                    public bool HasPayment_reward
                    {
                        get { return has_field.has_field(10); }
                    }

                    /// <summary>
                    /// Index 11, the highest one, which is why this class has twelve slots.
                    /// </summary>
                    public long payment_type
                    {
                        set
                        {
                            has_field.set_field(11, true);
                            _payment_type = value;
                        }
                        get
                        {
                            return this._payment_type;
                        }
                    }

                    public bool HasPayment_type
                    {
                        get { return has_field.has_field(11); }
                    }


                    /// <summary>
                    /// Routes each tag to the read call for its field type: integer, string, string
                    /// list or object list. If decode and encode disagree on the type for a tag, a
                    /// round trip breaks. Unknown tags are skipped and not kept.
                    /// </summary>
                    protected override void decode()
                    {
                        int tag = -1;
                        while (-1 != (tag = this.deserialize.read_tag()))
                        {
                            switch (tag)
                            {
                                case 0:
                                    this.payment_id = this.deserialize.read_integer();
                                    break;

                                case 1:
                                    this.fee = this.deserialize.read_string();
                                    break;

                                case 2:
                                    // Decodes each element as payment_produce_id, the sibling
                                    // class declared later in this request.
                                    this.produce_id = this.deserialize.read_obj_list<SprotoType.s2c.system_notify_player_avilable_payment.request.payment_produce_id>();
                                    break;

                                case 3:
                                    this.icon_id = this.deserialize.read_string();
                                    break;

                                case 4:
                                    // Tags 4, 5 and 6 each produce a whole list of strings in one
                                    // read.
                                    this.avilable_channel = this.deserialize.read_string_list();
                                    break;

                                case 5:
                                    this.avilable_platform = this.deserialize.read_string_list();
                                    break;

                                case 6:
                                    this.avilable_client_channel = this.deserialize.read_string_list();
                                    break;

                                case 7:
                                    this.subject = this.deserialize.read_string();
                                    break;

                                case 8:
                                    this.body = this.deserialize.read_string();
                                    break;

                                case 9:
                                    this.max_count = this.deserialize.read_integer();
                                    break;

                                case 10:
                                    // Element type system_item_info, matching the write_obj type
                                    // argument at tag 10.
                                    this.payment_reward = this.deserialize.read_obj_list<SprotoType.s2c.system_item_info>();
                                    break;

                                case 11:
                                    this.payment_type = this.deserialize.read_integer();
                                    break;

                                default:
                                    this.deserialize.read_unknow_data();
                                    break;
                            }
                        }
                    }

                    /// <summary>
                    /// Writes the flagged fields in tag order from 0 to 11. The writer is chosen by
                    /// field type, with string lists going through write_string.
                    /// </summary>
                    public override int encode(SprotoStream stream)
                    {
                        this.serialize.open(stream);

                        if (this.has_field.has_field(0))
                        {
                            this.serialize.write_integer(this.payment_id, 0);
                        }

                        if (this.has_field.has_field(1))
                        {
                            this.serialize.write_string(this.fee, 1);
                        }

                        if (this.has_field.has_field(2))
                        {
                            // The generic type argument must match the read_obj_list type used for
                            // tag 2.
                            this.serialize.write_obj<SprotoType.s2c.system_notify_player_avilable_payment.request.payment_produce_id>(this.produce_id, 2);
                        }

                        if (this.has_field.has_field(3))
                        {
                            this.serialize.write_string(this.icon_id, 3);
                        }

                        if (this.has_field.has_field(4))
                        {
                            // The string list is handed to write_string, and decode reads the same
                            // tag back with read_string_list.
                            this.serialize.write_string(this.avilable_channel, 4);
                        }

                        if (this.has_field.has_field(5))
                        {
                            this.serialize.write_string(this.avilable_platform, 5);
                        }

                        if (this.has_field.has_field(6))
                        {
                            this.serialize.write_string(this.avilable_client_channel, 6);
                        }

                        if (this.has_field.has_field(7))
                        {
                            this.serialize.write_string(this.subject, 7);
                        }

                        if (this.has_field.has_field(8))
                        {
                            this.serialize.write_string(this.body, 8);
                        }

                        if (this.has_field.has_field(9))
                        {
                            this.serialize.write_integer(this.max_count, 9);
                        }

                        if (this.has_field.has_field(10))
                        {
                            this.serialize.write_obj<SprotoType.s2c.system_item_info>(this.payment_reward, 10);
                        }

                        if (this.has_field.has_field(11))
                        {
                            this.serialize.write_integer(this.payment_type, 11);
                        }
                        // Returns close's int as encode's result, as in every other payload here.
                        return this.serialize.close();
                    }

                    /// <summary>
                    /// Twelve slots for tags 0 through 11.
                    /// </summary>
                    private static int max_field_count = 12;
                }

                /// <summary>
                /// Pairs a channel string at tag 0 with a produce_id string at tag 1. payment_info
                /// holds a list of these in its own produce_id field.
                /// </summary>
                public class payment_produce_id : SprotoTypeBase
                {

                    private string _channel;
                    private string _produce_id;

                    /// <summary>
                    /// Empty instance to fill before encode.
                    /// </summary>
                    public payment_produce_id() : base(max_field_count)
                    {

                    }

                    /// <summary>
                    /// Decodes at construction, normally as one element of a payment_info
                    /// produce_id list.
                    /// </summary>
                    public payment_produce_id(byte[] buffer) : base(max_field_count, buffer)
                    {
                        this.decode();
                    }

                    /// <summary>
                    /// Marks index 0 even when assigned null.
                    /// </summary>
                    public string channel
                    {
                        set
                        {
                            has_field.set_field(0, true);
                            _channel = value;
                        }
                        get
                        {
                            return this._channel;
                        }
                    }

                    public bool HasChannel
                    {
                        get { return has_field.has_field(0); }
                    }

                    /// <summary>
                    /// This produce_id is a single string at index 1. It is a different field from
                    /// payment_info's list of the same name.
                    /// </summary>
                    public string produce_id
                    {
                        set
                        {
                            has_field.set_field(1, true);
                            _produce_id = value;
                        }
                        get
                        {
                            return this._produce_id;
                        }
                    }

                    public bool HasProduce_id
                    {
                        get { return has_field.has_field(1); }
                    }


                    /// <summary>
                    /// Two string tags are recognized, in any order. Others are skipped.
                    /// </summary>
                    protected override void decode()
                    {
                        int tag = -1;
                        while (-1 != (tag = this.deserialize.read_tag()))
                        {
                            switch (tag)
                            {
                                case 0:
                                    this.channel = this.deserialize.read_string();
                                    break;

                                case 1:
                                    this.produce_id = this.deserialize.read_string();
                                    break;

                                default:
                                    this.deserialize.read_unknow_data();
                                    break;
                            }
                        }
                    }

                    /// <summary>
                    /// Writes channel and then produce_id, each only if flagged.
                    /// </summary>
                    public override int encode(SprotoStream stream)
                    {
                        this.serialize.open(stream);

                        if (this.has_field.has_field(0))
                        {
                            this.serialize.write_string(this.channel, 0);
                        }

                        if (this.has_field.has_field(1))
                        {
                            this.serialize.write_string(this.produce_id, 1);
                        }
                        return this.serialize.close();
                    }

                    /// <summary>
                    /// Two slots, hiding the request's count of 1 inside this class.
                    /// </summary>
                    private static int max_field_count = 2;
                }
            }
        }

        public partial class system_notify_player_base_info
        {
            /// <summary>
            /// Holds no state itself and only groups the base-info request.
            /// </summary>
            public system_notify_player_base_info()
            {

            }

            public partial class request : SprotoTypeBase
            {

                /// <summary>
                /// A single nested object, not a list, so decode uses read_obj and encode uses the
                /// non-generic write_obj.
                /// </summary>
                private SprotoType.s2c.system_notify_player_base_info.request.player_base_info _base_info;

                public request() : base(max_field_count)
                {

                }

                /// <summary>
                /// Decoding cascades into player_base_info, which fills its own fields from the
                /// nested data.
                /// </summary>
                public request(byte[] buffer) : base(max_field_count, buffer)
                {
                    this.decode();
                }

                /// <summary>
                /// Marks index 0 and stores the object reference without copying it.
                /// </summary>
                public SprotoType.s2c.system_notify_player_base_info.request.player_base_info base_info
                {
                    set
                    {
                        has_field.set_field(0, true);
                        _base_info = value;
                    }
                    get
                    {
                        return this._base_info;
                    }
                }

                /// <summary>
                /// True once base_info has been assigned by a caller or by decode.
                /// </summary>
                public bool HasBase_info
                {
                    get { return has_field.has_field(0); }
                }


                /// <summary>
                /// Handles tag 0 only, reading one object instead of a list.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = this.deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                            case 0:
                                // The type argument determines that the nested data is decoded as
                                // player_base_info.
                                this.base_info = this.deserialize.read_obj<SprotoType.s2c.system_notify_player_base_info.request.player_base_info>();
                                break;

                            default:
                                this.deserialize.read_unknow_data();
                                break;
                        }
                    }
                }

                /// <summary>
                /// Writes the nested object at tag 0 when flagged. Otherwise the message carries no
                /// fields.
                /// </summary>
                public override int encode(SprotoStream stream)
                {
                    this.serialize.open(stream);

                    if (this.has_field.has_field(0))
                    {
                        this.serialize.write_obj(this.base_info, 0);
                    }
                    return this.serialize.close();
                }

                /// <summary>
                /// One slot for the single nested object.
                /// </summary>
                private static int max_field_count = 1;

                /// <summary>
                /// Pairs faction (tag 0) with exp (tag 1), both integers. player_base_info keeps a
                /// list of these in mission_faction_exp.
                /// </summary>
                public class mission_exp_info : SprotoTypeBase
                {

                    /// <summary>
                    /// Both default to 0 when absent. HasFaction and HasExp say whether each value
                    /// was received.
                    /// </summary>
                    private long _faction;
                    private long _exp;

                    public mission_exp_info() : base(max_field_count)
                    {

                    }

                    /// <summary>
                    /// Decodes immediately, normally as an element of the mission_faction_exp list.
                    /// </summary>
                    public mission_exp_info(byte[] buffer) : base(max_field_count, buffer)
                    {
                        this.decode();
                    }

                    /// <summary>
                    /// Index 0, shared by the flag, the encode tag and the decode case.
                    /// </summary>
                    public long faction
                    {
                        set
                        {
                            has_field.set_field(0, true);
                            _faction = value;
                        }
                        get
                        {
                            return this._faction;
                        }
                    }

                    public bool HasFaction
                    {
                        get { return has_field.has_field(0); }
                    }

                    public long exp
                    {
                        set
                        {
                            has_field.set_field(1, true);
                            _exp = value;
                        }
                        get
                        {
                            return this._exp;
                        }
                    }

                    public bool HasExp
                    {
                        get { return has_field.has_field(1); }
                    }


                    /// <summary>
                    /// Reads faction and exp in any order and skips unknown tags.
                    /// </summary>
                    protected override void decode()
                    {
                        int tag = -1;
                        while (-1 != (tag = this.deserialize.read_tag()))
                        {
                            switch (tag)
                            {
                                case 0:
                                    this.faction = this.deserialize.read_integer();
                                    break;

                                case 1:
                                    this.exp = this.deserialize.read_integer();
                                    break;

                                default:
                                    this.deserialize.read_unknow_data();
                                    break;
                            }
                        }
                    }

                    /// <summary>
                    /// Writes faction and then exp, each only when its flag is set.
                    /// </summary>
                    public override int encode(SprotoStream stream)
                    {
                        this.serialize.open(stream);

                        if (this.has_field.has_field(0))
                        {
                            this.serialize.write_integer(this.faction, 0);
                        }

                        if (this.has_field.has_field(1))
                        {
                            this.serialize.write_integer(this.exp, 1);
                        }
                        return this.serialize.close();
                    }

                    /// <summary>
                    /// Two slots, hiding the request's count of 1 inside this class.
                    /// </summary>
                    private static int max_field_count = 2;
                }

                public partial class player_base_info : SprotoTypeBase
                {

                    /// <summary>
                    /// Backing fields for the player snapshot. The setters assign presence indices
                    /// in declaration order, with name at 0 and matchmaking_ranked_max_energy at
                    /// 27. Integers default to 0, booleans to false and lists and strings to null
                    /// until set.
                    /// </summary>
                    private string _name;
                    private long _player_id;
                    /// <summary>
                    /// Element types come from other s2c types. personal_card_set uses
                    /// system_card_set, and card_package_num_list uses card_package_num_info.
                    /// </summary>
                    private List<SprotoType.s2c.system_card_set> _personal_card_set;
                    private List<long> _package_selecting_card;
                    private List<SprotoType.s2c.card_package_num_info> _card_package_num_list;
                    private long _copper;
                    private long _gold;
                    private List<SprotoType.s2c.card_num_list_info> _avilable_card;
                    private long _daily_task_level;
                    private long _daily_task_point;
                    private long _daily_avilable_task_point;
                    private long _daily_task_max_point;
                    private long _daily_next_card_reward_cost;
                    /// <summary>
                    /// A list of plain longs. The last card reward pool notification's field of the
                    /// same name holds last_card_info objects instead.
                    /// </summary>
                    private List<long> _daily_card_reward_pool;
                    private long _dust;
                    private long _stone;
                    private long _sign_reward_count;
                    private long _sign_max_reward_count;
                    private long _continuity_login_count;
                    private long _player_title_id;
                    private long _player_icon_id;
                    private long _vip;
                    private long _vip_end_time;
                    /// <summary>
                    /// unlock_mission_level and rewardable_mission_level are separate long lists
                    /// with independent presence flags.
                    /// </summary>
                    private List<long> _unlock_mission_level;
                    private List<long> _rewardable_mission_level;
                    private long _matchmaking_ranked_mark;
                    private long _matchmaking_ranked_highest_mark;
                    private long _matchmaking_ranked_max_energy;
                    private long _matchmaking_ranked_energy;
                    private bool _guide_enable;
                    private bool _guide_all_finished;
                    private long _guide_current_index;
                    private long _matchmaking_ranked_game_ranking;
                    /// <summary>
                    /// Holds mission_exp_info objects, which is the sibling class above, one per
                    /// faction with its exp value.
                    /// </summary>
                    private List<SprotoType.s2c.system_notify_player_base_info.request.mission_exp_info> _mission_faction_exp;
                    private long _mission_max_exp;
                    private long _mission_free_faction;
                    private List<long> _unlock_system;
                    private long _game_exp;
                    private long _card_fragment;
                    private long _faction_war_faction;
                    private long _faction_war_loyalpoint;

                    /// <summary>
                    /// Empty snapshot for a caller to fill through the setters.
                    /// </summary>
                    public player_base_info() : base(max_field_count)
                    {

                    }

                    /// <summary>
                    /// Decodes the buffer at construction, so every field present in the data is
                    /// set and flagged on return.
                    /// </summary>
                    public player_base_info(byte[] buffer) : base(max_field_count, buffer)
                    {
                        this.decode();
                    }

                    /// <summary>
                    /// Index 0. Assigning null still marks the name present.
                    /// </summary>
                    public string name
                    {
                        set
                        {
                            has_field.set_field(0, true);
                            _name = value;
                        }
                        get
                        {
                            return this._name;
                        }
                    }

                    public bool HasName
                    {
                        get { return has_field.has_field(0); }
                    }

                    public long player_id
                    {
                        set
                        {
                            has_field.set_field(1, true);
                            _player_id = value;
                        }
                        get
                        {
                            return this._player_id;
                        }
                    }

                    public bool HasPlayer_id
                    {
                        get { return has_field.has_field(1); }
                    }

                    /// <summary>
                    /// Index 2. The list reference is kept as passed, with no copy.
                    /// </summary>
                    public List<SprotoType.s2c.system_card_set> personal_card_set
                    {
                        set
                        {
                            has_field.set_field(2, true);
                            _personal_card_set = value;
                        }
                        get
                        {
                            return this._personal_card_set;
                        }
                    }

                    public bool HasPersonal_card_set
                    {
                        get { return has_field.has_field(2); }
                    }

                    /// <summary>
                    /// Index 3, a list of plain longs.
                    /// </summary>
                    public List<long> package_selecting_card
                    {
                        set
                        {
                            has_field.set_field(3, true);
                            _package_selecting_card = value;
                        }
                        get
                        {
                            return this._package_selecting_card;
                        }
                    }

                    public bool HasPackage_selecting_card
                    {
                        get { return has_field.has_field(3); }
                    }

                    public List<SprotoType.s2c.card_package_num_info> card_package_num_list
                    {
                        set
                        {
                            has_field.set_field(4, true);
                            _card_package_num_list = value;
                        }
                        get
                        {
                            return this._card_package_num_list;
                        }
                    }

                    public bool HasCard_package_num_list
                    {
                        get { return has_field.has_field(4); }
                    }

                    /// <summary>
                    /// copper (5) and gold (6) are independent integers. Each can be present
                    /// without the other.
                    /// </summary>
                    public long copper
                    {
                        set
                        {
                            has_field.set_field(5, true);
                            _copper = value;
                        }
                        get
                        {
                            return this._copper;
                        }
                    }

                    public bool HasCopper
                    {
                        get { return has_field.has_field(5); }
                    }

                    public long gold
                    {
                        set
                        {
                            has_field.set_field(6, true);
                            _gold = value;
                        }
                        get
                        {
                            return this._gold;
                        }
                    }

                    public bool HasGold
                    {
                        get { return has_field.has_field(6); }
                    }

                    /// <summary>
                    /// Index 7, with card_num_list_info elements, the same type reward_info uses
                    /// for card_reward.
                    /// </summary>
                    public List<SprotoType.s2c.card_num_list_info> avilable_card
                    {
                        set
                        {
                            has_field.set_field(7, true);
                            _avilable_card = value;
                        }
                        get
                        {
                            return this._avilable_card;
                        }
                    }

                    public bool HasAvilable_card
                    {
                        get { return has_field.has_field(7); }
                    }

                    /// <summary>
                    /// Indices 8 through 12 hold the daily task values. Nothing here relates level,
                    /// point, available point and max point to one another, so readers must check
                    /// each flag on its own.
                    /// </summary>
                    public long daily_task_level
                    {
                        set
                        {
                            has_field.set_field(8, true);
                            _daily_task_level = value;
                        }
                        get
                        {
                            return this._daily_task_level;
                        }
                    }

                    public bool HasDaily_task_level
                    {
                        get { return has_field.has_field(8); }
                    }

                    public long daily_task_point
                    {
                        set
                        {
                            has_field.set_field(9, true);
                            _daily_task_point = value;
                        }
                        get
                        {
                            return this._daily_task_point;
                        }
                    }

                    public bool HasDaily_task_point
                    {
                        get { return has_field.has_field(9); }
                    }

                    public long daily_avilable_task_point
                    {
                        set
                        {
                            has_field.set_field(10, true);
                            _daily_avilable_task_point = value;
                        }
                        get
                        {
                            return this._daily_avilable_task_point;
                        }
                    }

                    public bool HasDaily_avilable_task_point
                    {
                        get { return has_field.has_field(10); }
                    }

                    public long daily_task_max_point
                    {
                        set
                        {
                            has_field.set_field(11, true);
                            _daily_task_max_point = value;
                        }
                        get
                        {
                            return this._daily_task_max_point;
                        }
                    }

                    public bool HasDaily_task_max_point
                    {
                        get { return has_field.has_field(11); }
                    }

                    public long daily_next_card_reward_cost
                    {
                        set
                        {
                            has_field.set_field(12, true);
                            _daily_next_card_reward_cost = value;
                        }
                        get
                        {
                            return this._daily_next_card_reward_cost;
                        }
                    }

                    public bool HasDaily_next_card_reward_cost
                    {
                        get { return has_field.has_field(12); }
                    }

                    /// <summary>
                    /// Index 13. Stores the caller's list of longs without copying it.
                    /// </summary>
                    public List<long> daily_card_reward_pool
                    {
                        set
                        {
                            has_field.set_field(13, true);
                            _daily_card_reward_pool = value;
                        }
                        get
                        {
                            return this._daily_card_reward_pool;
                        }
                    }

                    public bool HasDaily_card_reward_pool
                    {
                        get { return has_field.has_field(13); }
                    }

                    /// <summary>
                    /// dust (14) and stone (15) are separate integer balances.
                    /// </summary>
                    public long dust
                    {
                        set
                        {
                            has_field.set_field(14, true);
                            _dust = value;
                        }
                        get
                        {
                            return this._dust;
                        }
                    }

                    public bool HasDust
                    {
                        get { return has_field.has_field(14); }
                    }

                    public long stone
                    {
                        set
                        {
                            has_field.set_field(15, true);
                            _stone = value;
                        }
                        get
                        {
                            return this._stone;
                        }
                    }

                    public bool HasStone
                    {
                        get { return has_field.has_field(15); }
                    }

                    /// <summary>
                    /// sign_reward_count (16) and sign_max_reward_count (17) are independent.
                    /// Nothing here keeps the count at or below the max.
                    /// </summary>
                    public long sign_reward_count
                    {
                        set
                        {
                            has_field.set_field(16, true);
                            _sign_reward_count = value;
                        }
                        get
                        {
                            return this._sign_reward_count;
                        }
                    }

                    public bool HasSign_reward_count
                    {
                        get { return has_field.has_field(16); }
                    }

                    public long sign_max_reward_count
                    {
                        set
                        {
                            has_field.set_field(17, true);
                            _sign_max_reward_count = value;
                        }
                        get
                        {
                            return this._sign_max_reward_count;
                        }
                    }

                    public bool HasSign_max_reward_count
                    {
                        get { return has_field.has_field(17); }
                    }

                    /// <summary>
                    /// Index 18.
                    /// </summary>
                    public long continuity_login_count
                    {
                        set
                        {
                            has_field.set_field(18, true);
                            _continuity_login_count = value;
                        }
                        get
                        {
                            return this._continuity_login_count;
                        }
                    }

                    public bool HasContinuity_login_count
                    {
                        get { return has_field.has_field(18); }
                    }

                    /// <summary>
                    /// player_title_id (19) and player_icon_id (20) are plain integers.
                    /// </summary>
                    public long player_title_id
                    {
                        set
                        {
                            has_field.set_field(19, true);
                            _player_title_id = value;
                        }
                        get
                        {
                            return this._player_title_id;
                        }
                    }

                    public bool HasPlayer_title_id
                    {
                        get { return has_field.has_field(19); }
                    }

                    public long player_icon_id
                    {
                        set
                        {
                            has_field.set_field(20, true);
                            _player_icon_id = value;
                        }
                        get
                        {
                            return this._player_icon_id;
                        }
                    }

                    public bool HasPlayer_icon_id
                    {
                        get { return has_field.has_field(20); }
                    }

                    /// <summary>
                    /// vip (21) and vip_end_time (22) have separate flags, so either can arrive
                    /// without the other.
                    /// </summary>
                    public long vip
                    {
                        set
                        {
                            has_field.set_field(21, true);
                            _vip = value;
                        }
                        get
                        {
                            return this._vip;
                        }
                    }

                    public bool HasVip
                    {
                        get { return has_field.has_field(21); }
                    }

                    public long vip_end_time
                    {
                        set
                        {
                            has_field.set_field(22, true);
                            _vip_end_time = value;
                        }
                        get
                        {
                            return this._vip_end_time;
                        }
                    }

                    public bool HasVip_end_time
                    {
                        get { return has_field.has_field(22); }
                    }

                    /// <summary>
                    /// Index 23, a list of longs. The list stays null when it was never sent.
                    /// </summary>
                    public List<long> unlock_mission_level
                    {
                        set
                        {
                            has_field.set_field(23, true);
                            _unlock_mission_level = value;
                        }
                        get
                        {
                            return this._unlock_mission_level;
                        }
                    }

                    public bool HasUnlock_mission_level
                    {
                        get { return has_field.has_field(23); }
                    }

                    /// <summary>
                    /// Index 24, independent of the unlock list.
                    /// </summary>
                    public List<long> rewardable_mission_level
                    {
                        set
                        {
                            has_field.set_field(24, true);
                            _rewardable_mission_level = value;
                        }
                        get
                        {
                            return this._rewardable_mission_level;
                        }
                    }

                    public bool HasRewardable_mission_level
                    {
                        get { return has_field.has_field(24); }
                    }

                    /// <summary>
                    /// Index 25. A ranked mark of 0 that was actually sent still shows as present.
                    /// </summary>
                    public long matchmaking_ranked_mark
                    {
                        set
                        {
                            has_field.set_field(25, true);
                            _matchmaking_ranked_mark = value;
                        }
                        get
                        {
                            return this._matchmaking_ranked_mark;
                        }
                    }

                    public bool HasMatchmaking_ranked_mark
                    {
                        get { return has_field.has_field(25); }
                    }

                    /// <summary>
                    /// Index 26. Nothing here compares it against matchmaking_ranked_mark.
                    /// </summary>
                    public long matchmaking_ranked_highest_mark
                    {
                        set
                        {
                            has_field.set_field(26, true);
                            _matchmaking_ranked_highest_mark = value;
                        }
                        get
                        {
                            return this._matchmaking_ranked_highest_mark;
                        }
                    }

                    public bool HasMatchmaking_ranked_highest_mark
                    {
                        get { return has_field.has_field(26); }
                    }

                    /// <summary>
                    /// Index 27, the highest index among the setters shown here. Assigning marks
                    /// the field present even when the value is 0.
                    /// </summary>
                    public long matchmaking_ranked_max_energy
                    {
                        set
                        {
                            has_field.set_field(27, true);
                            _matchmaking_ranked_max_energy = value;
                        }
                        get
                        {
                            return this._matchmaking_ranked_max_energy;
                        }
                    }
                }
            }
        }
    }
}
