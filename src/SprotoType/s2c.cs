namespace SprotoType
{
    public partial class s2c
    {
        /// <summary>
        /// Does no work; the nested message types are created on their own and need no s2c
        /// instance.
        /// </summary>
        public s2c() 
        {  }
        /// <summary>
        /// Pairs a card tag with a count as two optional integers; the numbers 0 and 1 used below
        /// serve both as wire tags and as presence-bit indexes.
        /// </summary>
        public class card_num_list_info : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Field count handed to the base constructor; it matches indexes 0 and 1 used below,
            /// so adding a field at index 2 means raising it to 3.
            /// </summary>
            private static int max_field_count = 2;
            /// <summary>
            /// Builds an empty message: no presence bit is set, so encode writes no fields until a
            /// property is assigned.
            /// </summary>
            public card_num_list_info() : base(max_field_count)
            {

            }
            /// <summary>
            /// Decodes immediately: the base receives the buffer first, and decode, which takes no
            /// argument, then reads from it; a field absent from the buffer keeps its default 0 and
            /// reports false from its Has property.
            /// </summary>
            public card_num_list_info(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            private long _card_tag;
            public long card_tag
            {
                get { return this._card_tag; }
                // Marks bit 0 before storing, so any assignment, including 0, counts as present
                // and will be encoded; nothing in this class clears the bit again.
                set { base.has_field.set_field(0, true); this._card_tag = value; }
            }
            public bool HasCard_tag
            {
                // Tells an explicit 0 apart from a never-set field, since the getter returns 0 in
                // both cases.
                get { return has_field.has_field(0); }
            }
            private long _num;
            public long num
            {
                get { return this._num; }
                // Bit 1 here must match case 1 in decode and the tag in the write_integer call in
                // encode; if they drift apart, a value can be written under one tag and read back
                // into the other field.
                set { base.has_field.set_field(1, true); this._num = value; }
            }
            public bool HasNum
            {
                get { return has_field.has_field(1); }
            }

            /// <summary>
            /// Consumes the buffer tag by tag: for input carrying tags 0 and 1, both properties are
            /// set and both Has flags turn true; an empty message leaves both at 0 and false.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                // read_tag returning -1 is the only exit, so the loop ends when the deserializer
                // reports no more fields.
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag) 
                    {
                        case 0:
                            // Assigning through the property rather than the backing field is what
                            // sets the presence bit; if the same tag appears twice, the later
                            // value overwrites the earlier one.
                            card_tag = deserialize.read_integer();
                            break;
                        case 1:
                            num = deserialize.read_integer();
                            break;
                        default:
                            // Tags other than 0 and 1 are skipped rather than rejected, so a
                            // message that also carries, say, tag 2 still decodes card_tag and
                            // num.
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes the present fields to the stream between open and close; a message with only
            /// num set produces a single entry under tag 1.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream)
            {
                serialize.open(stream);
                // Checking presence rather than the value means an unset field is left out while
                // an explicit 0 is written; the checks run in ascending tag order.
                if (has_field.has_field(0))
                {
                    serialize.write_integer(card_tag, 0);
                }
                if (has_field.has_field(1))
                {
                    serialize.write_integer(num, 1);
                }
                // Returns whatever serialize.close reports once all present fields are written;
                // open has to come before any write call and close after the last one.
                return serialize.close();
            }
        }

        /// <summary>
        /// Same two-field layout as card_num_list_info, with package_type at index 0 in place of
        /// card_tag; the two classes share no code, so a change to one is not carried over to the
        /// other.
        /// </summary>
        public class card_package_num_info : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Covers indexes 0 and 1 only.
            /// </summary>
            private static int max_field_count = 2;
            public card_package_num_info() : base(max_field_count)
            {

            }
            /// <summary>
            /// Fills the fields from the buffer right away; fields not in it stay 0 with their Has
            /// flag false.
            /// </summary>
            public card_package_num_info(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            private long _package_type;
            public long package_type
            {
                get { return this._package_type; }
                // Marks bit 0 even when the value is 0, which is how HasPackage_type can report
                // true for a zero package_type.
                set { base.has_field.set_field(0, true); this._package_type = value; }
            }
            public bool HasPackage_type
            {
                get { return has_field.has_field(0); }
            }
            private long _num;
            public long num
            {
                get { return this._num; }
                // Bit 1 pairs with case 1 in decode and tag 1 in encode.
                set { base.has_field.set_field(1, true); this._num = value; }
            }
            public bool HasNum
            {
                get { return has_field.has_field(1); }
            }

            /// <summary>
            /// Routes tag 0 to package_type and tag 1 to num; any other tag goes to
            /// read_unknow_data so the loop can move on to the next tag.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag) 
                    {
                        case 0:
                            package_type = deserialize.read_integer();
                            break;
                        case 1:
                            num = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Emits package_type under tag 0 and num under tag 1, each only if assigned; an
            /// instance built with the default constructor and never touched writes no fields.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream)
            {
                serialize.open(stream);
                if (has_field.has_field(0))
                {
                    serialize.write_integer(package_type, 0);
                }
                if (has_field.has_field(1))
                {
                    serialize.write_integer(num, 1);
                }
                return serialize.close();
            }
        }

        /// <summary>
        /// Describes one offered action through fourteen optional fields: scalar integers, integer
        /// lists, a string list and two lists of nested message objects, plus a list of full card
        /// profiles. Its nested target_for_card type repeats part of these fields under its own tag
        /// numbering.
        /// </summary>
        public class gameplay_avilable_action : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Covers indexes 0 through 13; avilable_card_pair_num at index 13 is the highest,
            /// hence 14.
            /// </summary>
            private static int max_field_count = 14;
            public gameplay_avilable_action() : base(max_field_count)
            {

            }
            /// <summary>
            /// Decodes the whole tree in one call: object lists such as avilable_target_for_card
            /// and addtion_card_profile are produced by read_obj_list inside decode, so their
            /// elements are filled in when the constructor returns.
            /// </summary>
            public gameplay_avilable_action(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            private long _action;
            public long action
            {
                get { return this._action; }
                // Bit 0, written and read as a single integer under tag 0.
                set { base.has_field.set_field(0, true); this._action = value; }
            }
            public bool HasAction
            {
                get { return has_field.has_field(0); }
            }
            private System.Collections.Generic.List<long> _avilable_card;
            public System.Collections.Generic.List<long> avilable_card
            {
                get { return this._avilable_card; }
                // Stores the list reference itself; adding items to the list later does not change
                // the presence bit, and assigning null still marks bit 1.
                set { base.has_field.set_field(1, true); this._avilable_card = value; }
            }
            public bool HasAvilable_card
            {
                get { return has_field.has_field(1); }
            }
            private System.Collections.Generic.List<long> _avilable_card_target;
            public System.Collections.Generic.List<long> avilable_card_target
            {
                get { return this._avilable_card_target; }
                // Bit 2, another integer list; it sits next to avilable_card, which uses the same
                // reader and writer.
                set { base.has_field.set_field(2, true); this._avilable_card_target = value; }
            }
            public bool HasAvilable_card_target
            {
                get { return has_field.has_field(2); }
            }
            private System.Collections.Generic.List<global::SprotoType.s2c.gameplay_row_target_info> _avilable_row_target;
            public System.Collections.Generic.List<global::SprotoType.s2c.gameplay_row_target_info> avilable_row_target
            {
                get { return this._avilable_row_target; }
                // Bit 3; decoded with read_obj_list and written with write_obj, both typed to
                // gameplay_row_target_info, so the element type has to agree at both ends.
                set { base.has_field.set_field(3, true); this._avilable_row_target = value; }
            }
            public bool HasAvilable_row_target
            {
                get { return has_field.has_field(3); }
            }
            private System.Collections.Generic.List<global::SprotoType.s2c.gameplay_avilable_action.target_for_card> _avilable_target_for_card;
            public System.Collections.Generic.List<global::SprotoType.s2c.gameplay_avilable_action.target_for_card> avilable_target_for_card
            {
                get { return this._avilable_target_for_card; }
                // The element type is the nested target_for_card class below, not a top-level
                // type; the fully qualified name in decode and encode has to change with it if it
                // moves.
                set { base.has_field.set_field(4, true); this._avilable_target_for_card = value; }
            }
            public bool HasAvilable_target_for_card
            {
                get { return has_field.has_field(4); }
            }
            private System.Collections.Generic.List<string> _avilable_choice_tag;
            public System.Collections.Generic.List<string> avilable_choice_tag
            {
                get { return this._avilable_choice_tag; }
                // The only string list in this class; it goes through read_string_list and
                // write_string, unlike the integer lists, which use read_integer_list and
                // write_integer.
                set { base.has_field.set_field(5, true); this._avilable_choice_tag = value; }
            }
            public bool HasAvilable_choice_tag
            {
                get { return has_field.has_field(5); }
            }
            private long _avilable_min_card_target_num;
            public long avilable_min_card_target_num
            {
                get { return this._avilable_min_card_target_num; }
                // Bits 6 and 7 form a min/max pair; each has its own presence bit, so one can be
                // present while the other is not, and no relation between the two values is
                // enforced here.
                set { base.has_field.set_field(6, true); this._avilable_min_card_target_num = value; }
            }
            public bool HasAvilable_min_card_target_num
            {
                get { return has_field.has_field(6); }
            }
            private long _avilable_max_card_target_num;
            public long avilable_max_card_target_num
            {
                get { return this._avilable_max_card_target_num; }
                // Upper end of the pair at bit 6; stored as received.
                set { base.has_field.set_field(7, true); this._avilable_max_card_target_num = value; }
            }
            public bool HasAvilable_max_card_target_num
            {
                get { return has_field.has_field(7); }
            }
            private long _avilable_min_row_target_num;
            public long avilable_min_row_target_num
            {
                get { return this._avilable_min_row_target_num; }
                // Row-target pair at bits 8 and 9, kept independently in the same way as the
                // card-target pair.
                set { base.has_field.set_field(8, true); this._avilable_min_row_target_num = value; }
            }
            public bool HasAvilable_min_row_target_num
            {
                get { return has_field.has_field(8); }
            }
            private long _avilable_max_row_target_num;
            public long avilable_max_row_target_num
            {
                get { return this._avilable_max_row_target_num; }
                // Upper end of the row-target pair, bit 9.
                set { base.has_field.set_field(9, true); this._avilable_max_row_target_num = value; }
            }
            public bool HasAvilable_max_row_target_num
            {
                get { return has_field.has_field(9); }
            }
            private long _avilable_min_card_num;
            public long avilable_min_card_num
            {
                get { return this._avilable_min_card_num; }
                // Card-count pair at bits 10 and 11, again two separate presence bits.
                set { base.has_field.set_field(10, true); this._avilable_min_card_num = value; }
            }
            public bool HasAvilable_min_card_num
            {
                get { return has_field.has_field(10); }
            }
            private long _avilable_max_card_num;
            public long avilable_max_card_num
            {
                get { return this._avilable_max_card_num; }
                // Upper end of the card-count pair, bit 11.
                set { base.has_field.set_field(11, true); this._avilable_max_card_num = value; }
            }
            public bool HasAvilable_max_card_num
            {
                get { return has_field.has_field(11); }
            }
            private System.Collections.Generic.List<global::SprotoType.s2c.gameplay_card_profile> _addtion_card_profile;
            public System.Collections.Generic.List<global::SprotoType.s2c.gameplay_card_profile> addtion_card_profile
            {
                get { return this._addtion_card_profile; }
                // Carries full gameplay_card_profile objects at bit 12, so decoding one action can
                // decode up to eighteen fields for each profile in the list.
                set { base.has_field.set_field(12, true); this._addtion_card_profile = value; }
            }
            public bool HasAddtion_card_profile
            {
                get { return has_field.has_field(12); }
            }
            private long _avilable_card_pair_num;
            public long avilable_card_pair_num
            {
                get { return this._avilable_card_pair_num; }
                // Bit 13 is the highest index; a fifteenth field would need max_field_count raised
                // to 15.
                set { base.has_field.set_field(13, true); this._avilable_card_pair_num = value; }
            }
            public bool HasAvilable_card_pair_num
            {
                get { return has_field.has_field(13); }
            }

            /// <summary>
            /// Each case matches the reader to the field's type: read_integer for scalars,
            /// read_integer_list, read_string_list, or read_obj_list&lt;T&gt; for the typed object
            /// lists; the reader chosen for a tag has to match the writer used for the same tag in
            /// encode.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag) 
                    {
                        case 0:
                            action = deserialize.read_integer();
                            break;
                        case 1:
                            // Tag 1 is avilable_card and tag 2 below is avilable_card_target, both
                            // read with read_integer_list, so swapping the two case labels would
                            // exchange the two lists.
                            avilable_card = deserialize.read_integer_list();
                            break;
                        case 2:
                            avilable_card_target = deserialize.read_integer_list();
                            break;
                        case 3:
                            avilable_row_target = deserialize.read_obj_list<global::SprotoType.s2c.gameplay_row_target_info>();
                            break;
                        case 4:
                            // Elements are decoded as gameplay_avilable_action.target_for_card,
                            // whose own decode uses tags 0 to 6 independently of this class's
                            // tags.
                            avilable_target_for_card = deserialize.read_obj_list<global::SprotoType.s2c.gameplay_avilable_action.target_for_card>();
                            break;
                        case 5:
                            // Tag 5 is the one place in this class that reads strings.
                            avilable_choice_tag = deserialize.read_string_list();
                            break;
                        case 6:
                            avilable_min_card_target_num = deserialize.read_integer();
                            break;
                        case 7:
                            avilable_max_card_target_num = deserialize.read_integer();
                            break;
                        case 8:
                            avilable_min_row_target_num = deserialize.read_integer();
                            break;
                        case 9:
                            avilable_max_row_target_num = deserialize.read_integer();
                            break;
                        case 10:
                            avilable_min_card_num = deserialize.read_integer();
                            break;
                        case 11:
                            avilable_max_card_num = deserialize.read_integer();
                            break;
                        case 12:
                            // Tag 12 decodes each card profile with gameplay_card_profile's own
                            // eighteen-tag layout.
                            addtion_card_profile = deserialize.read_obj_list<global::SprotoType.s2c.gameplay_card_profile>();
                            break;
                        case 13:
                            avilable_card_pair_num = deserialize.read_integer();
                            break;
                        default:
                            // Skips tags above 13, so extra tags in a message do not stop this
                            // class from reading the ones it knows.
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes up to fourteen entries in tag order 0 to 13; fields never assigned are
            /// omitted entirely.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream)
            {
                serialize.open(stream);
                if (has_field.has_field(0))
                {
                    serialize.write_integer(action, 0);
                }
                if (has_field.has_field(1))
                {
                    // This write_integer call takes the List<long>, not a single long; the
                    // overload is picked from the argument type, as with the scalar calls around
                    // it.
                    serialize.write_integer(avilable_card, 1);
                }
                if (has_field.has_field(2))
                {
                    serialize.write_integer(avilable_card_target, 2);
                }
                if (has_field.has_field(3))
                {
                    // write_obj<T> is given the whole list; its type argument matches the
                    // read_obj_list<T> call for tag 3 in decode.
                    serialize.write_obj<global::SprotoType.s2c.gameplay_row_target_info>(avilable_row_target, 3);
                }
                if (has_field.has_field(4))
                {
                    serialize.write_obj<global::SprotoType.s2c.gameplay_avilable_action.target_for_card>(avilable_target_for_card, 4);
                }
                if (has_field.has_field(5))
                {
                    // write_string receives the List<string>, pairing with read_string_list for
                    // tag 5.
                    serialize.write_string(avilable_choice_tag, 5);
                }
                if (has_field.has_field(6))
                {
                    serialize.write_integer(avilable_min_card_target_num, 6);
                }
                if (has_field.has_field(7))
                {
                    serialize.write_integer(avilable_max_card_target_num, 7);
                }
                if (has_field.has_field(8))
                {
                    serialize.write_integer(avilable_min_row_target_num, 8);
                }
                if (has_field.has_field(9))
                {
                    serialize.write_integer(avilable_max_row_target_num, 9);
                }
                if (has_field.has_field(10))
                {
                    serialize.write_integer(avilable_min_card_num, 10);
                }
                if (has_field.has_field(11))
                {
                    serialize.write_integer(avilable_max_card_num, 11);
                }
                if (has_field.has_field(12))
                {
                    // Tag 12 writes the profile list; each profile's own presence bits decide
                    // which of its fields appear.
                    serialize.write_obj<global::SprotoType.s2c.gameplay_card_profile>(addtion_card_profile, 12);
                }
                if (has_field.has_field(13))
                {
                    serialize.write_integer(avilable_card_pair_num, 13);
                }
                return serialize.close();
            }
            /// <summary>
            /// Per-card targeting data nested in gameplay_avilable_action, with seven fields
            /// renumbered from 0: card_tag is 0, avilable_card_target is 1 (2 in the parent),
            /// avilable_row_target is 2 (3 in the parent), the card-target min/max are 3 and 4 (6
            /// and 7 in the parent) and the row-target min/max are 5 and 6 (8 and 9 in the parent).
            /// Moving a value between the two types therefore has to go through the properties, not
            /// the tag numbers.
            /// </summary>
            public class target_for_card : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// Seven fields, indexes 0 to 6.
                /// </summary>
                private static int max_field_count = 7;
                public target_for_card() : base(max_field_count)
                {

                }
                /// <summary>
                /// Decodes on construction; this constructor is what read_obj_list needs for the
                /// parent's tag 4 only if it builds elements from buffers, which is the same path
                /// used here.
                /// </summary>
                public target_for_card(byte[] buffer) : base(max_field_count, buffer)
                {
                    this.decode();
                }

                private long _card_tag;
                public long card_tag
                {
                    get { return this._card_tag; }
                    // Bit 0 here; the parent gameplay_avilable_action has no card_tag field, so
                    // this is the only per-entry identifier in the nested type.
                    set { base.has_field.set_field(0, true); this._card_tag = value; }
                }
                public bool HasCard_tag
                {
                    get { return has_field.has_field(0); }
                }
                private System.Collections.Generic.List<long> _avilable_card_target;
                public System.Collections.Generic.List<long> avilable_card_target
                {
                    get { return this._avilable_card_target; }
                    // Bit 1 here, though the same-named parent field uses bit 2.
                    set { base.has_field.set_field(1, true); this._avilable_card_target = value; }
                }
                public bool HasAvilable_card_target
                {
                    get { return has_field.has_field(1); }
                }
                private System.Collections.Generic.List<global::SprotoType.s2c.gameplay_row_target_info> _avilable_row_target;
                public System.Collections.Generic.List<global::SprotoType.s2c.gameplay_row_target_info> avilable_row_target
                {
                    get { return this._avilable_row_target; }
                    // Bit 2 here, bit 3 in the parent; the element type is the same
                    // gameplay_row_target_info.
                    set { base.has_field.set_field(2, true); this._avilable_row_target = value; }
                }
                public bool HasAvilable_row_target
                {
                    get { return has_field.has_field(2); }
                }
                private long _avilable_min_card_target_num;
                public long avilable_min_card_target_num
                {
                    get { return this._avilable_min_card_target_num; }
                    // Bit 3 here versus bit 6 in the parent.
                    set { base.has_field.set_field(3, true); this._avilable_min_card_target_num = value; }
                }
                public bool HasAvilable_min_card_target_num
                {
                    get { return has_field.has_field(3); }
                }
                private long _avilable_max_card_target_num;
                public long avilable_max_card_target_num
                {
                    get { return this._avilable_max_card_target_num; }
                    set { base.has_field.set_field(4, true); this._avilable_max_card_target_num = value; }
                }
                public bool HasAvilable_max_card_target_num
                {
                    get { return has_field.has_field(4); }
                }
                private long _avilable_min_row_target_num;
                public long avilable_min_row_target_num
                {
                    get { return this._avilable_min_row_target_num; }
                    set { base.has_field.set_field(5, true); this._avilable_min_row_target_num = value; }
                }
                public bool HasAvilable_min_row_target_num
                {
                    get { return has_field.has_field(5); }
                }
                private long _avilable_max_row_target_num;
                public long avilable_max_row_target_num
                {
                    get { return this._avilable_max_row_target_num; }
                    set { base.has_field.set_field(6, true); this._avilable_max_row_target_num = value; }
                }
                public bool HasAvilable_max_row_target_num
                {
                    get { return has_field.has_field(6); }
                }

                /// <summary>
                /// Same loop as the parent's decode but over tags 0 to 6; row targets are again
                /// read with read_obj_list&lt;gameplay_row_target_info&gt;, so this type decodes
                /// one more level of nesting.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag) 
                        {
                            case 0:
                                card_tag = deserialize.read_integer();
                                break;
                            case 1:
                                avilable_card_target = deserialize.read_integer_list();
                                break;
                            case 2:
                                avilable_row_target = deserialize.read_obj_list<global::SprotoType.s2c.gameplay_row_target_info>();
                                break;
                            case 3:
                                avilable_min_card_target_num = deserialize.read_integer();
                                break;
                            case 4:
                                avilable_max_card_target_num = deserialize.read_integer();
                                break;
                            case 5:
                                avilable_min_row_target_num = deserialize.read_integer();
                                break;
                            case 6:
                                avilable_max_row_target_num = deserialize.read_integer();
                                break;
                            default:
                                // Tags 7 and up are skipped without error.
                                deserialize.read_unknow_data();
                                break;
                        }
                    }
                }

                /// <summary>
                /// Writes tags 0 to 6 for assigned fields; the tag numbers here belong to this
                /// class, so avilable_min_card_target_num goes out as tag 3 here but as tag 6 from
                /// the parent.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    serialize.open(stream);
                    if (has_field.has_field(0))
                    {
                        serialize.write_integer(card_tag, 0);
                    }
                    if (has_field.has_field(1))
                    {
                        serialize.write_integer(avilable_card_target, 1);
                    }
                    if (has_field.has_field(2))
                    {
                        serialize.write_obj<global::SprotoType.s2c.gameplay_row_target_info>(avilable_row_target, 2);
                    }
                    if (has_field.has_field(3))
                    {
                        serialize.write_integer(avilable_min_card_target_num, 3);
                    }
                    if (has_field.has_field(4))
                    {
                        serialize.write_integer(avilable_max_card_target_num, 4);
                    }
                    if (has_field.has_field(5))
                    {
                        serialize.write_integer(avilable_min_row_target_num, 5);
                    }
                    if (has_field.has_field(6))
                    {
                        serialize.write_integer(avilable_max_row_target_num, 6);
                    }
                    return serialize.close();
                }
            }
        }

        /// <summary>
        /// Describes one card through eighteen optional fields, mostly integers, with one boolean
        /// and three integer lists; profiles travel in lists through
        /// gameplay_avilable_action.addtion_card_profile.
        /// </summary>
        public class gameplay_card_profile : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Indexes 0 to 17, hence 18; card_base_count_down at 17 is the highest.
            /// </summary>
            private static int max_field_count = 18;
            public gameplay_card_profile() : base(max_field_count)
            {

            }
            /// <summary>
            /// Decodes all eighteen possible tags from the buffer at construction.
            /// </summary>
            public gameplay_card_profile(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            private long _card_id;
            public long card_id
            {
                get { return this._card_id; }
                // Bit 0, while card_tag sits at bit 1; in the other types card_tag is at bit 0, so
                // tag numbers are per class and cannot be compared across types.
                set { base.has_field.set_field(0, true); this._card_id = value; }
            }
            public bool HasCard_id
            {
                get { return has_field.has_field(0); }
            }
            private long _card_tag;
            public long card_tag
            {
                get { return this._card_tag; }
                set { base.has_field.set_field(1, true); this._card_tag = value; }
            }
            public bool HasCard_tag
            {
                get { return has_field.has_field(1); }
            }
            private long _card_power;
            public long card_power
            {
                get { return this._card_power; }
                // card_power at bit 2 and card_base_power at bit 16 are independent fields with
                // separate presence bits; setting one neither sets nor changes the other.
                set { base.has_field.set_field(2, true); this._card_power = value; }
            }
            public bool HasCard_power
            {
                get { return has_field.has_field(2); }
            }
            private long _card_type;
            public long card_type
            {
                get { return this._card_type; }
                set { base.has_field.set_field(3, true); this._card_type = value; }
            }
            public bool HasCard_type
            {
                get { return has_field.has_field(3); }
            }
            private long _card_keeper;
            public long card_keeper
            {
                get { return this._card_keeper; }
                set { base.has_field.set_field(4, true); this._card_keeper = value; }
            }
            public bool HasCard_keeper
            {
                get { return has_field.has_field(4); }
            }
            private long _card_area;
            public long card_area
            {
                get { return this._card_area; }
                set { base.has_field.set_field(5, true); this._card_area = value; }
            }
            public bool HasCard_area
            {
                get { return has_field.has_field(5); }
            }
            private bool _all_see;
            public bool all_see
            {
                get { return this._all_see; }
                // A bool field: assigning false still marks bit 6, so HasAll_see separates an
                // explicit false from an unset field, which also reads false.
                set { base.has_field.set_field(6, true); this._all_see = value; }
            }
            public bool HasAll_see
            {
                get { return has_field.has_field(6); }
            }
            private System.Collections.Generic.List<long> _keyword_list;
            public System.Collections.Generic.List<long> keyword_list
            {
                get { return this._keyword_list; }
                // Integer list at bit 7; later edits to the list leave the bit untouched.
                set { base.has_field.set_field(7, true); this._keyword_list = value; }
            }
            public bool HasKeyword_list
            {
                get { return has_field.has_field(7); }
            }
            private long _row;
            public long row
            {
                get { return this._row; }
                set { base.has_field.set_field(8, true); this._row = value; }
            }
            public bool HasRow
            {
                get { return has_field.has_field(8); }
            }
            private long _position;
            public long position
            {
                get { return this._position; }
                set { base.has_field.set_field(9, true); this._position = value; }
            }
            public bool HasPosition
            {
                get { return has_field.has_field(9); }
            }
            private long _side_player;
            public long side_player
            {
                get { return this._side_player; }
                set { base.has_field.set_field(10, true); this._side_player = value; }
            }
            public bool HasSide_player
            {
                get { return has_field.has_field(10); }
            }
            private long _power_rank;
            public long power_rank
            {
                get { return this._power_rank; }
                set { base.has_field.set_field(11, true); this._power_rank = value; }
            }
            public bool HasPower_rank
            {
                get { return has_field.has_field(11); }
            }
            private System.Collections.Generic.List<long> _role;
            public System.Collections.Generic.List<long> role
            {
                get { return this._role; }
                // Integer list at bit 12, read and written the same way as keyword_list.
                set { base.has_field.set_field(12, true); this._role = value; }
            }
            public bool HasRole
            {
                get { return has_field.has_field(12); }
            }
            private System.Collections.Generic.List<long> _avilable_row;
            public System.Collections.Generic.List<long> avilable_row
            {
                get { return this._avilable_row; }
                // Integer list at bit 13.
                set { base.has_field.set_field(13, true); this._avilable_row = value; }
            }
            public bool HasAvilable_row
            {
                get { return has_field.has_field(13); }
            }
            private long _card_faction;
            public long card_faction
            {
                get { return this._card_faction; }
                set { base.has_field.set_field(14, true); this._card_faction = value; }
            }
            public bool HasCard_faction
            {
                get { return has_field.has_field(14); }
            }
            private long _card_countdown;
            public long card_countdown
            {
                get { return this._card_countdown; }
                // card_countdown at bit 15 and card_base_count_down at bit 17 are likewise
                // separate values with separate bits.
                set { base.has_field.set_field(15, true); this._card_countdown = value; }
            }
            public bool HasCard_countdown
            {
                get { return has_field.has_field(15); }
            }
            private long _card_base_power;
            public long card_base_power
            {
                get { return this._card_base_power; }
                set { base.has_field.set_field(16, true); this._card_base_power = value; }
            }
            public bool HasCard_base_power
            {
                get { return has_field.has_field(16); }
            }
            private long _card_base_count_down;
            public long card_base_count_down
            {
                get { return this._card_base_count_down; }
                set { base.has_field.set_field(17, true); this._card_base_count_down = value; }
            }
            public bool HasCard_base_count_down
            {
                get { return has_field.has_field(17); }
            }

            /// <summary>
            /// The three list tags 7, 12 and 13 use read_integer_list and tag 6 uses read_boolean;
            /// every other known tag is a single integer.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag) 
                    {
                        case 0:
                            card_id = deserialize.read_integer();
                            break;
                        case 1:
                            card_tag = deserialize.read_integer();
                            break;
                        case 2:
                            card_power = deserialize.read_integer();
                            break;
                        case 3:
                            card_type = deserialize.read_integer();
                            break;
                        case 4:
                            card_keeper = deserialize.read_integer();
                            break;
                        case 5:
                            card_area = deserialize.read_integer();
                            break;
                        case 6:
                            // read_boolean pairs with write_boolean for tag 6 in encode.
                            all_see = deserialize.read_boolean();
                            break;
                        case 7:
                            keyword_list = deserialize.read_integer_list();
                            break;
                        case 8:
                            row = deserialize.read_integer();
                            break;
                        case 9:
                            position = deserialize.read_integer();
                            break;
                        case 10:
                            side_player = deserialize.read_integer();
                            break;
                        case 11:
                            power_rank = deserialize.read_integer();
                            break;
                        case 12:
                            role = deserialize.read_integer_list();
                            break;
                        case 13:
                            avilable_row = deserialize.read_integer_list();
                            break;
                        case 14:
                            card_faction = deserialize.read_integer();
                            break;
                        case 15:
                            card_countdown = deserialize.read_integer();
                            break;
                        case 16:
                            card_base_power = deserialize.read_integer();
                            break;
                        case 17:
                            card_base_count_down = deserialize.read_integer();
                            break;
                        default:
                            // Tags above 17 are skipped.
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes up to eighteen entries; for a profile with only card_id = 5 and all_see =
            /// false assigned, two entries go out, tag 0 and tag 6, because false counts as
            /// assigned.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream)
            {
                serialize.open(stream);
                if (has_field.has_field(0))
                {
                    serialize.write_integer(card_id, 0);
                }
                if (has_field.has_field(1))
                {
                    serialize.write_integer(card_tag, 1);
                }
                if (has_field.has_field(2))
                {
                    serialize.write_integer(card_power, 2);
                }
                if (has_field.has_field(3))
                {
                    serialize.write_integer(card_type, 3);
                }
                if (has_field.has_field(4))
                {
                    serialize.write_integer(card_keeper, 4);
                }
                if (has_field.has_field(5))
                {
                    serialize.write_integer(card_area, 5);
                }
                if (has_field.has_field(6))
                {
                    // The only boolean write in this class.
                    serialize.write_boolean(all_see, 6);
                }
                if (has_field.has_field(7))
                {
                    serialize.write_integer(keyword_list, 7);
                }
                if (has_field.has_field(8))
                {
                    serialize.write_integer(row, 8);
                }
                if (has_field.has_field(9))
                {
                    serialize.write_integer(position, 9);
                }
                if (has_field.has_field(10))
                {
                    serialize.write_integer(side_player, 10);
                }
                if (has_field.has_field(11))
                {
                    serialize.write_integer(power_rank, 11);
                }
                if (has_field.has_field(12))
                {
                    serialize.write_integer(role, 12);
                }
                if (has_field.has_field(13))
                {
                    serialize.write_integer(avilable_row, 13);
                }
                if (has_field.has_field(14))
                {
                    serialize.write_integer(card_faction, 14);
                }
                if (has_field.has_field(15))
                {
                    serialize.write_integer(card_countdown, 15);
                }
                if (has_field.has_field(16))
                {
                    serialize.write_integer(card_base_power, 16);
                }
                if (has_field.has_field(17))
                {
                    serialize.write_integer(card_base_count_down, 17);
                }
                return serialize.close();
            }
        }

        /// <summary>
        /// Plain container with no base class and no fields; the message data lives in the nested
        /// request type.
        /// </summary>
        public class gameplay_enter_idle
        {
            public gameplay_enter_idle()
            {

            }
            /// <summary>
            /// Five-field request whose last field is a list of gameplay_avilable_action, so
            /// decoding it pulls in actions, their target_for_card entries, card profiles and
            /// row-target lists.
            /// </summary>
            public class request : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// Indexes 0 to 4.
                /// </summary>
                private static int max_field_count = 5;
                public request() : base(max_field_count)
                {

                }
                /// <summary>
                /// Decoding here can go several levels deep through avilable_action, all within
                /// this one constructor call.
                /// </summary>
                public request(byte[] buffer) : base(max_field_count, buffer)
                {
                    this.decode();
                }

                private long _timeout;
                public long timeout
                {
                    get { return this._timeout; }
                    // Bit 0; a timeout of 0 that was assigned is still encoded.
                    set { base.has_field.set_field(0, true); this._timeout = value; }
                }
                public bool HasTimeout
                {
                    get { return has_field.has_field(0); }
                }
                private long _player_id;
                public long player_id
                {
                    get { return this._player_id; }
                    set { base.has_field.set_field(1, true); this._player_id = value; }
                }
                public bool HasPlayer_id
                {
                    get { return has_field.has_field(1); }
                }
                private bool _reset_timer;
                public bool reset_timer
                {
                    get { return this._reset_timer; }
                    // bool at bit 2: an assigned false is written, unlike an unset field, which is
                    // left out.
                    set { base.has_field.set_field(2, true); this._reset_timer = value; }
                }
                public bool HasReset_timer
                {
                    get { return has_field.has_field(2); }
                }
                private long _start_click;
                public long start_click
                {
                    get { return this._start_click; }
                    set { base.has_field.set_field(3, true); this._start_click = value; }
                }
                public bool HasStart_click
                {
                    get { return has_field.has_field(3); }
                }
                private System.Collections.Generic.List<global::SprotoType.s2c.gameplay_avilable_action> _avilable_action;
                public System.Collections.Generic.List<global::SprotoType.s2c.gameplay_avilable_action> avilable_action
                {
                    get { return this._avilable_action; }
                    // Holds the list reference; the elements are gameplay_avilable_action messages
                    // with their own presence bits, independent of this bit 4.
                    set { base.has_field.set_field(4, true); this._avilable_action = value; }
                }
                public bool HasAvilable_action
                {
                    get { return has_field.has_field(4); }
                }

                /// <summary>
                /// Tag 2 is the only boolean and tag 4 uses read_obj_list; tags 0, 1 and 3 use
                /// read_integer.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag) 
                        {
                            case 0:
                                timeout = deserialize.read_integer();
                                break;
                            case 1:
                                player_id = deserialize.read_integer();
                                break;
                            case 2:
                                reset_timer = deserialize.read_boolean();
                                break;
                            case 3:
                                start_click = deserialize.read_integer();
                                break;
                            case 4:
                                avilable_action = deserialize.read_obj_list<global::SprotoType.s2c.gameplay_avilable_action>();
                                break;
                            default:
                                // Tags 5 and up are skipped.
                                deserialize.read_unknow_data();
                                break;
                        }
                    }
                }

                /// <summary>
                /// Emits up to five entries in tag order; avilable_action is passed to
                /// write_obj&lt;gameplay_avilable_action&gt; as a whole list.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    serialize.open(stream);
                    if (has_field.has_field(0))
                    {
                        serialize.write_integer(timeout, 0);
                    }
                    if (has_field.has_field(1))
                    {
                        serialize.write_integer(player_id, 1);
                    }
                    if (has_field.has_field(2))
                    {
                        serialize.write_boolean(reset_timer, 2);
                    }
                    if (has_field.has_field(3))
                    {
                        serialize.write_integer(start_click, 3);
                    }
                    if (has_field.has_field(4))
                    {
                        serialize.write_obj<global::SprotoType.s2c.gameplay_avilable_action>(avilable_action, 4);
                    }
                    return serialize.close();
                }
            }
        }

        /// <summary>
        /// Four optional fields, the first a string and the rest integers.
        /// </summary>
        public class gameplay_field_effect : Sproto.SprotoTypeBase
        {
            /// <summary>
            /// Indexes 0 to 3.
            /// </summary>
            private static int max_field_count = 4;
            public gameplay_field_effect() : base(max_field_count)
            {

            }
            public gameplay_field_effect(byte[] buffer) : base(max_field_count, buffer)
            {
                this.decode();
            }

            private string _field_effect_tag;
            public string field_effect_tag
            {
                get { return this._field_effect_tag; }
                // Any assignment marks bit 0, including null, so HasField_effect_tag reports
                // assignment, not whether a string is there.
                set { base.has_field.set_field(0, true); this._field_effect_tag = value; }
            }
            public bool HasField_effect_tag
            {
                get { return has_field.has_field(0); }
            }
            private long _field_card_tag;
            public long field_card_tag
            {
                get { return this._field_card_tag; }
                // Bit 1, an integer, unlike the string at bit 0.
                set { base.has_field.set_field(1, true); this._field_card_tag = value; }
            }
            public bool HasField_card_tag
            {
                get { return has_field.has_field(1); }
            }
            private long _field_side_id;
            public long field_side_id
            {
                get { return this._field_side_id; }
                set { base.has_field.set_field(2, true); this._field_side_id = value; }
            }
            public bool HasField_side_id
            {
                get { return has_field.has_field(2); }
            }
            private long _field_row;
            public long field_row
            {
                get { return this._field_row; }
                set { base.has_field.set_field(3, true); this._field_row = value; }
            }
            public bool HasField_row
            {
                get { return has_field.has_field(3); }
            }

            /// <summary>
            /// Tag 0 uses read_string; tags 1 to 3 are integers.
            /// </summary>
            protected override void decode()
            {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag()))
                {
                    switch (tag) 
                    {
                        case 0:
                            field_effect_tag = deserialize.read_string();
                            break;
                        case 1:
                            field_card_tag = deserialize.read_integer();
                            break;
                        case 2:
                            field_side_id = deserialize.read_integer();
                            break;
                        case 3:
                            field_row = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            // Tags 4 and up are skipped.
                            break;
                    }
                }
            }

            /// <summary>
            /// write_string for tag 0 pairs with read_string in decode; the integer fields follow
            /// in tag order.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream)
            {
                serialize.open(stream);
                if (has_field.has_field(0))
                {
                    serialize.write_string(field_effect_tag, 0);
                }
                if (has_field.has_field(1))
                {
                    serialize.write_integer(field_card_tag, 1);
                }
                if (has_field.has_field(2))
                {
                    serialize.write_integer(field_side_id, 2);
                }
                if (has_field.has_field(3))
                {
                    serialize.write_integer(field_row, 3);
                }
                return serialize.close();
            }
        }

        /// <summary>
        /// Container for a request that holds only player_id.
        /// </summary>
        public class gameplay_finish_operation
        {
            public gameplay_finish_operation()
            {

            }
            public class request : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// One field, index 0.
                /// </summary>
                private static int max_field_count = 1;
                public request() : base(max_field_count)
                {

                }
                /// <summary>
                /// Decodes on construction; a buffer without tag 0 leaves player_id at 0 and
                /// HasPlayer_id false.
                /// </summary>
                public request(byte[] buffer) : base(max_field_count, buffer)
                {
                    this.decode();
                }

                private long _player_id;
                public long player_id
                {
                    get { return this._player_id; }
                    set { base.has_field.set_field(0, true); this._player_id = value; }
                }
                public bool HasPlayer_id
                {
                    get { return has_field.has_field(0); }
                }

                /// <summary>
                /// Only tag 0 is read into player_id; every other tag is skipped.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag) 
                        {
                            case 0:
                                player_id = deserialize.read_integer();
                                break;
                            default:
                                deserialize.read_unknow_data();
                                break;
                        }
                    }
                }

                /// <summary>
                /// Writes player_id under tag 0 if assigned, otherwise nothing between open and
                /// close.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream)
                {
                    serialize.open(stream);
                    if (has_field.has_field(0))
                    {
                        serialize.write_integer(player_id, 0);
                    }
                    return serialize.close();
                }
            }
        }

        public partial class gameplay_game_complete
        {
            /// <summary>
            /// Nothing to initialise; the data is in the nested request.
            /// </summary>
            public gameplay_game_complete()
            {

            }
            public partial class request : Sproto.SprotoTypeBase
            {
                /// <summary>
                /// Builds an empty request with no presence bit set.
                /// </summary>
                public request() : base(max_field_count)
                {

                }
                /// <summary>
                /// Decodes on construction, like the other request types.
                /// </summary>
                public request(byte[] buffer) : base(max_field_count, buffer)
                {
                    this.decode();
                }

                private System.Collections.Generic.List<long> _winner_list;
                public System.Collections.Generic.List<long> winner_list
                {
                    get { return this._winner_list; }
                    // Bit 0 stores the list reference; later changes to the list's contents leave
                    // the presence bit as it is.
                    set { base.has_field.set_field(0, true); this._winner_list = value; }
                }
                public bool HasWinner_list
                {
                    // Reports whether winner_list was assigned, not whether the list has any
                    // entries.
                    get { return has_field.has_field(0); }
                }
                private global::SprotoType.s2c.gameplay_game_complete.request.daily_reward_info _daily_reward_list;
                public global::SprotoType.s2c.gameplay_game_complete.request.daily_reward_info daily_reward_list
                {
                    get { return this._daily_reward_list; }
                    // Holds one daily_reward_info object nested in request, not a list; assigning
                    // it, even to null, marks bit 1.
                    set { base.has_field.set_field(1, true); this._daily_reward_list = value; }
                }
                public bool HasDaily_reward_list
                {
                    get { return has_field.has_field(1); }
                }
                private global::SprotoType.s2c.gameplay_game_complete.request.game_complete_info _game_info;
            }
        }
    }
}
