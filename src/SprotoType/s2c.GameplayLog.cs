/*
 * Defines the server-to-client messages for game-log events. Each request class extends
 * SprotoTypeBase, keeps one private backing field per wire tag, and records which tags are present
 * in the inherited has_field set. Property setters mark a tag present. Encode checks the tags in
 * ascending order and writes only the present ones through serialize. Decode reads tags from
 * deserialize until read_tag returns -1 and sends each one through the same setters, so presence
 * survives a round trip. The game-complete request nests a tree: game_complete_info lists
 * game_turn_power_item entries, and each of those lists game_player_power_item entries.
 */
using System.Collections.Generic;
using Sproto;

namespace SprotoType {
    public partial class s2c {

        /** (table) **/
        public partial class gameplay_game_complete {
            public partial class request : SprotoTypeBase {
                
                /// <summary>
                /// Five integer reward amounts at tags 0 to 4, all optional. A field is encoded
                /// only after its setter has run. So a reward explicitly set to 0 is still sent,
                /// while one never assigned is left out of the encoded message.
                /// </summary>
                public class daily_reward_info : SprotoTypeBase {
                    /// <summary>
                    /// Passed to the base constructor, and bounds the presence indices used below,
                    /// which run from 0 to 4. Because it is static, it is initialized before the
                    /// first constructor runs, even though the base call reads it.
                    /// </summary>
                    private static int max_field_count = 5;
                    public daily_reward_info() : base(max_field_count) {}
                    /// <summary>
                    /// Decodes the buffer at once, so the returned instance already has every tag
                    /// the buffer carried applied through the property setters.
                    /// </summary>
                    public daily_reward_info(byte[] buffer) : base(max_field_count, buffer) {
                        decode();
                    }
                    
                    private  long _reward_process;
                    /// index : 0
                    public  long reward_process {
                        get {return _reward_process;}
                        set {
                            // Marks tag 0 present before storing the value. The setters only ever
                            // pass true, so once a field is assigned, every later encode includes
                            // it.
                            has_field.set_field(0, true);
                            _reward_process = value;
                        }
                    }
                    
                    /// <summary>
                    /// Stays false until the setter runs, either by direct assignment or during
                    /// decode. The getter alone cannot tell an unset field from one that holds 0.
                    /// </summary>
                    public  bool HasReward_process {
                        get {
                            return has_field.has_field(0);
                        }
                    }
                    
                    private  long _reward_copper;
                    /// index : 1
                    public  long reward_copper {
                        get {return _reward_copper;}
                        set {
                            has_field.set_field(1, true);
                            _reward_copper = value;
                        }
                    }
                    
                    public  bool HasReward_copper {
                        get {
                            return has_field.has_field(1);
                        }
                    }
                    
                    private  long _reward_gold;
                    /// index : 2
                    public  long reward_gold {
                        get {return _reward_gold;}
                        set {
                            has_field.set_field(2, true);
                            _reward_gold = value;
                        }
                    }
                    
                    public  bool HasReward_gold {
                        get {
                            return has_field.has_field(2);
                        }
                    }
                    
                    private  long _reward_dust;
                    /// index : 3
                    public  long reward_dust {
                        get {return _reward_dust;}
                        set {
                            has_field.set_field(3, true);
                            _reward_dust = value;
                        }
                    }
                    
                    public  bool HasReward_dust {
                        get {
                            return has_field.has_field(3);
                        }
                    }
                    
                    private  long _reward_stone;
                    /// index : 4
                    public  long reward_stone {
                        get {return _reward_stone;}
                        set {
                            has_field.set_field(4, true);
                            _reward_stone = value;
                        }
                    }
                    
                    public  bool HasReward_stone {
                        get {
                            return has_field.has_field(4);
                        }
                    }
                    
                    /// <summary>
                    /// Reads tag/value pairs until read_tag returns -1. Each known tag goes through
                    /// its property setter, so it is flagged present. If a tag repeats in the
                    /// buffer, the later value overwrites the earlier one.
                    /// </summary>
                    protected override void decode() {
                        int tag;
                        while ((tag = deserialize.read_tag()) != -1) {
                            switch (tag) {
                            case 0:
                                reward_process = deserialize.read_integer();
                                break;
                            case 1:
                                reward_copper = deserialize.read_integer();
                                break;
                            case 2:
                                reward_gold = deserialize.read_integer();
                                break;
                            case 3:
                                reward_dust = deserialize.read_integer();
                                break;
                            case 4:
                                reward_stone = deserialize.read_integer();
                                break;
                            default:
                                // Consumes the data of an unrecognized tag, so the next read_tag
                                // starts at the following field. This lets a buffer with extra
                                // tags still decode the known ones.
                                deserialize.read_unknow_data();
                                break;
                            }
                        }
                    }

                    /// <summary>
                    /// Writes only the fields whose presence bit is set. Example: with only
                    /// reward_gold = 30 assigned, just tag 2 is emitted. Decoding that output
                    /// leaves reward_copper at 0 and HasReward_copper false.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream) {
                        serialize.open (stream);
                        if (has_field.has_field(0)) {
                            serialize.write_integer(reward_process, 0);
                        }
                        if (has_field.has_field(1)) {
                            serialize.write_integer(reward_copper, 1);
                        }
                        if (has_field.has_field(2)) {
                            serialize.write_integer(reward_gold, 2);
                        }
                        if (has_field.has_field(3)) {
                            serialize.write_integer(reward_dust, 3);
                        }
                        if (has_field.has_field(4)) {
                            serialize.write_integer(reward_stone, 4);
                        }
                        return serialize.close();
                    }
                    
                }
                
                /// index : 2
                public  s2c.gameplay_game_complete.request.game_complete_info game_info {
                    get {return _game_info;}
                    set {
                        // Tag 2 of the outer request carries the game summary tree. The setter
                        // marks the tag whatever value is assigned, including null, because it
                        // never inspects the value.
                        has_field.set_field(2, true);
                        _game_info = value;
                    }
                }
                
                public  bool HasGame_info {
                    get {
                        return has_field.has_field(2);
                    }
                }
                
                /// <summary>
                /// One turn's entry: turn_count at tag 0 and a list of per-player power items at
                /// tag 1. game_complete_info holds a list of these, which makes this the middle
                /// level of the summary tree.
                /// </summary>
                public class game_turn_power_item : SprotoTypeBase {
                    /// <summary>
                    /// Two tags, 0 and 1. The presence indices in the setters must stay below this
                    /// value.
                    /// </summary>
                    private static int max_field_count = 2;
                    public game_turn_power_item() : base(max_field_count) {}
                    public game_turn_power_item(byte[] buffer) : base(max_field_count, buffer) {
                        decode();
                    }
                    
                    private  long _turn_count;
                    /// index : 0
                    public  long turn_count {
                        get {return _turn_count;}
                        set {
                            has_field.set_field(0, true);
                            _turn_count = value;
                        }
                    }
                    
                    public  bool HasTurn_count {
                        get {
                            return has_field.has_field(0);
                        }
                    }
                    
                    /// <summary>
                    /// Elements are the sibling type game_player_power_item. The setter stores the
                    /// list reference itself, so changes made to that list after assignment are
                    /// what encode will write.
                    /// </summary>
                    private  List<s2c.gameplay_game_complete.request.game_player_power_item> _power_recode;
                    /// index : 1
                    public  List<s2c.gameplay_game_complete.request.game_player_power_item> power_recode {
                        get {return _power_recode;}
                        set {
                            has_field.set_field(1, true);
                            _power_recode = value;
                        }
                    }
                    
                    public  bool HasPower_recode {
                        get {
                            return has_field.has_field(1);
                        }
                    }
                    
                    /// <summary>
                    /// Tag 0 is a single integer. Tag 1 is decoded by read_obj_list into a new
                    /// List, with each element built as a full game_player_power_item.
                    /// </summary>
                    protected override void decode() {
                        int tag;
                        while ((tag = deserialize.read_tag()) != -1) {
                            switch (tag) {
                            case 0:
                                turn_count = deserialize.read_integer();
                                break;
                            case 1:
                                // Assigning through the property flags tag 1 present even when the
                                // decoded list has no elements.
                                power_recode = deserialize.read_obj_list<s2c.gameplay_game_complete.request.game_player_power_item>();
                                break;
                            default:
                                deserialize.read_unknow_data();
                                break;
                            }
                        }
                    }

                    /// <summary>
                    /// Example: turn_count = 3 plus a list of two player items writes tag 0 as the
                    /// integer 3, then tag 1 as the two nested item messages, in that order.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream) {
                        serialize.open (stream);
                        if (has_field.has_field(0)) {
                            serialize.write_integer(turn_count, 0);
                        }
                        if (has_field.has_field(1)) {
                            // The generic write_obj overload takes the whole list and writes it as
                            // a single tag-1 field.
                            serialize.write_obj<s2c.gameplay_game_complete.request.game_player_power_item>(power_recode, 1);
                        }
                        return serialize.close();
                    }
                    
                }
                
                /// <summary>
                /// Top of the summary tree stored in the request's game_info. It holds the start
                /// time and the game mode as integers, plus a list of game_turn_power_item.
                /// </summary>
                public class game_complete_info : SprotoTypeBase {
                    /// <summary>
                    /// Three tags, 0 to 2, matching the indices used by the setters, decode and
                    /// encode below.
                    /// </summary>
                    private static int max_field_count = 3;
                    public game_complete_info() : base(max_field_count) {}
                    public game_complete_info(byte[] buffer) : base(max_field_count, buffer) {
                        decode();
                    }
                    
                    private  long _start_game_time;
                    /// index : 0
                    public  long start_game_time {
                        get {return _start_game_time;}
                        set {
                            has_field.set_field(0, true);
                            _start_game_time = value;
                        }
                    }
                    
                    public  bool HasStart_game_time {
                        get {
                            return has_field.has_field(0);
                        }
                    }
                    
                    private  long _game_mode;
                    /// index : 1
                    public  long game_mode {
                        get {return _game_mode;}
                        set {
                            has_field.set_field(1, true);
                            _game_mode = value;
                        }
                    }
                    
                    public  bool HasGame_mode {
                        get {
                            return has_field.has_field(1);
                        }
                    }
                    
                    private  List<s2c.gameplay_game_complete.request.game_turn_power_item> _turn_power_recode;
                    /// index : 2
                    public  List<s2c.gameplay_game_complete.request.game_turn_power_item> turn_power_recode {
                        get {return _turn_power_recode;}
                        set {
                            has_field.set_field(2, true);
                            _turn_power_recode = value;
                        }
                    }
                    
                    public  bool HasTurn_power_recode {
                        get {
                            return has_field.has_field(2);
                        }
                    }
                    
                    /// <summary>
                    /// Decodes both levels of the tree below this one. The list read at tag 2
                    /// builds each game_turn_power_item, and that type's own decode then reads its
                    /// player list.
                    /// </summary>
                    protected override void decode() {
                        int tag;
                        while ((tag = deserialize.read_tag()) != -1) {
                            switch (tag) {
                            case 0:
                                start_game_time = deserialize.read_integer();
                                break;
                            case 1:
                                game_mode = deserialize.read_integer();
                                break;
                            case 2:
                                // Fields that are absent from the buffer keep their default: 0 for
                                // the integers and null for this list. Their Has flags stay false.
                                turn_power_recode = deserialize.read_obj_list<s2c.gameplay_game_complete.request.game_turn_power_item>();
                                break;
                            default:
                                deserialize.read_unknow_data();
                                break;
                            }
                        }
                    }

                    /// <summary>
                    /// Example: with start_game_time and turn_power_recode assigned but game_mode
                    /// never set, tags 0 and 2 are written. A decoder then sees HasGame_mode false
                    /// and game_mode 0.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream) {
                        serialize.open (stream);
                        if (has_field.has_field(0)) {
                            serialize.write_integer(start_game_time, 0);
                        }
                        if (has_field.has_field(1)) {
                            serialize.write_integer(game_mode, 1);
                        }
                        if (has_field.has_field(2)) {
                            // Serializes each turn item in list order, nesting each one's player
                            // list inside it.
                            serialize.write_obj<s2c.gameplay_game_complete.request.game_turn_power_item>(turn_power_recode, 2);
                        }
                        return serialize.close();
                    }
                    
                }
                
                /// <summary>
                /// Leaf of the summary tree: one player's power value at tag 0 and the player id at
                /// tag 1, both integers.
                /// </summary>
                public class game_player_power_item : SprotoTypeBase {
                    /// <summary>
                    /// Bounds presence indices 0 and 1.
                    /// </summary>
                    private static int max_field_count = 2;
                    public game_player_power_item() : base(max_field_count) {}
                    public game_player_power_item(byte[] buffer) : base(max_field_count, buffer) {
                        decode();
                    }
                    
                    private  long _power;
                    /// index : 0
                    public  long power {
                        get {return _power;}
                        set {
                            has_field.set_field(0, true);
                            _power = value;
                        }
                    }
                    
                    public  bool HasPower {
                        get {
                            return has_field.has_field(0);
                        }
                    }
                    
                    private  long _player_id;
                    /// index : 1
                    public  long player_id {
                        get {return _player_id;}
                        set {
                            has_field.set_field(1, true);
                            _player_id = value;
                        }
                    }
                    
                    public  bool HasPlayer_id {
                        get {
                            return has_field.has_field(1);
                        }
                    }
                    
                    /// <summary>
                    /// Same tag loop as the other types. Only tags 0 and 1 are recognized here;
                    /// anything else is skipped.
                    /// </summary>
                    protected override void decode() {
                        int tag;
                        while ((tag = deserialize.read_tag()) != -1) {
                            switch (tag) {
                            case 0:
                                power = deserialize.read_integer();
                                break;
                            case 1:
                                player_id = deserialize.read_integer();
                                break;
                            default:
                                deserialize.read_unknow_data();
                                break;
                            }
                        }
                    }

                    /// <summary>
                    /// Example: an item with power = 5 and no player_id writes only tag 0. A
                    /// decoded copy reports HasPlayer_id false and player_id 0.
                    /// </summary>
                    public override int encode(Sproto.SprotoStream stream) {
                        serialize.open (stream);
                        if (has_field.has_field(0)) {
                            serialize.write_integer(power, 0);
                        }
                        if (has_field.has_field(1)) {
                            serialize.write_integer(player_id, 1);
                        }
                        return serialize.close();
                    }
                    
                }
                /// <summary>
                /// Decodes the outer game-complete request. Tag 0 is a list of integers. Tag 1 is
                /// one daily_reward_info object, read with read_obj rather than a list reader. Tag
                /// 2 is the game_complete_info tree. Each assignment goes through a property, so
                /// every decoded tag is flagged present for a later encode.
                /// </summary>
                protected override void decode() {
                    int tag;
                    while ((tag = deserialize.read_tag()) != -1) {
                        switch (tag) {
                        case 0:
                            winner_list = deserialize.read_integer_list();
                            break;
                        case 1:
                            // read_obj returns a single nested message whose own decode fills the
                            // five reward tags.
                            daily_reward_list = deserialize.read_obj<s2c.gameplay_game_complete.request.daily_reward_info>();
                            break;
                        case 2:
                            game_info = deserialize.read_obj<s2c.gameplay_game_complete.request.game_complete_info>();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// Mirrors decode tag for tag. winner_list uses the write_integer overload that
                /// takes a list, and the two nested messages go through write_obj at tags 1 and 2.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream) {
                    serialize.open (stream);
                    if (has_field.has_field(0)) {
                        serialize.write_integer(winner_list, 0);
                    }
                    if (has_field.has_field(1)) {
                        serialize.write_obj( daily_reward_list, 1);
                    }
                    if (has_field.has_field(2)) {
                        serialize.write_obj( game_info, 2);
                    }
                    return serialize.close();
                }
                /// <summary>
                /// Bounds the outer request's presence indices, 0 to 2, used by decode and encode
                /// above. As a static field it is set before any instance is built, even though it
                /// is declared last.
                /// </summary>
                private static int max_field_count = 3;
            }
        }

        /** (table) **/
        public class gameplay_generic_param : SprotoTypeBase {
            /// <summary>
            /// A new pair has both Has flags false, so encode writes no field until key or value is
            /// assigned.
            /// </summary>
            public gameplay_generic_param() : base(max_field_count) {}
            public gameplay_generic_param(byte[] buffer) : base(max_field_count, buffer) {
                decode();
            }
            
            private  string _key;
            /// index : 0
            public  string key {
                get {return _key;}
                set {
                    has_field.set_field(0, true);
                    // A null string assigned here still marks tag 0 present, because the setter
                    // never inspects the value.
                    _key = value;
                }
            }
            
            public  bool HasKey {
                get {
                    return has_field.has_field(0);
                }
            }
            
            private  string _value;
            /// index : 1
            public  string value {
                get {return _value;}
                set {
                    has_field.set_field(1, true);
                    // Inside this setter, value is the implicit setter parameter, not the property
                    // of the same name. So this line stores the incoming string into the backing
                    // field.
                    _value = value;
                }
            }
            
            public  bool HasValue {
                get {
                    return has_field.has_field(1);
                }
            }
            
            /// <summary>
            /// Reads key at tag 0 and value at tag 1 as strings. Any other tag is skipped, so a
            /// buffer carrying extra tags still yields the pair.
            /// </summary>
            protected override void decode() {
                int tag;
                while ((tag = deserialize.read_tag()) != -1) {
                    switch (tag) {
                    case 0:
                        key = deserialize.read_string();
                        break;
                    case 1:
                        // Outside a setter, value refers to the property, so this assignment runs
                        // the setter and marks tag 1 present.
                        value = deserialize.read_string();
                        break;
                    default:
                        deserialize.read_unknow_data();
                        break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream) {
                serialize.open (stream);
                if (has_field.has_field(0)) {
                    serialize.write_string(key, 0);
                }
                if (has_field.has_field(1)) {
                    // value here is again the property, read through its getter.
                    serialize.write_string(value, 1);
                }
                return serialize.close();
            }
            /// <summary>
            /// Declared after the constructors that pass it to the base class. This works because
            /// static initializers run before the first instance is created.
            /// </summary>
            private static int max_field_count = 2;
        }

        /// 记录演出
        /** (table) **/
        public class gameplay_log_card_preform {
            public gameplay_log_card_preform() {}
            /// <summary>
            /// Carries one gameplay_card_profile at tag 0 under the name channel. The enclosing
            /// class only groups this request and holds no data of its own.
            /// </summary>
            public class request : SprotoTypeBase {
                private  s2c.gameplay_card_profile _channel;
                public request() : base(max_field_count) {}
                public request(byte[] buffer) : base(max_field_count, buffer) {
                    decode();
                }
                
                /// index : 0
                public  s2c.gameplay_card_profile channel {
                    get {return _channel;}
                    set {
                        has_field.set_field(0, true);
                        _channel = value;
                    }
                }
                
                public  bool HasChannel {
                    get {
                        return has_field.has_field(0);
                    }
                }
                
                protected override void decode() {
                    int tag;
                    while ((tag = deserialize.read_tag()) != -1) {
                        switch (tag) {
                        case 0:
                            // The nested profile is decoded in full by read_obj and flagged
                            // present through the channel setter.
                            channel = deserialize.read_obj<s2c.gameplay_card_profile>();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                /// <summary>
                /// With channel never assigned, nothing is written, and the encoded message carries
                /// no fields.
                /// </summary>
                public override int encode(Sproto.SprotoStream stream) {
                    serialize.open (stream);
                    if (has_field.has_field(0)) {
                        serialize.write_obj( channel, 0);
                    }
                    return serialize.close();
                }
                /// <summary>
                /// One tag only, index 0.
                /// </summary>
                private static int max_field_count = 1;
            }
        }

		/// 记录特效修改
		/** (table) **/
		public class gameplay_log_change_fieldeffect {
			public gameplay_log_change_fieldeffect() {}
			/// <summary>
			/// Four tags: a channel id and a source player id as integers, a nested
			/// gameplay_field_effect at tag 2, and the boolean is_setup at tag 3.
			/// </summary>
			public class request : SprotoTypeBase {
				private  long _channel_id;
				private  long _source_player_id;
				private  s2c.gameplay_field_effect _field_effect;
				/// <summary>
				/// Assigning false still marks tag 3 present, so encode writes an explicit false. A
				/// flag never assigned is omitted instead, and it decodes with HasIs_setup false.
				/// </summary>
				private  bool _is_setup;
				public request() : base(max_field_count) {}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}
				
				/// index : 0
				public  long channel_id {
					get {return _channel_id;}
					set {
						has_field.set_field(0, true);
						_channel_id = value;
					}
				}
				
				public  bool HasChannel_id {
					get {
						return has_field.has_field(0);
					}
				}
				
				/// index : 1
				public  long source_player_id {
					get {return _source_player_id;}
					set {
						has_field.set_field(1, true);
						_source_player_id = value;
					}
				}
				
				public  bool HasSource_player_id {
					get {
						return has_field.has_field(1);
					}
				}
				
				/// index : 2
				public  s2c.gameplay_field_effect field_effect {
					get {return _field_effect;}
					set {
						has_field.set_field(2, true);
						_field_effect = value;
					}
				}
				
				public  bool HasField_effect {
					get {
						return has_field.has_field(2);
					}
				}
				
				/// index : 3
				public  bool is_setup {
					get {return _is_setup;}
					set {
						has_field.set_field(3, true);
						_is_setup = value;
					}
				}
				
				public  bool HasIs_setup {
					get {
						return has_field.has_field(3);
					}
				}
				
				/// <summary>
				/// Tag 2 is decoded as a nested object and tag 3 with read_boolean. The integer
				/// tags use read_integer as elsewhere.
				/// </summary>
				protected override void decode() {
					int tag;
					while ((tag = deserialize.read_tag()) != -1) {
						switch (tag) {
						case 0:
							channel_id = deserialize.read_integer();
							break;
						case 1:
							source_player_id = deserialize.read_integer();
							break;
						case 2:
							field_effect = deserialize.read_obj<s2c.gameplay_field_effect>();
							break;
						case 3:
							is_setup = deserialize.read_boolean();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}
				
				/// <summary>
				/// Example: channel_id = 7 and is_setup = true, with nothing else assigned, writes
				/// tag 0 and then tag 3. The field_effect and source_player_id tags are skipped.
				/// </summary>
				public override int encode(Sproto.SprotoStream stream) {
					serialize.open (stream);
					if (has_field.has_field(0)) {
						serialize.write_integer(channel_id, 0);
					}
					if (has_field.has_field(1)) {
						serialize.write_integer(source_player_id, 1);
					}
					if (has_field.has_field(2)) {
						serialize.write_obj( field_effect, 2);
					}
					if (has_field.has_field(3)) {
						serialize.write_boolean(is_setup, 3);
					}
					return serialize.close();
				}
				/// <summary>
				/// Four tags, 0 to 3. Adding a field means raising this count and adding the same
				/// index to the setter, the decode switch and encode.
				/// </summary>
				private static int max_field_count = 4;
			}
		}

		/// 记录抽牌
		/** (table) **/
		public class gameplay_log_draw_card {
			public gameplay_log_draw_card() {}
			/// <summary>
			/// Records a draw: the player id at tag 0, the list of drawn card profiles at tag 1,
			/// and a channel id at tag 2.
			/// </summary>
			public class request : SprotoTypeBase {
				private  long _player_id;
				/// <summary>
				/// Holds the list reference that was assigned or decoded. encode writes whatever
				/// that list contains when encode is called.
				/// </summary>
				private  List<s2c.gameplay_card_profile> _card_list;
				private  long _channel_id;
				public request() : base(max_field_count) {}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}
				
				/// index : 0
				public  long player_id {
					get {return _player_id;}
					set {
						has_field.set_field(0, true);
						_player_id = value;
					}
				}
				
				public  bool HasPlayer_id {
					get {
						return has_field.has_field(0);
					}
				}
				
				/// index : 1
				public  List<s2c.gameplay_card_profile> card_list {
					get {return _card_list;}
					set {
						has_field.set_field(1, true);
						_card_list = value;
					}
				}
				
				public  bool HasCard_list {
					get {
						return has_field.has_field(1);
					}
				}
				
				/// index : 2
				public  long channel_id {
					get {return _channel_id;}
					set {
						has_field.set_field(2, true);
						_channel_id = value;
					}
				}
				
				public  bool HasChannel_id {
					get {
						return has_field.has_field(2);
					}
				}
				
				protected override void decode() {
					int tag;
					while ((tag = deserialize.read_tag()) != -1) {
						switch (tag) {
						case 0:
							player_id = deserialize.read_integer();
							break;
						case 1:
							// Each element is decoded as a full gameplay_card_profile. An encoded
							// empty list still sets HasCard_list after decode.
							card_list = deserialize.read_obj_list<s2c.gameplay_card_profile>();
							break;
						case 2:
							channel_id = deserialize.read_integer();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}
				
				/// <summary>
				/// Writes the integers at tags 0 and 2 around the card list at tag 1, keeping
				/// ascending tag order.
				/// </summary>
				public override int encode(Sproto.SprotoStream stream) {
					serialize.open (stream);
					if (has_field.has_field(0)) {
						serialize.write_integer(player_id, 0);
					}
					if (has_field.has_field(1)) {
						serialize.write_obj<s2c.gameplay_card_profile>(card_list, 1);
					}
					if (has_field.has_field(2)) {
						serialize.write_integer(channel_id, 2);
					}
					return serialize.close();
				}
				private static int max_field_count = 3;
			}
		}

		/// 记录一个回合结束
		/** (table) **/
		public class gameplay_log_endround {
			public gameplay_log_endround() {}
			/// <summary>
			/// A single optional player id at tag 0. An instance that was never assigned encodes
			/// with no fields.
			/// </summary>
			public class request : SprotoTypeBase {
				private  long _player_id;
				public request() : base(max_field_count) {}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}
				
				/// index : 0
				public  long player_id {
					get {return _player_id;}
					set {
						has_field.set_field(0, true);
						_player_id = value;
					}
				}
				
				public  bool HasPlayer_id {
					get {
						return has_field.has_field(0);
					}
				}
				
				/// <summary>
				/// Any tag other than 0 is consumed by read_unknow_data and ignored.
				/// </summary>
				protected override void decode() {
					int tag;
					while ((tag = deserialize.read_tag()) != -1) {
						switch (tag) {
						case 0:
							player_id = deserialize.read_integer();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				public override int encode(Sproto.SprotoStream stream) {
					serialize.open (stream);
					if (has_field.has_field(0)) {
						serialize.write_integer(player_id, 0);
					}
					return serialize.close();
				}
				/// <summary>
				/// One tag only, index 0.
				/// </summary>
				private static int max_field_count = 1;
			}
		}

		/// 记录一个回合结束
		/** (table) **/
		public class gameplay_log_endturn {
			public gameplay_log_endturn() {}
			/// <summary>
			/// Carries a list of integer ids at tag 0 and the turn count at tag 1.
			/// </summary>
			public class request : SprotoTypeBase {
				private  List<long> _winner_list;
				private  long _turncount;
				public request() : base(max_field_count) {}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}
				
				/// index : 0
				public  List<long> winner_list {
					get {return _winner_list;}
					set {
						has_field.set_field(0, true);
						_winner_list = value;
					}
				}
				
				public  bool HasWinner_list {
					get {
						return has_field.has_field(0);
					}
				}
				
				/// index : 1
				public  long turncount {
					get {return _turncount;}
					set {
						has_field.set_field(1, true);
						_turncount = value;
					}
				}
				
				public  bool HasTurncount {
					get {
						return has_field.has_field(1);
					}
				}
				
				protected override void decode() {
					int tag;
					while ((tag = deserialize.read_tag()) != -1) {
						switch (tag) {
						case 0:
							// read_integer_list returns a List<long> in one call. It is stored
							// through the property so tag 0 is marked present.
							winner_list = deserialize.read_integer_list();
							break;
						case 1:
							turncount = deserialize.read_integer();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Example: winner_list = [4, 9] and turncount = 2 writes the two-element list at
				/// tag 0, then 2 at tag 1.
				/// </summary>
				public override int encode(Sproto.SprotoStream stream) {
					serialize.open (stream);
					if (has_field.has_field(0)) {
						// Uses the write_integer overload that accepts a List<long>, matching
						// read_integer_list in decode.
						serialize.write_integer(winner_list, 0);
					}
					if (has_field.has_field(1)) {
						serialize.write_integer(turncount, 1);
					}
					return serialize.close();
				}
				/// <summary>
				/// Two tags, 0 and 1.
				/// </summary>
				private static int max_field_count = 2;
			}
		}

		/// 记录移动卡牌
		/** (table) **/
		public class gameplay_log_move_card {
			public gameplay_log_move_card() {}
			/// <summary>
			/// Describes one card move with eight tags, 0 to 7: the card profile, integer source
			/// and target areas, source and target row objects, a string event_tag, and two integer
			/// channel fields.
			/// </summary>
			public class request : SprotoTypeBase {
				private  s2c.gameplay_card_profile _move_card;
				private  long _source_area;
				private  long _target_area;
				/// <summary>
				/// source_row and target_row share the type gameplay_row_target_info but are
				/// separate tags, 3 and 4. Each is decoded and encoded on its own.
				/// </summary>
				private  s2c.gameplay_row_target_info _source_row;
				private  s2c.gameplay_row_target_info _target_row;
				private  string _event_tag;
				private  long _channel_id;
				private  long _channel_tag;
				public request() : base(max_field_count) {}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}
				
				/// index : 0
				public  s2c.gameplay_card_profile move_card {
					get {return _move_card;}
					set {
						has_field.set_field(0, true);
						_move_card = value;
					}
				}
				
				public  bool HasMove_card {
					get {
						return has_field.has_field(0);
					}
				}
				
				/// index : 1
				public  long source_area {
					get {return _source_area;}
					set {
						has_field.set_field(1, true);
						_source_area = value;
					}
				}
				
				public  bool HasSource_area {
					get {
						return has_field.has_field(1);
					}
				}
				
				/// index : 2
				public  long target_area {
					get {return _target_area;}
					set {
						has_field.set_field(2, true);
						_target_area = value;
					}
				}
				
				public  bool HasTarget_area {
					get {
						return has_field.has_field(2);
					}
				}
				
				/// index : 3
				public  s2c.gameplay_row_target_info source_row {
					get {return _source_row;}
					set {
						has_field.set_field(3, true);
						_source_row = value;
					}
				}
				
				public  bool HasSource_row {
					get {
						return has_field.has_field(3);
					}
				}
				
				/// index : 4
				public  s2c.gameplay_row_target_info target_row {
					get {return _target_row;}
					set {
						has_field.set_field(4, true);
						_target_row = value;
					}
				}
				
				public  bool HasTarget_row {
					get {
						return has_field.has_field(4);
					}
				}
				
				/// index : 5
				public  string event_tag {
					get {return _event_tag;}
					set {
						has_field.set_field(5, true);
						_event_tag = value;
					}
				}
				
				public  bool HasEvent_tag {
					get {
						return has_field.has_field(5);
					}
				}
				
				/// index : 6
				public  long channel_id {
					get {return _channel_id;}
					set {
						has_field.set_field(6, true);
						_channel_id = value;
					}
				}
				
				public  bool HasChannel_id {
					get {
						return has_field.has_field(6);
					}
				}
				
				/// index : 7
				public  long channel_tag {
					get {return _channel_tag;}
					set {
						has_field.set_field(7, true);
						_channel_tag = value;
					}
				}
				
				public  bool HasChannel_tag {
					get {
						return has_field.has_field(7);
					}
				}
				
				/// <summary>
				/// Dispatches eight tags to their setters. Objects use read_obj, event_tag uses
				/// read_string, and the rest use read_integer, so each tag's reader must match its
				/// writer in encode.
				/// </summary>
				protected override void decode() {
					int tag;
					while ((tag = deserialize.read_tag()) != -1) {
						switch (tag) {
						case 0:
							move_card = deserialize.read_obj<s2c.gameplay_card_profile>();
							break;
						case 1:
							source_area = deserialize.read_integer();
							break;
						case 2:
							target_area = deserialize.read_integer();
							break;
						case 3:
							source_row = deserialize.read_obj<s2c.gameplay_row_target_info>();
							break;
						case 4:
							target_row = deserialize.read_obj<s2c.gameplay_row_target_info>();
							break;
						case 5:
							// A string field, so its presence is tracked by tag 5 rather than by
							// the stored value.
							event_tag = deserialize.read_string();
							break;
						case 6:
							channel_id = deserialize.read_integer();
							break;
						case 7:
							channel_tag = deserialize.read_integer();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}
				
				/// <summary>
				/// Example: a move with only move_card and target_area assigned writes tag 0 and
				/// tag 2. The decoded copy reports every other Has flag false.
				/// </summary>
				public override int encode(Sproto.SprotoStream stream) {
					serialize.open (stream);
					if (has_field.has_field(0)) {
						serialize.write_obj( move_card, 0);
					}
					if (has_field.has_field(1)) {
						serialize.write_integer(source_area, 1);
					}
					if (has_field.has_field(2)) {
						serialize.write_integer(target_area, 2);
					}
					if (has_field.has_field(3)) {
						serialize.write_obj( source_row, 3);
					}
					if (has_field.has_field(4)) {
						serialize.write_obj( target_row, 4);
					}
					if (has_field.has_field(5)) {
						serialize.write_string(event_tag, 5);
					}
					if (has_field.has_field(6)) {
						serialize.write_integer(channel_id, 6);
					}
					if (has_field.has_field(7)) {
						serialize.write_integer(channel_tag, 7);
					}
					return serialize.close();
				}
				/// <summary>
				/// Eight tags, 0 to 7. This count must be raised before any setter uses index 8.
				/// </summary>
				private static int max_field_count = 8;
			}
		}

		/// 记录拆牌日志
		/** (table) **/
		public class gameplay_log_open_card {
			public gameplay_log_open_card() {}
			/// <summary>
			/// Same shape as the card-preform request: one gameplay_card_profile at tag 0 named
			/// channel.
			/// </summary>
			public class request : SprotoTypeBase {
				private  s2c.gameplay_card_profile _channel;
				public request() : base(max_field_count) {}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}
				
				/// index : 0
				public  s2c.gameplay_card_profile channel {
					get {return _channel;}
					set {
						has_field.set_field(0, true);
						_channel = value;
					}
				}
				
				public  bool HasChannel {
					get {
						return has_field.has_field(0);
					}
				}
				
				/// <summary>
				/// Reads only tag 0 as a nested profile and skips every other tag.
				/// </summary>
				protected override void decode() {
					int tag;
					while ((tag = deserialize.read_tag()) != -1) {
						switch (tag) {
						case 0:
							channel = deserialize.read_obj<s2c.gameplay_card_profile>();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Writes tag 0 only when channel has been assigned.
				/// </summary>
				public override int encode(Sproto.SprotoStream stream) {
					serialize.open (stream);
					if (has_field.has_field(0)) {
						serialize.write_obj( channel, 0);
					}
					return serialize.close();
				}
				/// <summary>
				/// One tag only, index 0.
				/// </summary>
				private static int max_field_count = 1;
			}
		}

		/// 记录改变战力
		/** (table) **/
		public class gameplay_log_power_change {
			public gameplay_log_power_change() {}
			/// <summary>
			/// A string event_tag at tag 0, followed by four integers at tags 1 to 4: channel_id,
			/// target_id, amount and channel_tag.
			/// </summary>
			public class request : SprotoTypeBase {
				private  string _event_tag;
				private  long _channel_id;
				private  long _target_id;
				private  long _amount;
				private  long _channel_tag;
				public request() : base(max_field_count) {}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}
				
				/// index : 0
				public  string event_tag {
					get {return _event_tag;}
					set {
						has_field.set_field(0, true);
						_event_tag = value;
					}
				}
				
				public  bool HasEvent_tag {
					get {
						return has_field.has_field(0);
					}
				}
				
				/// index : 1
				public  long channel_id {
					get {return _channel_id;}
					set {
						has_field.set_field(1, true);
						_channel_id = value;
					}
				}
				
				public  bool HasChannel_id {
					get {
						return has_field.has_field(1);
					}
				}
				
				/// index : 2
				public  long target_id {
					get {return _target_id;}
					set {
						has_field.set_field(2, true);
						_target_id = value;
					}
				}
				
				public  bool HasTarget_id {
					get {
						return has_field.has_field(2);
					}
				}
				
				/// index : 3
				public  long amount {
					get {return _amount;}
					set {
						has_field.set_field(3, true);
						_amount = value;
					}
				}
				
				public  bool HasAmount {
					get {
						return has_field.has_field(3);
					}
				}
				
				/// index : 4
				public  long channel_tag {
					get {return _channel_tag;}
					set {
						has_field.set_field(4, true);
						_channel_tag = value;
					}
				}
				
				public  bool HasChannel_tag {
					get {
						return has_field.has_field(4);
					}
				}
				
				/// <summary>
				/// Tag 0 is read as a string and tags 1 to 4 as integers. This matches the write
				/// calls in encode.
				/// </summary>
				protected override void decode() {
					int tag;
					while ((tag = deserialize.read_tag()) != -1) {
						switch (tag) {
						case 0:
							event_tag = deserialize.read_string();
							break;
						case 1:
							channel_id = deserialize.read_integer();
							break;
						case 2:
							target_id = deserialize.read_integer();
							break;
						case 3:
							amount = deserialize.read_integer();
							break;
						case 4:
							channel_tag = deserialize.read_integer();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Example: event_tag set and amount = 25, with nothing else assigned, writes tag
				/// 0, then 25 at tag 3. The other tags are left out.
				/// </summary>
				public override int encode(Sproto.SprotoStream stream) {
					serialize.open (stream);
					if (has_field.has_field(0)) {
						serialize.write_string(event_tag, 0);
					}
					if (has_field.has_field(1)) {
						serialize.write_integer(channel_id, 1);
					}
					if (has_field.has_field(2)) {
						serialize.write_integer(target_id, 2);
					}
					if (has_field.has_field(3)) {
						serialize.write_integer(amount, 3);
					}
					if (has_field.has_field(4)) {
						serialize.write_integer(channel_tag, 4);
					}
					return serialize.close();
				}
				/// <summary>
				/// Five tags, 0 to 4.
				/// </summary>
				private static int max_field_count = 5;
			}
		}

		/// 记录一个回合的开始
		/** (table) **/
		public class gameplay_log_startround {
			public gameplay_log_startround() {}
			/// <summary>
			/// A single optional player id at tag 0, with the same layout as the end-round request.
			/// </summary>
			public class request : SprotoTypeBase {
				private  long _player_id;
				public request() : base(max_field_count) {}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}
				
				/// index : 0
				public  long player_id {
					get {return _player_id;}
					set {
						has_field.set_field(0, true);
						_player_id = value;
					}
				}
				
				public  bool HasPlayer_id {
					get {
						return has_field.has_field(0);
					}
				}
				
				/// <summary>
				/// Only tag 0 is recognized. Extra tags are skipped with read_unknow_data.
				/// </summary>
				protected override void decode() {
					int tag;
					while ((tag = deserialize.read_tag()) != -1) {
						switch (tag) {
						case 0:
							player_id = deserialize.read_integer();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				public override int encode(Sproto.SprotoStream stream) {
					serialize.open (stream);
					if (has_field.has_field(0)) {
						serialize.write_integer(player_id, 0);
					}
					return serialize.close();
				}
				/// <summary>
				/// One tag only, index 0.
				/// </summary>
				private static int max_field_count = 1;
			}
		}

		/// 记录一个回合的开始
		/** (table) **/
		public class gameplay_log_startturn {
			public gameplay_log_startturn() {}
			/// <summary>
			/// A single optional turn count at tag 0.
			/// </summary>
			public class request : SprotoTypeBase {
				private  long _turncount;
				public request() : base(max_field_count) {}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}
				
				/// index : 0
				public  long turncount {
					get {return _turncount;}
					set {
						has_field.set_field(0, true);
						_turncount = value;
					}
				}
				
				public  bool HasTurncount {
					get {
						return has_field.has_field(0);
					}
				}
				
				/// <summary>
				/// Reads turncount at tag 0. An empty buffer leaves it at 0 with HasTurncount
				/// false.
				/// </summary>
				protected override void decode() {
					int tag;
					while ((tag = deserialize.read_tag()) != -1) {
						switch (tag) {
						case 0:
							turncount = deserialize.read_integer();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				public override int encode(Sproto.SprotoStream stream) {
					serialize.open (stream);
					if (has_field.has_field(0)) {
						serialize.write_integer(turncount, 0);
					}
					return serialize.close();
				}
				/// <summary>
				/// One tag only, index 0.
				/// </summary>
				private static int max_field_count = 1;
			}
		}

		/// 记录使用卡片
		/** (table) **/
		public partial class gameplay_log_use_card {
			public gameplay_log_use_card() {}
			public partial class request : SprotoTypeBase {
				/// <summary>
				/// Backing fields for the use-card request. source_player_id backs tag 0 and
				/// _channel backs tag 1 through the properties below.
				/// </summary>
				private  long _source_player_id;
				private  s2c.gameplay_card_profile _channel;
				private  List<long> _card_target_list;
				private  List<s2c.gameplay_row_target_info> _row_target_list;
				private  long _row;
				private  long _position;
				private  long _side_id;
				private  long _target_area;
				public request() : base(max_field_count) {}
				/// <summary>
				/// Runs decode at once, so the decode used for this type must accept every tag the
				/// buffer may carry.
				/// </summary>
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}
				
				/// index : 0
				public  long source_player_id {
					get {return _source_player_id;}
					set {
						// Marks tag 0 present. The setters here, like all others in the namespace,
						// never clear a mark.
						has_field.set_field(0, true);
						_source_player_id = value;
					}
				}
				
				public  bool HasSource_player_id {
					get {
						return has_field.has_field(0);
					}
				}
				
				/// index : 1
				public  s2c.gameplay_card_profile channel {
					get {return _channel;}
					set {
						// Tag 1 holds a nested gameplay_card_profile. The mark is set even when
						// null is assigned.
						has_field.set_field(1, true);
						_channel = value;
					}
				}
				
				public  bool HasChannel {
					get {
						return has_field.has_field(1);
					}
				}
			}
		}
	}
}
