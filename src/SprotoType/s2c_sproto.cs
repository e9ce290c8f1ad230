/*
 * Server-to-client gameplay messages and the structures nested in them, all following the sproto
 * pattern. Setters mark a tag in has_field, the decode methods here loop over read_tag until -1
 * and skip unknown tags, and encode writes only marked tags in ascending order between
 * serialize.open and serialize.close. Most classes wrap a request; gameplay_player_profile and
 * gameplay_row_target_info derive from SprotoTypeBase directly and serve as list elements, such as
 * in profile_list and row_target_list. Nested objects and lists are read by read_obj and
 * read_obj_list into new instances and written by write_obj.
 */
namespace SprotoType
{
    public partial class s2c
    {

        public partial class gameplay_log_use_card {
            public partial class request : Sproto.SprotoTypeBase {

                /// <summary>
                /// Tag 2 carries a list of integers; assigning any list, empty included, marks the
                /// tag.
                /// </summary>
                public System.Collections.Generic.List <long> card_target_list {
                    get { 
                        return _card_target_list;
                    }
                    set {
                        has_field.set_field (2, true);
                        _card_target_list = value;
                    }
                }

                public bool HasCard_target_list {
                    get {
                        return has_field.has_field (2);
                    }
                }
                /// <summary>
                /// Tag 3 carries a list of gameplay_row_target_info structures, each with its own
                /// side_id and row.
                /// </summary>
                public System.Collections.Generic.List<gameplay_row_target_info> row_target_list {
                    get { 
                        return _row_target_list;
                    }
                    set {
                        has_field.set_field (3, true);
                        _row_target_list = value;
                    }
                }

                public bool HasRow_target_list {
                    get {
                        return has_field.has_field (3);
                    }
                }
                /// <summary>
                /// Tag 4 holds a single row value, separate from the per-entry rows in
                /// row_target_list.
                /// </summary>
                public long row {
                    get { 
                        return _row;
                    }
                    set {
                        has_field.set_field (4, true);
                        _row = value;
                    }
                }

                public bool HasRow {
                    get {
                        return has_field.has_field (4);
                    }
                }
                /// <summary>
                /// position, side_id and target_area follow on tags 5, 6 and 7; each setter marks
                /// its tag on any assignment.
                /// </summary>
                public long position {
                    get { 
                        return _position;
                    }
                    set {
                        has_field.set_field (5, true);
                        _position = value;
                    }
                }

                public bool HasPosition {
                    get {
                        return has_field.has_field (5);
                    }
                }
                public long side_id {
                    get { 
                        return _side_id;
                    }
                    set {
                        has_field.set_field (6, true);
                        _side_id = value;
                    }
                }

                public bool HasSide_id {
                    get {
                        return has_field.has_field (6);
                    }
                }
                public long target_area {
                    get { 
                        return _target_area;
                    }
                    set {
                        has_field.set_field (7, true);
                        _target_area = value;
                    }
                }

                public bool HasTarget_area {
                    get {
                        return has_field.has_field (7);
                    }
                }

                /// <summary>
                /// Handles eight tags, 0 to 7; the order of the cases has no effect because each
                /// tag is matched by value.
                /// </summary>
                protected override void decode ()
                {
			int tag = -1;
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
	            case 0:
                        // Tags 0 and 1 go to source_player_id and channel; channel is a nested
                        // gameplay_card_profile read as one object.
                        source_player_id = deserialize.read_integer ();
                        break;
		            case 1:
                        channel = deserialize.read_obj<gameplay_card_profile> ();
                        break;
		            case 2:
                        // read_integer_list returns a new list for tag 2.
                        card_target_list = deserialize.read_integer_list ();
                        break;
		            case 3:
                        // Builds a new list with one gameplay_row_target_info per encoded element.
                        row_target_list = deserialize.read_obj_list<gameplay_row_target_info> ();
                        break;
		            case 4:
                        row = deserialize.read_integer ();
                        break;
		            case 5:
                        position = deserialize.read_integer ();
                        break;
		            case 6:
                        side_id = deserialize.read_integer ();
                        break;
		            case 7:
                        target_area = deserialize.read_integer ();
                        break;
                    default:
                        // Unknown tags are skipped.
                        deserialize.read_unknow_data ();
                        break;
                    }
                }
                }

                public override int encode (Sproto.SprotoStream stream)
                {
			serialize.open (stream);

                        // Example: a log with source_player_id = 2, card_target_list of 11 and 15,
                        // and row = 1 writes only tags 0, 2 and 4; the receiver's
                        // HasRow_target_list stays false.
                        if (has_field.has_field (0)) {
                            serialize.write_integer (source_player_id, 0);
                        }
                        if (has_field.has_field (1)) {
                            serialize.write_obj (channel, 1);
                        }
				if (has_field.has_field (2)) {
					serialize.write_integer (card_target_list, 2);
				}
				if (has_field.has_field (3)) {
					// Writes the whole row_target_list as one field on tag 3.
					serialize.write_obj<gameplay_row_target_info> (row_target_list, 3);
				}
				if (has_field.has_field (4)) {
					serialize.write_integer (row, 4);
				}
				if (has_field.has_field (5)) {
					serialize.write_integer (position, 5);
				}
				if (has_field.has_field (6)) {
					serialize.write_integer (side_id, 6);
				}
				if (has_field.has_field (7)) {
					serialize.write_integer (target_area, 7);
				}
                return serialize.close ();
                }
                /// <summary>
                /// Eight tags, 0 to 7.
                /// </summary>
                private static int max_field_count = 8;
            }
        }

        /// <summary>
        /// Single-integer payload: player_id on tag 0.
        /// </summary>
        public class gameplay_notify_autopassed {
            public class request : Sproto.SprotoTypeBase {
					private long _player_id;
                public request () : base(max_field_count)
                {
                }

                /// <summary>
                /// decode runs right after the base constructor takes the buffer.
                /// </summary>
                public request (byte[] buffer) : base(max_field_count, buffer)
                {
                	decode ();
                }

				public long player_id {
					get { 
						return _player_id;
					}
					set {
						// Marks tag 0 on any assignment.
						has_field.set_field (0, true);
						_player_id = value;
					}
				}

				public bool HasPlayer_id {
					get {
						return has_field.has_field (0);
					}
				}

                protected override void decode ()
                {
					int tag = -1;
                // The loop ends when read_tag returns -1.
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
		            case 0:
                        player_id = deserialize.read_integer ();
                        break;
                    default:
                        // Tags other than 0 are skipped.
                        deserialize.read_unknow_data ();
                        break;
                    }
                }
                }

                public override int encode (Sproto.SprotoStream stream)
                {
					serialize.open (stream);

				// Only a marked player_id is written; an untouched request encodes no fields.
				if (has_field.has_field (0)) {
					serialize.write_integer (player_id, 0);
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
        /// Single-integer payload: show_time_player on tag 0.
        /// </summary>
        public class gameplay_notify_show_time_end {
            public class request : Sproto.SprotoTypeBase {
					private long _show_time_player;
                public request () : base(max_field_count)
                {
                }

                public request (byte[] buffer) : base(max_field_count, buffer)
                {
                	// Decodes as soon as the base constructor has the buffer.
                	decode ();
                }

				public long show_time_player {
					get { 
						return _show_time_player;
					}
					set {
						has_field.set_field (0, true);
						_show_time_player = value;
					}
				}

				public bool HasShow_time_player {
					get {
						return has_field.has_field (0);
					}
				}

                protected override void decode ()
                {
					int tag = -1;
                // The loop ends at -1.
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
		            case 0:
                        show_time_player = deserialize.read_integer ();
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

				// Example: show_time_player = 1 writes tag 0 with value 1. Leaving it unassigned
				// sends an empty body, and the receiver's HasShow_time_player is false.
				if (has_field.has_field (0)) {
					serialize.write_integer (show_time_player, 0);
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
        /// Two fields: show_time_player (integer, tag 0) and is_best_showtime (boolean, tag 1).
        /// </summary>
        public class gameplay_notify_show_time_start {
            public class request : Sproto.SprotoTypeBase {
					private long _show_time_player;
					private bool _is_best_showtime;
                public request () : base(max_field_count)
                {
                }

                public request (byte[] buffer) : base(max_field_count, buffer)
                {
                	decode ();
                }

				public long show_time_player {
					get { 
						return _show_time_player;
					}
					set {
						has_field.set_field (0, true);
						_show_time_player = value;
					}
				}

				public bool HasShow_time_player {
					get {
						return has_field.has_field (0);
					}
				}
				/// <summary>
				/// The getter returns false both when false was sent and when tag 1 was never sent;
				/// HasIs_best_showtime tells the two apart.
				/// </summary>
				public bool is_best_showtime {
					get { 
						return _is_best_showtime;
					}
					set {
						has_field.set_field (1, true);
						_is_best_showtime = value;
					}
				}

				public bool HasIs_best_showtime {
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
                        show_time_player = deserialize.read_integer ();
                        break;
		            case 1:
                        // Tag 1 is read with read_boolean to match write_boolean in encode.
                        is_best_showtime = deserialize.read_boolean ();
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
					serialize.write_integer (show_time_player, 0);
				}
				// Example: assigning is_best_showtime = false still writes tag 1, because the
				// check is on has_field, not on the value.
				if (has_field.has_field (1)) {
					serialize.write_boolean (is_best_showtime, 1);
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
        /// Nested structure rather than a request: derives from SprotoTypeBase directly and appears
        /// as the element type of lists such as profile_list. Holds seventeen fields on tags 0 to
        /// 16.
        /// </summary>
        public class gameplay_player_profile : Sproto.SprotoTypeBase {
					private long _player_id;
					private bool _is_controller;
					private bool _death;
					/// <summary>
					/// hand, discarded_card and leader_card are lists of gameplay_card_profile
					/// objects; unused_leader_card is a list of integers and win_round is a list of
					/// booleans.
					/// </summary>
					private System.Collections.Generic.List<gameplay_card_profile> _hand;
					private System.Collections.Generic.List<gameplay_card_profile> _discarded_card;
					private bool _is_quit;
					private bool _is_leave;
					private long _player_round;
					private long _last_card_num;
					private long _round_power;
					private long _total_point;
					private System.Collections.Generic.List<gameplay_card_profile> _leader_card;
					private System.Collections.Generic.List <long> _unused_leader_card;
					private long _turn_count;
					private long _leader_card_id;
					private bool _passed;
					private System.Collections.Generic.List <bool> _win_round;
			/// <summary>
			/// Empty profile for building on the sending side; no tag is marked.
			/// </summary>
			public gameplay_player_profile () : base(max_field_count)
			{
			}

			/// <summary>
			/// Decodes straight away from the given bytes.
			/// </summary>
			public gameplay_player_profile (byte[] buffer) : base(max_field_count, buffer)
			{
				decode ();
			}

				public long player_id {
					get { 
						return _player_id;
					}
					set {
						// Each setter in this class marks its own tag, 0 through 16, in
						// declaration order.
						has_field.set_field (0, true);
						_player_id = value;
					}
				}

				public bool HasPlayer_id {
					get {
						return has_field.has_field (0);
					}
				}
				public bool is_controller {
					get { 
						return _is_controller;
					}
					set {
						has_field.set_field (1, true);
						_is_controller = value;
					}
				}

				public bool HasIs_controller {
					get {
						return has_field.has_field (1);
					}
				}
				public bool death {
					get { 
						return _death;
					}
					set {
						has_field.set_field (2, true);
						_death = value;
					}
				}

				public bool HasDeath {
					get {
						return has_field.has_field (2);
					}
				}
				/// <summary>
				/// Assigning a list marks tag 3 and stores the reference itself.
				/// </summary>
				public System.Collections.Generic.List<gameplay_card_profile> hand {
					get { 
						return _hand;
					}
					set {
						has_field.set_field (3, true);
						_hand = value;
					}
				}

				public bool HasHand {
					get {
						return has_field.has_field (3);
					}
				}
				public System.Collections.Generic.List<gameplay_card_profile> discarded_card {
					get { 
						return _discarded_card;
					}
					set {
						has_field.set_field (4, true);
						_discarded_card = value;
					}
				}

				public bool HasDiscarded_card {
					get {
						return has_field.has_field (4);
					}
				}
				public bool is_quit {
					get { 
						return _is_quit;
					}
					set {
						has_field.set_field (5, true);
						_is_quit = value;
					}
				}

				public bool HasIs_quit {
					get {
						return has_field.has_field (5);
					}
				}
				public bool is_leave {
					get { 
						return _is_leave;
					}
					set {
						has_field.set_field (6, true);
						_is_leave = value;
					}
				}

				public bool HasIs_leave {
					get {
						return has_field.has_field (6);
					}
				}
				/// <summary>
				/// player_round, last_card_num, round_power and total_point are plain integers on
				/// tags 7 to 10.
				/// </summary>
				public long player_round {
					get { 
						return _player_round;
					}
					set {
						has_field.set_field (7, true);
						_player_round = value;
					}
				}

				public bool HasPlayer_round {
					get {
						return has_field.has_field (7);
					}
				}
				public long last_card_num {
					get { 
						return _last_card_num;
					}
					set {
						has_field.set_field (8, true);
						_last_card_num = value;
					}
				}

				public bool HasLast_card_num {
					get {
						return has_field.has_field (8);
					}
				}
				public long round_power {
					get { 
						return _round_power;
					}
					set {
						has_field.set_field (9, true);
						_round_power = value;
					}
				}

				public bool HasRound_power {
					get {
						return has_field.has_field (9);
					}
				}
				public long total_point {
					get { 
						return _total_point;
					}
					set {
						has_field.set_field (10, true);
						_total_point = value;
					}
				}

				public bool HasTotal_point {
					get {
						return has_field.has_field (10);
					}
				}
				public System.Collections.Generic.List<gameplay_card_profile> leader_card {
					get { 
						return _leader_card;
					}
					set {
						has_field.set_field (11, true);
						_leader_card = value;
					}
				}

				public bool HasLeader_card {
					get {
						return has_field.has_field (11);
					}
				}
				/// <summary>
				/// unused_leader_card holds integers, unlike leader_card, which holds full
				/// gameplay_card_profile objects.
				/// </summary>
				public System.Collections.Generic.List <long> unused_leader_card {
					get { 
						return _unused_leader_card;
					}
					set {
						has_field.set_field (12, true);
						_unused_leader_card = value;
					}
				}

				public bool HasUnused_leader_card {
					get {
						return has_field.has_field (12);
					}
				}
				public long turn_count {
					get { 
						return _turn_count;
					}
					set {
						has_field.set_field (13, true);
						_turn_count = value;
					}
				}

				public bool HasTurn_count {
					get {
						return has_field.has_field (13);
					}
				}
				public long leader_card_id {
					get { 
						return _leader_card_id;
					}
					set {
						has_field.set_field (14, true);
						_leader_card_id = value;
					}
				}

				public bool HasLeader_card_id {
					get {
						return has_field.has_field (14);
					}
				}
				/// <summary>
				/// passed is tag 15; as with every boolean here, false and absent both read as
				/// false unless the Has flag is checked.
				/// </summary>
				public bool passed {
					get { 
						return _passed;
					}
					set {
						has_field.set_field (15, true);
						_passed = value;
					}
				}

				public bool HasPassed {
					get {
						return has_field.has_field (15);
					}
				}
				/// <summary>
				/// A list of booleans on tag 16, decoded with read_boolean_list and written with
				/// the list form of write_boolean.
				/// </summary>
				public System.Collections.Generic.List <bool> win_round {
					get { 
						return _win_round;
					}
					set {
						has_field.set_field (16, true);
						_win_round = value;
					}
				}

				public bool HasWin_round {
					get {
						return has_field.has_field (16);
					}
				}

			protected override void decode ()
			{
				int tag = -1;
				// Runs until read_tag returns -1; each case uses the reader that matches its
				// field's type: integer, boolean, object list, integer list or boolean list.
				while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0:
						player_id = deserialize.read_integer ();
						break;
					case 1:
						is_controller = deserialize.read_boolean ();
						break;
					case 2:
						death = deserialize.read_boolean ();
						break;
					case 3:
						// read_obj_list creates one gameplay_card_profile per element; hand,
						// discarded_card and leader_card all decode this way.
						hand = deserialize.read_obj_list<gameplay_card_profile> ();
						break;
					case 4:
						discarded_card = deserialize.read_obj_list<gameplay_card_profile> ();
						break;
					case 5:
						is_quit = deserialize.read_boolean ();
						break;
					case 6:
						is_leave = deserialize.read_boolean ();
						break;
					case 7:
						player_round = deserialize.read_integer ();
						break;
					case 8:
						last_card_num = deserialize.read_integer ();
						break;
					case 9:
						round_power = deserialize.read_integer ();
						break;
					case 10:
						total_point = deserialize.read_integer ();
						break;
					case 11:
						leader_card = deserialize.read_obj_list<gameplay_card_profile> ();
						break;
					case 12:
						// Integer list for tag 12, unlike the object lists at tags 3, 4 and 11.
						unused_leader_card = deserialize.read_integer_list ();
						break;
					case 13:
						turn_count = deserialize.read_integer ();
						break;
					case 14:
						leader_card_id = deserialize.read_integer ();
						break;
					case 15:
						passed = deserialize.read_boolean ();
						break;
					case 16:
						// Boolean list for tag 16.
						win_round = deserialize.read_boolean_list ();
						break;
					default:
						// Unknown tags are skipped so the loop continues.
						deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream)
			{
				serialize.open (stream);

				// Example: a profile with player_id = 5, a three-card hand and passed = true
				// writes tags 0, 3 and 15. Tag 3 is one field holding three encoded
				// gameplay_card_profile objects, and every other Has flag on the receiving side
				// stays false.
				if (has_field.has_field (0)) {
					serialize.write_integer (player_id, 0);
				}
				if (has_field.has_field (1)) {
					serialize.write_boolean (is_controller, 1);
				}
				if (has_field.has_field (2)) {
					serialize.write_boolean (death, 2);
				}
				if (has_field.has_field (3)) {
					serialize.write_obj<gameplay_card_profile> (hand, 3);
				}
				if (has_field.has_field (4)) {
					serialize.write_obj<gameplay_card_profile> (discarded_card, 4);
				}
				if (has_field.has_field (5)) {
					serialize.write_boolean (is_quit, 5);
				}
				if (has_field.has_field (6)) {
					serialize.write_boolean (is_leave, 6);
				}
				if (has_field.has_field (7)) {
					serialize.write_integer (player_round, 7);
				}
				if (has_field.has_field (8)) {
					serialize.write_integer (last_card_num, 8);
				}
				if (has_field.has_field (9)) {
					serialize.write_integer (round_power, 9);
				}
				if (has_field.has_field (10)) {
					serialize.write_integer (total_point, 10);
				}
				if (has_field.has_field (11)) {
					serialize.write_obj<gameplay_card_profile> (leader_card, 11);
				}
				if (has_field.has_field (12)) {
					// The list form of write_integer writes unused_leader_card as a single field.
					serialize.write_integer (unused_leader_card, 12);
				}
				if (has_field.has_field (13)) {
					serialize.write_integer (turn_count, 13);
				}
				if (has_field.has_field (14)) {
					serialize.write_integer (leader_card_id, 14);
				}
				if (has_field.has_field (15)) {
					serialize.write_boolean (passed, 15);
				}
				if (has_field.has_field (16)) {
					// The list form of write_boolean writes every element of win_round into tag
					// 16.
					serialize.write_boolean (win_round, 16);
				}
				return serialize.close ();
			}
			/// <summary>
			/// Seventeen tags, 0 to 16; a new field would need tag 17 and a higher count.
			/// </summary>
			private static int max_field_count = 17;
		}

        /// <summary>
        /// Single-integer payload: player_id on tag 0.
        /// </summary>
        public class gameplay_player_surrender {
            public class request : Sproto.SprotoTypeBase {
					private long _player_id;
                public request () : base(max_field_count)
                {
                }

                public request (byte[] buffer) : base(max_field_count, buffer)
                {
                	// Decodes right after the base constructor takes the buffer.
                	decode ();
                }

				public long player_id {
					get { 
						return _player_id;
					}
					set {
						has_field.set_field (0, true);
						_player_id = value;
					}
				}

				public bool HasPlayer_id {
					get {
						return has_field.has_field (0);
					}
				}

                protected override void decode ()
                {
					int tag = -1;
                // The loop ends at -1.
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
		            case 0:
                        player_id = deserialize.read_integer ();
                        break;
                    default:
                        // Skips tags other than 0.
                        deserialize.read_unknow_data ();
                        break;
                    }
                }
                }

                public override int encode (Sproto.SprotoStream stream)
                {
					serialize.open (stream);

				// Written only when tag 0 is marked.
				if (has_field.has_field (0)) {
					serialize.write_integer (player_id, 0);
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
		/// Five integers: timeout, player_id, select_count, start_click and max_count on tags 0 to
		/// 4.
		/// </summary>
		public class gameplay_require_confirm_init_card {
			public class request : Sproto.SprotoTypeBase {
				private long _timeout;
				private long _player_id;
				private long _select_count;
				private long _start_click;
				private long _max_count;
				public request () : base(max_field_count)
				{
				}

				/// <summary>
				/// Receiving constructor; decode fills whichever of the five integer properties the
				/// buffer contains.
				/// </summary>
				public request (byte[] buffer) : base(max_field_count, buffer)
				{
					decode ();
				}

				public long timeout {
					get { 
						return _timeout;
					}
					set {
						has_field.set_field (0, true);
						_timeout = value;
					}
				}

				public bool HasTimeout {
					get {
						return has_field.has_field (0);
					}
				}
				public long player_id {
					get { 
						return _player_id;
					}
					set {
						has_field.set_field (1, true);
						_player_id = value;
					}
				}

				public bool HasPlayer_id {
					get {
						return has_field.has_field (1);
					}
				}
				public long select_count {
					get { 
						return _select_count;
					}
					set {
						// select_count and max_count are separate tags, 2 and 4; nothing here
						// checks one against the other.
						has_field.set_field (2, true);
						_select_count = value;
					}
				}

				public bool HasSelect_count {
					get {
						return has_field.has_field (2);
					}
				}
				public long start_click {
					get { 
						return _start_click;
					}
					set {
						has_field.set_field (3, true);
						_start_click = value;
					}
				}

				public bool HasStart_click {
					get {
						return has_field.has_field (3);
					}
				}
				public long max_count {
					get { 
						return _max_count;
					}
					set {
						has_field.set_field (4, true);
						_max_count = value;
					}
				}

				public bool HasMax_count {
					get {
						return has_field.has_field (4);
					}
				}

				protected override void decode ()
				{
					int tag = -1;
					// The loop ends when read_tag returns -1.
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							timeout = deserialize.read_integer ();
							break;
						case 1:
							player_id = deserialize.read_integer ();
							break;
						case 2:
							select_count = deserialize.read_integer ();
							break;
						case 3:
							start_click = deserialize.read_integer ();
							break;
						case 4:
							max_count = deserialize.read_integer ();
							break;
						default:
							// Unknown tags are skipped.
							deserialize.read_unknow_data ();
							break;
						}
					}
				}

				public override int encode (Sproto.SprotoStream stream)
				{
					serialize.open (stream);

					// Example: with timeout = 30, player_id = 2 and max_count = 3 assigned, tags
					// 0, 1 and 4 are written. select_count and start_click are absent and read as
					// 0 on the receiver.
					if (has_field.has_field (0)) {
						serialize.write_integer (timeout, 0);
					}
					if (has_field.has_field (1)) {
						serialize.write_integer (player_id, 1);
					}
					if (has_field.has_field (2)) {
						serialize.write_integer (select_count, 2);
					}
					if (has_field.has_field (3)) {
						serialize.write_integer (start_click, 3);
					}
					if (has_field.has_field (4)) {
						serialize.write_integer (max_count, 4);
					}
					return serialize.close ();
				}
				/// <summary>
				/// Five tags, 0 to 4.
				/// </summary>
				private static int max_field_count = 5;
			}
		}

		/// <summary>
		/// Payload: timeout and player_id on tags 0 and 1, a list of gameplay_card_profile on tag
		/// 2, and start_click on tag 3.
		/// </summary>
		public class gameplay_require_select_leader {
			public class request : Sproto.SprotoTypeBase {
				private long _timeout;
				private long _player_id;
				private System.Collections.Generic.List<gameplay_card_profile> _leader_sproto_card;
				private long _start_click;
				public request () : base(max_field_count)
				{
				}

				public request (byte[] buffer) : base(max_field_count, buffer)
				{
					decode ();
				}

				public long timeout {
					get { 
						return _timeout;
					}
					set {
						has_field.set_field (0, true);
						_timeout = value;
					}
				}

				public bool HasTimeout {
					get {
						return has_field.has_field (0);
					}
				}
				public long player_id {
					get { 
						return _player_id;
					}
					set {
						has_field.set_field (1, true);
						_player_id = value;
					}
				}

				public bool HasPlayer_id {
					get {
						return has_field.has_field (1);
					}
				}
				/// <summary>
				/// Stores the given list reference and marks tag 2.
				/// </summary>
				public System.Collections.Generic.List<gameplay_card_profile> leader_sproto_card {
					get { 
						return _leader_sproto_card;
					}
					set {
						has_field.set_field (2, true);
						_leader_sproto_card = value;
					}
				}

				public bool HasLeader_sproto_card {
					get {
						return has_field.has_field (2);
					}
				}
				public long start_click {
					get { 
						return _start_click;
					}
					set {
						has_field.set_field (3, true);
						_start_click = value;
					}
				}

				public bool HasStart_click {
					get {
						return has_field.has_field (3);
					}
				}

				protected override void decode ()
				{
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0:
							timeout = deserialize.read_integer ();
							break;
						case 1:
							player_id = deserialize.read_integer ();
							break;
						case 2:
							// read_obj_list builds one gameplay_card_profile per element.
							leader_sproto_card = deserialize.read_obj_list<gameplay_card_profile> ();
							break;
						case 3:
							start_click = deserialize.read_integer ();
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
						serialize.write_integer (timeout, 0);
					}
					if (has_field.has_field (1)) {
						serialize.write_integer (player_id, 1);
					}
					if (has_field.has_field (2)) {
						// Writes the whole leader_sproto_card list into tag 2.
						serialize.write_obj<gameplay_card_profile> (leader_sproto_card, 2);
					}
					if (has_field.has_field (3)) {
						serialize.write_integer (start_click, 3);
					}
					return serialize.close ();
				}
				/// <summary>
				/// Four tags.
				/// </summary>
				private static int max_field_count = 4;
			}
		}

        /// <summary>
        /// Eleven fields on tags 0 to 10, mixing integers, two strings, a boolean, a nested
        /// gameplay_card_profile and two object lists.
        /// </summary>
        public class gameplay_response_to_event {
		public class request : Sproto.SprotoTypeBase {
				private long _timeout;
				private long _player_id;
				/// <summary>
				/// Strings, lists and the nested object start null; integers start at 0 and
				/// reset_timer at false.
				/// </summary>
				private string _event_tag;
				private long _event_target;
				private long _event_source;
				private gameplay_card_profile _event_channel;
				private bool _reset_timer;
				private System.Collections.Generic.List <gameplay_generic_param> _addtion_param;
				private long _start_click;
				private string _tip_tag;
				private System.Collections.Generic.List<gameplay_avilable_action> _avilable_action;
                public request () : base(max_field_count)
                {
                }

				/// <summary>
				/// Decodes right after the base constructor takes the buffer.
				/// </summary>
				public request (byte[] buffer) : base(max_field_count, buffer)
				{
					decode ();
				}

				public long timeout {
					get { 
						return _timeout;
					}
					set {
						has_field.set_field (0, true);
						_timeout = value;
					}
				}

				public bool HasTimeout {
					get {
						return has_field.has_field (0);
					}
				}
				public long player_id {
					get { 
						return _player_id;
					}
					set {
						has_field.set_field (1, true);
						_player_id = value;
					}
				}

				public bool HasPlayer_id {
					get {
						return has_field.has_field (1);
					}
				}
				public string event_tag {
					get { 
						return _event_tag;
					}
					set {
						// Marks tag 2 for any string assigned, including an empty one.
						has_field.set_field (2, true);
						_event_tag = value;
					}
				}

				public bool HasEvent_tag {
					get {
						return has_field.has_field (2);
					}
				}
				public long event_target {
					get { 
						return _event_target;
					}
					set {
						has_field.set_field (3, true);
						_event_target = value;
					}
				}

				public bool HasEvent_target {
					get {
						return has_field.has_field (3);
					}
				}
				public long event_source {
					get { 
						return _event_source;
					}
					set {
						has_field.set_field (4, true);
						_event_source = value;
					}
				}

				public bool HasEvent_source {
					get {
						return has_field.has_field (4);
					}
				}
				public gameplay_card_profile event_channel {
					get { 
						return _event_channel;
					}
					set {
						has_field.set_field (5, true);
						_event_channel = value;
					}
				}

				public bool HasEvent_channel {
					get {
						return has_field.has_field (5);
					}
				}
				/// <summary>
				/// reset_timer is a boolean on tag 6; HasReset_timer separates a sent false from an
				/// absent one.
				/// </summary>
				public bool reset_timer {
					get { 
						return _reset_timer;
					}
					set {
						has_field.set_field (6, true);
						_reset_timer = value;
					}
				}

				public bool HasReset_timer {
					get {
						return has_field.has_field (6);
					}
				}
				/// <summary>
				/// List of gameplay_generic_param on tag 7.
				/// </summary>
				public System.Collections.Generic.List <gameplay_generic_param> addtion_param {
					get { 
						return _addtion_param;
					}
					set {
						has_field.set_field (7, true);
						_addtion_param = value;
					}
				}

				public bool HasAddtion_param {
					get {
						return has_field.has_field (7);
					}
				}
				public long start_click {
					get { 
						return _start_click;
					}
					set {
						has_field.set_field (8, true);
						_start_click = value;
					}
				}

				public bool HasStart_click {
					get {
						return has_field.has_field (8);
					}
				}
				public string tip_tag {
					get { 
						return _tip_tag;
					}
					set {
						has_field.set_field (9, true);
						_tip_tag = value;
					}
				}

				public bool HasTip_tag {
					get {
						return has_field.has_field (9);
					}
				}
				/// <summary>
				/// List of gameplay_avilable_action on tag 10.
				/// </summary>
				public System.Collections.Generic.List<gameplay_avilable_action> avilable_action {
					get { 
						return _avilable_action;
					}
					set {
						has_field.set_field (10, true);
						_avilable_action = value;
					}
				}

				public bool HasAvilable_action {
					get {
						return has_field.has_field (10);
					}
				}

                protected override void decode ()
                {
			int tag = -1;
                // The loop ends at -1; strings come from read_string, nested objects from read_obj
                // and read_obj_list.
                while (-1 != (tag = deserialize.read_tag ())) {
                    switch (tag) {
		            case 0:
                        timeout = deserialize.read_integer ();
                        break;
						case 1:
                        player_id = deserialize.read_integer ();
                        break;
						case 2:
                        // Tag 2 is text, read with read_string.
                        event_tag = deserialize.read_string ();
                        break;
						case 3:
                        event_target = deserialize.read_integer ();
                        break;
						case 4:
                        event_source = deserialize.read_integer ();
                        break;
						case 5:
                        // Tag 5 is one nested gameplay_card_profile.
                        event_channel = deserialize.read_obj<gameplay_card_profile> ();
                        break;
						case 6:
                        reset_timer = deserialize.read_boolean ();
                        break;
						case 7:
                        // New list with one gameplay_generic_param per element.
                        addtion_param = deserialize.read_obj_list<gameplay_generic_param> ();
                        break;
						case 8:
                        start_click = deserialize.read_integer ();
                        break;
						case 9:
                        tip_tag = deserialize.read_string ();
                        break;
						case 10:
                        avilable_action = deserialize.read_obj_list<gameplay_avilable_action> ();
                        break;
                    default:
                        // Unknown tags are skipped.
                        deserialize.read_unknow_data ();
                        break;
                    }
                }
                }

                public override int encode (Sproto.SprotoStream stream)
                {
			serialize.open (stream);

				if (has_field.has_field (0)) {
					serialize.write_integer (timeout, 0);
				}
				if (has_field.has_field (1)) {
					serialize.write_integer (player_id, 1);
				}
				// Example: with timeout = 20, player_id = 1, event_tag and a two-entry
				// avilable_action assigned, tags 0, 1, 2 and 10 are written. The receiver rebuilds
				// a two-element avilable_action list, and its other seven Has flags stay false.
				if (has_field.has_field (2)) {
					serialize.write_string (event_tag, 2);
				}
				if (has_field.has_field (3)) {
					serialize.write_integer (event_target, 3);
				}
				if (has_field.has_field (4)) {
					serialize.write_integer (event_source, 4);
				}
				if (has_field.has_field (5)) {
					// Single nested object on tag 5, written with write_obj and no explicit type
					// argument.
					serialize.write_obj (event_channel, 5);
				}
				if (has_field.has_field (6)) {
					serialize.write_boolean (reset_timer, 6);
				}
				if (has_field.has_field (7)) {
					serialize.write_obj<gameplay_generic_param> (addtion_param, 7);
				}
				if (has_field.has_field (8)) {
					serialize.write_integer (start_click, 8);
				}
				if (has_field.has_field (9)) {
					serialize.write_string (tip_tag, 9);
				}
				if (has_field.has_field (10)) {
					// Writes the whole avilable_action list into tag 10.
					serialize.write_obj<gameplay_avilable_action> (avilable_action, 10);
				}
                return serialize.close ();
                }
                /// <summary>
                /// Eleven tags, 0 to 10.
                /// </summary>
                private static int max_field_count = 11;
            }
        }

        /// <summary>
        /// Two-integer structure, side_id on tag 0 and row on tag 1, derived from SprotoTypeBase
        /// directly; it is the element type of row_target_list in gameplay_log_use_card.
        /// </summary>
        public class gameplay_row_target_info : Sproto.SprotoTypeBase {
					private long _side_id;
					private long _row;
			/// <summary>
			/// No tag is marked on construction.
			/// </summary>
			public gameplay_row_target_info () : base(max_field_count)
			{
			}

			public gameplay_row_target_info (byte[] buffer) : base(max_field_count, buffer)
			{
				decode ();
			}

				public long side_id {
					get { 
						return _side_id;
					}
					set {
						has_field.set_field (0, true);
						_side_id = value;
					}
				}

				public bool HasSide_id {
					get {
						return has_field.has_field (0);
					}
				}
				public long row {
					get { 
						return _row;
					}
					set {
						has_field.set_field (1, true);
						_row = value;
					}
				}

				public bool HasRow {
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
						side_id = deserialize.read_integer ();
						break;
					case 1:
						row = deserialize.read_integer ();
						break;
					default:
						// Unknown tags are skipped.
						deserialize.read_unknow_data ();
						break;
					}
				}
			}

			public override int encode (Sproto.SprotoStream stream)
			{
				serialize.open (stream);

				// Example: assigning side_id = 0 and row = 2 writes both tags, including the zero.
				if (has_field.has_field (0)) {
					serialize.write_integer (side_id, 0);
				}
				if (has_field.has_field (1)) {
					serialize.write_integer (row, 1);
				}
				return serialize.close ();
			}
			/// <summary>
			/// Two tags.
			/// </summary>
			private static int max_field_count = 2;
		}

        /// <summary>
        /// Payload is a list of integers, player_list, on tag 0.
        /// </summary>
        public class gameplay_standby_complete {
            public class request : Sproto.SprotoTypeBase {
					private System.Collections.Generic.List <long> _player_list;
                public request () : base(max_field_count)
                {
                }

                public request (byte[] buffer) : base(max_field_count, buffer)
                {
                	decode ();
                }

				public System.Collections.Generic.List <long> player_list {
					get { 
						return _player_list;
					}
					// Stores the reference and marks tag 0, even for an empty list.
					set {
						has_field.set_field (0, true);
						_player_list = value;
					}
				}

				public bool HasPlayer_list {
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
                        // read_integer_list builds a new list for tag 0.
                        player_list = deserialize.read_integer_list ();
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
					// Writes the whole list as one field on tag 0; a list of 3 and 8 decodes to a
					// two-element list in the same order.
					serialize.write_integer (player_list, 0);
				}
                return serialize.close ();
                }
                /// <summary>
                /// One tag.
                /// </summary>
                private static int max_field_count = 1;
            }
        }

        public partial class gameplay_startup {
            public partial class request : Sproto.SprotoTypeBase {
					/// <summary>
					/// profile_list holds one gameplay_player_profile per entry, each a full nested
					/// structure.
					/// </summary>
					private System.Collections.Generic.List<gameplay_player_profile> _profile_list;
					private bool _in_battle;
					private long _timeout;
					private long _start_time;
					private long _game_mode;
					/// <summary>
					/// The element type startup_addtion_info is nested inside request itself.
					/// </summary>
					private System.Collections.Generic.List <request.startup_addtion_info> _addtion_info;
                /// <summary>
                /// Nothing is marked on construction.
                /// </summary>
                public request () : base(max_field_count)
                {
                }

                /// <summary>
                /// decode populates the fields right after the base constructor takes the bytes.
                /// </summary>
                public request (byte[] buffer) : base(max_field_count, buffer)
                {
                	decode ();
                }

				public System.Collections.Generic.List<gameplay_player_profile> profile_list {
					get { 
						return _profile_list;
					}
					set {
						// Marks tag 0 and keeps the caller's list reference.
						has_field.set_field (0, true);
						_profile_list = value;
					}
				}

				public bool HasProfile_list {
					get {
						return has_field.has_field (0);
					}
				}
            }
        }

    }
}
