/*
 * Client-to-server gameplay messages as sproto types: each nested class wraps one request class
 * whose fields travel as numbered tags. Every property setter marks its tag in has_field before
 * storing the value, and encode writes only marked tags, in ascending order, between
 * serialize.open and serialize.close. For requests with fields, the byte-array constructor passes
 * the buffer to the base class and then calls decode. decode loops on read_tag until it returns
 * -1, sends each tag through the matching setter and skips unknown tags. The three requests
 * without fields encode an empty body.
 */
namespace SprotoType
{
    /// <summary>
    /// Container for the client-to-server messages; it holds only nested message classes and no
    /// state or methods of its own.
    /// </summary>
    public class c2s
    {

        /// <summary>
        /// Request payload is two integers: source_card_id on tag 0 and target_deck on tag 1.
        /// </summary>
        public class gameplay_add_card_into_deck {
            public class request : Sproto.SprotoTypeBase {
                /// <summary>
                /// An unset field reads as 0, the same as a field sent as 0, so the Has properties
                /// are the only way to tell the two apart.
                /// </summary>
                private long _source_card_id;
                private long _target_deck;
                /// <summary>
                /// Empty request for sending: no tag is marked yet, so encoding it unchanged writes
                /// no fields at all.
                /// </summary>
                public request () : base(max_field_count)
                {
                }

                /// <summary>
                /// Receiving path: the base constructor takes the bytes and decode then fills the
                /// properties. A tag missing from the buffer leaves its property at 0 and its Has
                /// flag false.
                /// </summary>
                public request (byte[] buffer) : base(max_field_count, buffer)
                {
                    decode ();
                }

                public long source_card_id {
                    get { 
                        return _source_card_id;
                    }
                    set {
                        // The tag is marked on every assignment, including 0, so assigning is what
                        // decides whether encode sends this field; nothing in this class unmarks
                        // it again.
                        has_field.set_field (0, true);
                        _source_card_id = value;
                    }
                }

                /// <summary>
                /// Distinguishes a field the sender never set from one sent as 0, which the
                /// source_card_id getter alone cannot do.
                /// </summary>
                public bool HasSource_card_id {
                    get {
                        return has_field.has_field (0);
                    }
                }
                public long target_deck {
                    get { 
                        return _target_deck;
                    }
                    set {
                        has_field.set_field (1, true);
                        _target_deck = value;
                    }
                }

                public bool HasTarget_deck {
                    get {
                        return has_field.has_field (1);
                    }
                }

                protected override void decode ()
                {
			            // read_tag returns the next tag in the buffer or -1 when none remain,
			            // which ends the loop; a body with no fields exits at once.
			            int tag = -1;
                        while (-1 != (tag = deserialize.read_tag ())) {
                            switch (tag) {
                            case 0:
                                // Going through the setter marks tag 0 just as a local assignment
                                // would; if the buffer carried tag 0 twice, the later value would
                                // replace the earlier one.
                                source_card_id = deserialize.read_integer ();
                                break;
                            case 1:
                                target_deck = deserialize.read_integer ();
                                break;
                            default:
                                // Tags beyond 1 are skipped rather than treated as errors, so data
                                // from a sender with extra fields still decodes into the two known
                                // ones.
                                deserialize.read_unknow_data ();
                                break;
                            }
                        }
                }

                public override int encode (Sproto.SprotoStream stream)
                {
			            // open binds the serializer to the caller's stream; the result of close is
			            // what encode hands back to its caller.
			            serialize.open (stream);

                        // Example: with only target_deck = 5 assigned, this block is skipped and
                        // only tag 1 is written; the receiver then sees HasSource_card_id false
                        // and source_card_id 0.
                        if (has_field.has_field (0)) {
                            serialize.write_integer (source_card_id, 0);
                        }
                        if (has_field.has_field (1)) {
                            serialize.write_integer (target_deck, 1);
                        }
                        return serialize.close ();
                }
                /// <summary>
                /// Equals the number of tags this request handles (0 and 1) and is passed to both
                /// base constructors. A new tag needs a new property, a decode case, an encode
                /// block and a higher count.
                /// </summary>
                private static int max_field_count = 2;
            }
        }

		/// <summary>
		/// Three-integer payload: card_id, deck_id and grave_id on tags 0, 1 and 2.
		/// </summary>
		public class gameplay_add_card_into_grave {
			public class request : Sproto.SprotoTypeBase {
				private long _card_id;
				private long _deck_id;

				private long _grave_id;

				/// <summary>
				/// Starts with all three tags unmarked; only the properties the caller assigns are
				/// sent.
				/// </summary>
				public request () : base(max_field_count)
				{
				}

				/// <summary>
				/// Decodes immediately, so the object is fully populated when the constructor
				/// returns.
				/// </summary>
				public request (byte[] buffer) : base(max_field_count, buffer)
				{
					decode ();
				}



				public long card_id {
					get { 
						return _card_id;
					}
					set {
						// Marks tag 0 whether or not the value differs from the default.
						has_field.set_field (0, true);
						_card_id = value;
					}
				}

				/// <summary>
				/// True only after card_id has been assigned or decoded.
				/// </summary>
				public bool HasCard_id {
					get {
						return has_field.has_field (0);
					}
				}
				public long deck_id {
					get { 
						return _deck_id;
					}
					set {
						has_field.set_field (1, true);
						_deck_id = value;
					}
				}

				public bool HasDeck_id {
					get {
						return has_field.has_field (1);
					}
				}

				public long grave_id {
					get {
						return _grave_id;
					}
					set {
						has_field.set_field (2, true);
						_grave_id = value;
					}
				}

				public bool HasGrave_id {
					get {
						return has_field.has_field (2);
					}
				}

				protected override void decode ()
				{
					int tag = -1;
					// The switch matches each tag by value, so it accepts the tags in whatever
					// order read_tag yields them.
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							card_id = deserialize.read_integer ();
							break;
						case 1:
							deck_id = deserialize.read_integer ();
							break;
						case 2:
							// Tag 2 follows the same path as tags 0 and 1: it is read as an
							// integer and stored through the setter, so HasGrave_id becomes true.
							grave_id = deserialize.read_integer();
							break;
						default:
							// Skips tags above 2 without failing.
							deserialize.read_unknow_data ();
							break;
						}
					}
				}

				public override int encode (Sproto.SprotoStream stream)
				{
					serialize.open (stream);

					// Example: with card_id = 7 and grave_id = 2 set and deck_id left alone, tags
					// 0 and 2 are written and tag 1 is absent. The receiver reads deck_id as 0
					// with HasDeck_id false.
					if (has_field.has_field (0)) {
						serialize.write_integer (card_id, 0);
					}
					if (has_field.has_field (1)) {
						serialize.write_integer (deck_id, 1);
					}
					if (has_field.has_field (2)) {
						serialize.write_integer (grave_id, 2);
					}
					return serialize.close ();
				}
				/// <summary>
				/// Covers tags 0 to 2.
				/// </summary>
				private static int max_field_count = 3;
			}
		}


        /// <summary>
        /// Same two-integer layout as gameplay_add_card_into_deck, with source_idea_id on tag 0 and
        /// target_deck on tag 1.
        /// </summary>
        public class gameplay_add_idea_into_deck {
            public class request : Sproto.SprotoTypeBase {
                private long _source_idea_id;
                private long _target_deck;
                public request () : base(max_field_count)
                {
                }

                /// <summary>
                /// Populates the request from a received buffer by running decode after the base
                /// constructor.
                /// </summary>
                public request (byte[] buffer) : base(max_field_count, buffer)
                {
                    decode ();
                }

                public long source_idea_id {
                    get { 
                        return _source_idea_id;
                    }
                    set {
                        // Assignment marks tag 0, so encode includes source_idea_id.
                        has_field.set_field (0, true);
                        _source_idea_id = value;
                    }
                }

                public bool HasSource_idea_id {
                    get {
                        return has_field.has_field (0);
                    }
                }
                public long target_deck {
                    get { 
                        return _target_deck;
                    }
                    set {
                        has_field.set_field (1, true);
                        _target_deck = value;
                    }
                }

                public bool HasTarget_deck {
                    get {
                        return has_field.has_field (1);
                    }
                }

                protected override void decode ()
                {
                    int tag = -1;
                    // Loops until read_tag reports -1; each recognised tag is assigned through its
                    // property.
                    while (-1 != (tag = deserialize.read_tag ())) {
                        switch (tag) {
                            case 0:
                                source_idea_id = deserialize.read_integer ();
                                break;
                            case 1:
                                target_deck = deserialize.read_integer ();
                                break;
                            default:
                                // Any tag other than 0 or 1 is consumed and discarded.
                                deserialize.read_unknow_data ();
                                break;
                        }
                    }
                }

                public override int encode (Sproto.SprotoStream stream)
                {
                    // Writes tag 0 before tag 1, the same numbering decode switches on.
                    serialize.open (stream);

                    if (has_field.has_field (0)) {
                        serialize.write_integer (source_idea_id, 0);
                    }
                    if (has_field.has_field (1)) {
                        serialize.write_integer (target_deck, 1);
                    }
                    return serialize.close ();
                }
                /// <summary>
                /// Two tags, 0 and 1.
                /// </summary>
                private static int max_field_count = 2;
            }
        }

		/// <summary>
		/// Payload layout matches gameplay_add_card_into_grave exactly: card_id, deck_id and
		/// grave_id on tags 0, 1 and 2, so only the enclosing message type differs.
		/// </summary>
		public class gameplay_add_idea_into_grave {
			public class request : Sproto.SprotoTypeBase {
				private long _card_id;
				private long _deck_id;

				private long _grave_id;

				/// <summary>
				/// No tag is marked at construction; assigning properties decides what is sent.
				/// </summary>
				public request () : base(max_field_count)
				{
				}

				public request (byte[] buffer) : base(max_field_count, buffer)
				{
					// decode runs as soon as the base constructor has taken the buffer.
					decode ();
				}



				public long card_id {
					get { 
						return _card_id;
					}
					set {
						has_field.set_field (0, true);
						_card_id = value;
					}
				}

				public bool HasCard_id {
					get {
						return has_field.has_field (0);
					}
				}
				public long deck_id {
					get { 
						return _deck_id;
					}
					set {
						has_field.set_field (1, true);
						_deck_id = value;
					}
				}

				public bool HasDeck_id {
					get {
						return has_field.has_field (1);
					}
				}

				public long grave_id {
					get {
						return _grave_id;
					}
					set {
						// Marks tag 2, the highest tag this request uses.
						has_field.set_field (2, true);
						_grave_id = value;
					}
				}

				public bool HasGrave_id {
					get {
						return has_field.has_field (2);
					}
				}

				protected override void decode ()
				{
					int tag = -1;
					// Exits when read_tag returns -1; a buffer with no fields leaves every Has
					// flag false.
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							card_id = deserialize.read_integer ();
							break;
						case 1:
							deck_id = deserialize.read_integer ();
							break;
						case 2:
							grave_id = deserialize.read_integer();
							break;
						default:
							// Unrecognised tags are skipped so decoding continues with the next
							// field.
							deserialize.read_unknow_data ();
							break;
						}
					}
				}

				public override int encode (Sproto.SprotoStream stream)
				{
					serialize.open (stream);

					// Each block tests has_field, not the value, so an assigned 0 is written while
					// an unassigned field is left out.
					if (has_field.has_field (0)) {
						serialize.write_integer (card_id, 0);
					}
					if (has_field.has_field (1)) {
						serialize.write_integer (deck_id, 1);
					}
					if (has_field.has_field (2)) {
						serialize.write_integer (grave_id, 2);
					}
					return serialize.close ();
				}
				/// <summary>
				/// Matches the three tags 0 to 2.
				/// </summary>
				private static int max_field_count = 3;
			}
		}

		/// <summary>
		/// Two-integer payload: source_leader_id on tag 0 and target_deck on tag 1.
		/// </summary>
		public class gameplay_add_leader_into_deck {
			public class request : Sproto.SprotoTypeBase {
				private long _source_leader_id;
				private long _target_deck;
				public request () : base(max_field_count)
				{
				}

				/// <summary>
				/// Receiving constructor; decode fills source_leader_id and target_deck from the
				/// buffer.
				/// </summary>
				public request (byte[] buffer) : base(max_field_count, buffer)
				{
					decode ();
				}

				public long source_leader_id {
					get { 
						return _source_leader_id;
					}
					set {
						// Marks tag 0 on any assignment.
						has_field.set_field (0, true);
						_source_leader_id = value;
					}
				}

				public bool HasSource_leader_id {
					get {
						return has_field.has_field (0);
					}
				}
				public long target_deck {
					get { 
						return _target_deck;
					}
					set {
						has_field.set_field (1, true);
						_target_deck = value;
					}
				}

				public bool HasTarget_deck {
					get {
						return has_field.has_field (1);
					}
				}

				protected override void decode ()
				{
					int tag = -1;
					// read_tag drives the loop; -1 marks the end of the fields.
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
							case 0:
								source_leader_id = deserialize.read_integer ();
								break;
							case 1:
								target_deck = deserialize.read_integer ();
								break;
							default:
								// Tags other than 0 and 1 are skipped.
								deserialize.read_unknow_data ();
								break;
						}
					}
				}

				public override int encode (Sproto.SprotoStream stream)
				{
					serialize.open (stream);

					// Example: with source_leader_id = 3 and target_deck = 1 both set, tag 0 is
					// written and then tag 1. If neither is set, encode writes nothing between
					// open and close.
					if (has_field.has_field (0)) {
						serialize.write_integer (source_leader_id, 0);
					}
					if (has_field.has_field (1)) {
						serialize.write_integer (target_deck, 1);
					}
					return serialize.close ();
				}
				/// <summary>
				/// Two tags.
				/// </summary>
				private static int max_field_count = 2;
			}
		}

		/// <summary>
		/// Three-integer payload with the same tag layout as the other grave requests: card_id on
		/// 0, deck_id on 1, grave_id on 2.
		/// </summary>
		public class gameplay_add_leader_into_grave {
			public class request : Sproto.SprotoTypeBase {
				private long _card_id;
				private long _deck_id;

				private long _grave_id;

				public request () : base(max_field_count)
				{
				}

				/// <summary>
				/// Decoding happens in the constructor, so callers can read properties straight
				/// after construction.
				/// </summary>
				public request (byte[] buffer) : base(max_field_count, buffer)
				{
					decode ();
				}



				public long card_id {
					get { 
						return _card_id;
					}
					set {
						has_field.set_field (0, true);
						_card_id = value;
					}
				}

				public bool HasCard_id {
					get {
						return has_field.has_field (0);
					}
				}
				public long deck_id {
					get { 
						return _deck_id;
					}
					set {
						has_field.set_field (1, true);
						_deck_id = value;
					}
				}

				public bool HasDeck_id {
					get {
						return has_field.has_field (1);
					}
				}

				public long grave_id {
					get {
						return _grave_id;
					}
					set {
						has_field.set_field (2, true);
						_grave_id = value;
					}
				}

				public bool HasGrave_id {
					get {
						return has_field.has_field (2);
					}
				}

				protected override void decode ()
				{
					int tag = -1;
					// Reads until read_tag gives -1.
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							card_id = deserialize.read_integer ();
							break;
						case 1:
							deck_id = deserialize.read_integer ();
							break;
						case 2:
							grave_id = deserialize.read_integer();
							break;
						default:
							// Unknown tags are consumed so the loop can move on to the following
							// tags.
							deserialize.read_unknow_data ();
							break;
						}
					}
				}

				public override int encode (Sproto.SprotoStream stream)
				{
					serialize.open (stream);

					// Only tags whose has_field bit is set are written; a freshly constructed
					// request encodes an empty field set.
					if (has_field.has_field (0)) {
						serialize.write_integer (card_id, 0);
					}
					if (has_field.has_field (1)) {
						serialize.write_integer (deck_id, 1);
					}
					if (has_field.has_field (2)) {
						serialize.write_integer (grave_id, 2);
					}
					return serialize.close ();
				}
				/// <summary>
				/// Three tags.
				/// </summary>
				private static int max_field_count = 3;
			}
		}

		/// <summary>
		/// Two-integer payload: times on tag 0 and start_click on tag 1.
		/// </summary>
		public class gameplay_roll_dice {
			public class request : Sproto.SprotoTypeBase {
				private long _times;
				private long _start_click;
				public request () : base(max_field_count)
				{
				}

				/// <summary>
				/// Receiving constructor: fills times and start_click from the buffer.
				/// </summary>
				public request (byte[] buffer) : base(max_field_count, buffer)
				{
					decode ();
				}



				public long times {
					get { 
						return _times;
					}
					set {
						// Any assignment marks tag 0, including times = 0.
						has_field.set_field (0, true);
						_times = value;
					}
				}

				/// <summary>
				/// Lets the receiver tell an omitted times apart from one sent as 0.
				/// </summary>
				public bool HasTimes {
					get {
						return has_field.has_field (0);
					}
				}

				public long start_click {
					get { 
						return _start_click;
					}
					set {
						has_field.set_field (1, true);
						_start_click = value;
					}
				}

				public bool HasStart_click {
					get {
						return has_field.has_field (1);
					}
				}

				protected override void decode ()
				{
					int tag = -1;
					// The loop ends when read_tag returns -1.
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							times = deserialize.read_integer ();
							break;
						case 1:
							start_click = deserialize.read_integer ();
							break;
						default:
							// Skips any tag besides 0 and 1.
							deserialize.read_unknow_data ();
							break;
						}
					}
				}

				public override int encode (Sproto.SprotoStream stream)
				{
					serialize.open (stream);

					// Example: times = 2 with start_click unset writes only tag 0; the receiver
					// gets HasStart_click false and start_click 0.
					if (has_field.has_field (0)) {
						serialize.write_integer (times, 0);
					}
					if (has_field.has_field (1)) {
						serialize.write_integer (start_click, 1);
					}
					return serialize.close ();
				}
				/// <summary>
				/// Tags 0 and 1.
				/// </summary>
				private static int max_field_count = 2;
			}
		}


		/// <summary>
		/// Request type with no fields at all: there are no properties, no Has flags and nothing
		/// for decode to read.
		/// </summary>
		public class gameplay_response_to_quit {
			public class request : Sproto.SprotoTypeBase 
			{						
				public request () 
				{
				}

				public request (byte[] buffer) 
				{
				}


				/// <summary>
				/// Empty: there are no tags to read.
				/// </summary>
				protected override void decode ()
				{
					
				}

				/// <summary>
				/// Opens and closes the serializer with nothing in between, so the encoded body
				/// holds no fields; close's result is returned.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream)
				{
					this.serialize.open (stream);
					return this.serialize.close ();
				}
				/// <summary>
				/// Zero tags, in line with the empty encode and decode.
				/// </summary>
				private static int max_field_count = 0;
			}
		}

        /// <summary>
        /// Six-integer payload: card_target_id, row_target, position, card_id, side_id and
        /// target_area on tags 0 to 5.
        /// </summary>
        public class gameplay_select_card {
            public class request : Sproto.SprotoTypeBase {
				/// <summary>
				/// Backing storage in tag order; each field reads 0 until it is assigned or
				/// decoded.
				/// </summary>
				private long _card_target_id;
				private long _row_target;
				private long _position;
				private long _card_id;
				private long _side_id;
				private long _target_area;
                /// <summary>
                /// Nothing is marked yet; the caller assigns only the fields that apply, and the
                /// rest are not sent.
                /// </summary>
                public request () : base(max_field_count)
                {
                }

				/// <summary>
				/// Receiving path: decode fills whichever of the six tags the buffer contains.
				/// </summary>
				public request (byte[] buffer) : base(max_field_count, buffer)
				{
					decode ();
				}

				public long card_target_id {
					get { 
						return _card_target_id;
					}
					set {
						// Marks tag 0; the tag numbers follow the same order as the backing
						// fields.
						has_field.set_field (0, true);
						_card_target_id = value;
					}
				}

				public bool HasCard_target_id {
					get {
						return has_field.has_field (0);
					}
				}
				public long row_target {
					get { 
						return _row_target;
					}
					set {
						has_field.set_field (1, true);
						_row_target = value;
					}
				}

				public bool HasRow_target {
					get {
						return has_field.has_field (1);
					}
				}
				public long position {
					get { 
						return _position;
					}
					set {
						has_field.set_field (2, true);
						_position = value;
					}
				}

				public bool HasPosition {
					get {
						return has_field.has_field (2);
					}
				}
				public long card_id {
					get { 
						return _card_id;
					}
					set {
						// card_id is tag 3 here, not tag 0 as in the grave requests, so tag
						// numbers cannot be inferred from the field name.
						has_field.set_field (3, true);
						_card_id = value;
					}
				}

				public bool HasCard_id {
					get {
						return has_field.has_field (3);
					}
				}
				public long side_id {
					get { 
						return _side_id;
					}
					set {
						has_field.set_field (4, true);
						_side_id = value;
					}
				}

				public bool HasSide_id {
					get {
						return has_field.has_field (4);
					}
				}
				public long target_area {
					get { 
						return _target_area;
					}
					set {
						has_field.set_field (5, true);
						_target_area = value;
					}
				}

				public bool HasTarget_area {
					get {
						return has_field.has_field (5);
					}
				}

                protected override void decode ()
                {
			int tag = -1;
                // Iterates until read_tag returns -1; the six cases map tags 0 to 5 to their
                // properties.
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
		            case 0:
                        card_target_id = deserialize.read_integer ();
                        break;
						case 1:
                        row_target = deserialize.read_integer ();
                        break;
						case 2:
                        position = deserialize.read_integer ();
                        break;
						case 3:
                        card_id = deserialize.read_integer ();
                        break;
						case 4:
                        side_id = deserialize.read_integer ();
                        break;
						case 5:
                        target_area = deserialize.read_integer ();
                        break;
                    default:
                        // Tags above 5 are skipped.
                        deserialize.read_unknow_data ();
                        break;
                    }
                }
                }

                public override int encode (Sproto.SprotoStream stream)
                {
			serialize.open (stream);

				// Example: with only card_id = 12 and side_id = 1 assigned, tags 3 and 4 are
				// written. The receiver's other four Has flags stay false and their getters return
				// 0.
				if (has_field.has_field (0)) {
					serialize.write_integer (card_target_id, 0);
				}
				if (has_field.has_field (1)) {
					serialize.write_integer (row_target, 1);
				}
				if (has_field.has_field (2)) {
					serialize.write_integer (position, 2);
				}
				if (has_field.has_field (3)) {
					serialize.write_integer (card_id, 3);
				}
				if (has_field.has_field (4)) {
					serialize.write_integer (side_id, 4);
				}
				if (has_field.has_field (5)) {
					serialize.write_integer (target_area, 5);
				}
                return serialize.close ();
                }
                /// <summary>
                /// Six tags, 0 to 5.
                /// </summary>
                private static int max_field_count = 6;
            }
        }

        /// <summary>
        /// Same six fields and the same tag numbers as gameplay_select_card; a change to one layout
        /// does not carry over to the other.
        /// </summary>
        public class gameplay_select_idea {
            public class request : Sproto.SprotoTypeBase {
				private long _card_target_id;
				private long _row_target;
				private long _position;
				private long _card_id;
				private long _side_id;
				private long _target_area;
                public request () : base(max_field_count)
                {
                }

				/// <summary>
				/// Receiving constructor; decode fills the properties present in the buffer.
				/// </summary>
				public request (byte[] buffer) : base(max_field_count, buffer)
				{
					decode ();
				}

				public long card_target_id {
					get { 
						return _card_target_id;
					}
					set {
						has_field.set_field (0, true);
						_card_target_id = value;
					}
				}

				public bool HasCard_target_id {
					get {
						return has_field.has_field (0);
					}
				}
				public long row_target {
					get { 
						return _row_target;
					}
					set {
						has_field.set_field (1, true);
						_row_target = value;
					}
				}

				public bool HasRow_target {
					get {
						return has_field.has_field (1);
					}
				}
				public long position {
					get { 
						return _position;
					}
					set {
						has_field.set_field (2, true);
						_position = value;
					}
				}

				public bool HasPosition {
					get {
						return has_field.has_field (2);
					}
				}
				public long card_id {
					get { 
						return _card_id;
					}
					set {
						// card_id is tag 3 here as well.
						has_field.set_field (3, true);
						_card_id = value;
					}
				}

				public bool HasCard_id {
					get {
						return has_field.has_field (3);
					}
				}
				public long side_id {
					get { 
						return _side_id;
					}
					set {
						has_field.set_field (4, true);
						_side_id = value;
					}
				}

				public bool HasSide_id {
					get {
						return has_field.has_field (4);
					}
				}
				public long target_area {
					get { 
						return _target_area;
					}
					set {
						has_field.set_field (5, true);
						_target_area = value;
					}
				}

				public bool HasTarget_area {
					get {
						return has_field.has_field (5);
					}
				}

                protected override void decode ()
                {
			int tag = -1;
                // The loop ends when read_tag returns -1.
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
		            case 0:
                        card_target_id = deserialize.read_integer ();
                        break;
						case 1:
                        row_target = deserialize.read_integer ();
                        break;
						case 2:
                        position = deserialize.read_integer ();
                        break;
						case 3:
                        card_id = deserialize.read_integer ();
                        break;
						case 4:
                        side_id = deserialize.read_integer ();
                        break;
						case 5:
                        target_area = deserialize.read_integer ();
                        break;
                    default:
                        // Skips unknown tags.
                        deserialize.read_unknow_data ();
                        break;
                    }
                }
                }

                public override int encode (Sproto.SprotoStream stream)
                {
			serialize.open (stream);

				// Each field is written only if its tag was marked; tags go out in ascending
				// order, 0 to 5.
				if (has_field.has_field (0)) {
					serialize.write_integer (card_target_id, 0);
				}
				if (has_field.has_field (1)) {
					serialize.write_integer (row_target, 1);
				}
				if (has_field.has_field (2)) {
					serialize.write_integer (position, 2);
				}
				if (has_field.has_field (3)) {
					serialize.write_integer (card_id, 3);
				}
				if (has_field.has_field (4)) {
					serialize.write_integer (side_id, 4);
				}
				if (has_field.has_field (5)) {
					serialize.write_integer (target_area, 5);
				}
                return serialize.close ();
                }
                /// <summary>
                /// Six tags.
                /// </summary>
                private static int max_field_count = 6;
            }
        }

		/// <summary>
		/// Another request with no fields, built the same way as gameplay_response_to_quit.
		/// </summary>
		public class gameplay_passed {
			public class request : Sproto.SprotoTypeBase 
			{						
				public request () 
				{
				}

				public request (byte[] buffer) 
				{
				}


				/// <summary>
				/// No tags, so there is nothing to read.
				/// </summary>
				protected override void decode ()
				{
					
				}

				/// <summary>
				/// Encodes an empty field set and returns close's result.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream)
				{
					this.serialize.open (stream);
					return this.serialize.close ();
				}
				private static int max_field_count = 0;
			}
		}

		/// <summary>
		/// Payload is a single list of integers on tag 0.
		/// </summary>
		public class gameplay_resp_test {
			public class request : Sproto.SprotoTypeBase {
				/// <summary>
				/// Null until assigned or decoded; HasTest reports whether tag 0 is marked.
				/// </summary>
				private System.Collections.Generic.List <long> _test;

                public request () : base(max_field_count)
                {
                }

				/// <summary>
				/// decode replaces test with a list built from the buffer when tag 0 is present.
				/// </summary>
				public request (byte[] buffer) : base(max_field_count, buffer)
				{
					decode ();
				}

				public System.Collections.Generic.List <long> test {
					get { 
						return _test;
					}
					// Stores the caller's list reference, so changes made to that list before
					// encode show up in what is sent; an empty list still marks tag 0.
					set {
						has_field.set_field (0, true);
						_test = value;
					}
				}

				public bool HasTest {
					get {
						return has_field.has_field (0);
					}
				}

                protected override void decode ()
                {
			int tag = -1;
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
		            case 0:
                        // read_integer_list builds a new list from the buffer, and the setter
                        // marks tag 0.
                        test = deserialize.read_integer_list ();
                        break;
                    default:
                        // Skips any tag other than 0.
                        deserialize.read_unknow_data ();
                        break;
                    }
                }
                }

                public override int encode (Sproto.SprotoStream stream)
                {
			serialize.open (stream);

				if (has_field.has_field (0)) {
					// The list overload of write_integer sends all elements as one field on tag 0.
					// Example: a list of 4, 9, 2 becomes one array field, and decoding yields a
					// three-element list in the same order.
					serialize.write_integer (test, 0);
				}
                return serialize.close ();
                }
                /// <summary>
                /// One tag.
                /// </summary>
                private static int max_field_count = 1;
            }
        }

        /// <summary>
        /// Request with no fields, like gameplay_passed.
        /// </summary>
        public class gameplay_response_to_timeout {
		public class request : Sproto.SprotoTypeBase 
		{						
			public request () 
                	{
                	}

			public request (byte[] buffer) 
			{
			}


			/// <summary>
			/// Nothing to decode.
			/// </summary>
			protected override void decode ()
			{
				
			}

                	/// <summary>
                	/// Writes no fields and returns close's result.
                	/// </summary>
                	public override int encode (Sproto.SprotoStream stream)
                	{
                    		this.serialize.open (stream);
                    		return this.serialize.close ();
                	}
                	private static int max_field_count = 0;
            	}
        }

		/// <summary>
		/// Payload of nested objects: a list of gameplay_avilable_target_info on tag 0 and a single
		/// gameplay_card_profile on tag 1.
		/// </summary>
		public class gameplay_response_to_selection {
			public class request : Sproto.SprotoTypeBase {
				/// <summary>
				/// Both are null until assigned or decoded.
				/// </summary>
				private System.Collections.Generic.List<gameplay_avilable_target_info> _avilable_target_list;
				private gameplay_card_profile _event_channel;
				public request () : base(max_field_count)
				{
				}

				/// <summary>
				/// decode creates the nested objects from the buffer.
				/// </summary>
				public request (byte[] buffer) : base(max_field_count, buffer)
				{
					decode ();
				}

				public System.Collections.Generic.List<gameplay_avilable_target_info> avilable_target_list {
					get { 
						return _avilable_target_list;
					}
					set {
						// Marks tag 0 when any list is assigned, even an empty one; the reference
						// is stored, not a copy.
						has_field.set_field (0, true);
						_avilable_target_list = value;
					}
				}

				public bool HasAvilable_target_list {
					get {
						return has_field.has_field (0);
					}
				}
				public gameplay_card_profile event_channel {
					get { 
						return _event_channel;
					}
					set {
						// Marks tag 1 for the nested object.
						has_field.set_field (1, true);
						_event_channel = value;
					}
				}

				public bool HasEvent_channel {
					get {
						return has_field.has_field (1);
					}
				}

				protected override void decode ()
				{
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							// read_obj_list returns a new list holding one
							// gameplay_avilable_target_info per element in the buffer.
							avilable_target_list = deserialize.read_obj_list<gameplay_avilable_target_info> ();
							break;
						case 1:
							// read_obj decodes one nested gameplay_card_profile from this field.
							event_channel = deserialize.read_obj<gameplay_card_profile> ();
							break;
						default:
							deserialize.read_unknow_data ();
							break;
						}
					}
				}

				public override int encode (Sproto.SprotoStream stream)
				{
					serialize.open (stream);

					if (has_field.has_field (0)) {
						// The list form of write_obj, with its explicit type argument, writes
						// every element into tag 0; the call below writes a single object into tag
						// 1.
						serialize.write_obj<gameplay_avilable_target_info> (avilable_target_list, 0);
					}
					if (has_field.has_field (1)) {
						serialize.write_obj (event_channel, 1);
					}
					return serialize.close ();
				}
				/// <summary>
				/// Two tags.
				/// </summary>
				private static int max_field_count = 2;
			}
		}

        /// <summary>
        /// Six-integer payload with the same names and tag numbers as gameplay_select_card and
        /// gameplay_select_idea.
        /// </summary>
        public class gameplay_use_card {
            public class request : Sproto.SprotoTypeBase {
                private long _card_target_id;
                private long _row_target;
                private long _position;
                private long _card_id;
                private long _side_id;
                private long _target_area;
                /// <summary>
                /// No tag is marked at construction.
                /// </summary>
                public request () : base(max_field_count)
                {
                }

                /// <summary>
                /// Receiving constructor; decode runs as soon as the base constructor has taken the
                /// buffer.
                /// </summary>
                public request (byte[] buffer) : base(max_field_count, buffer)
                {
                    decode ();
                }

                public long card_target_id {
                    get { 
                        return _card_target_id;
                    }
                    set {
                        has_field.set_field (0, true);
                        _card_target_id = value;
                    }
                }

                public bool HasCard_target_id {
                    get {
                        return has_field.has_field (0);
                    }
                }
                public long row_target {
                    get { 
                        return _row_target;
                    }
                    set {
                        has_field.set_field (1, true);
                        _row_target = value;
                    }
                }

                public bool HasRow_target {
                    get {
                        return has_field.has_field (1);
                    }
                }
                public long position {
                    get { 
                        return _position;
                    }
                    set {
                        has_field.set_field (2, true);
                        _position = value;
                    }
                }

                public bool HasPosition {
                    get {
                        return has_field.has_field (2);
                    }
                }
                public long card_id {
                    get { 
                        return _card_id;
                    }
                    set {
                        // card_id is tag 3 again, matching the other six-field requests.
                        has_field.set_field (3, true);
                        _card_id = value;
                    }
                }

                public bool HasCard_id {
                    get {
                        return has_field.has_field (3);
                    }
                }
                public long side_id {
                    get { 
                        return _side_id;
                    }
                    set {
                        has_field.set_field (4, true);
                        _side_id = value;
                    }
                }

                public bool HasSide_id {
                    get {
                        return has_field.has_field (4);
                    }
                }
                public long target_area {
                    get { 
                        return _target_area;
                    }
                    set {
                        has_field.set_field (5, true);
                        _target_area = value;
                    }
                }

                public bool HasTarget_area {
                    get {
                        return has_field.has_field (5);
                    }
                }

                protected override void decode ()
                {
                    int tag = -1;
                    // The loop ends when read_tag returns -1.
                    while (-1 != (tag = deserialize.read_tag ())) {
                        switch (tag) {
                        case 0:
                            card_target_id = deserialize.read_integer ();
                            break;
                        case 1:
                            row_target = deserialize.read_integer ();
                            break;
                        case 2:
                            position = deserialize.read_integer ();
                            break;
                        case 3:
                            card_id = deserialize.read_integer ();
                            break;
                        case 4:
                            side_id = deserialize.read_integer ();
                            break;
                        case 5:
                            target_area = deserialize.read_integer ();
                            break;
                        default:
                            // Skips tags above 5.
                            deserialize.read_unknow_data ();
                            break;
                        }
                    }
                }

                public override int encode (Sproto.SprotoStream stream)
                {
                    serialize.open (stream);

                    // Example: with card_target_id = 40, row_target = 2 and position = 0 assigned,
                    // tags 0, 1 and 2 are written. The zero position is included because the test
                    // is on has_field rather than the value.
                    if (has_field.has_field (0)) {
                        serialize.write_integer (card_target_id, 0);
                    }
                    if (has_field.has_field (1)) {
                        serialize.write_integer (row_target, 1);
                    }
                    if (has_field.has_field (2)) {
                        serialize.write_integer (position, 2);
                    }
                    if (has_field.has_field (3)) {
                        serialize.write_integer (card_id, 3);
                    }
                    if (has_field.has_field (4)) {
                        serialize.write_integer (side_id, 4);
                    }
                    if (has_field.has_field (5)) {
                        serialize.write_integer (target_area, 5);
                    }
                    return serialize.close ();
                }
                /// <summary>
                /// Six tags, 0 to 5.
                /// </summary>
                private static int max_field_count = 6;
            }
        }

    }
}
