/*
 * Converts between C# objects and the Sproto binary format for several message and struct types:
 * shop price notices, package-card lists, shop item lists, a VIP price, card sets, error codes,
 * item records and active-event lists. Each class derives from Sproto.SprotoTypeBase and keeps one
 * presence bit per field in has_field. Each property setter turns its bit on, and encode writes
 * only the fields whose bit is on, under the same index the setter uses. The byte[] constructors
 * give the buffer to the base class and then run decode. decode reads tags until read_tag returns
 * -1 and routes each one through the property setters, so decoded fields also read as present.
 * Struct types such as discount_item, shop_item_info and system_item_info are read inside their
 * parents through read_obj_list or read_obj.
 */
namespace SprotoType {
	public partial class s2c {
		public partial class shop_notify_card_package_price {
			public partial class request : global::Sproto.SprotoTypeBase {
				/// <summary>
				/// Number of presence slots the base class is given. Tags 0 to 2 are used below, so
				/// the count equals the highest tag plus one, as in the other classes in this file.
				/// </summary>
				private static int max_field_count = 3;

				/// <summary>
				/// Decoding constructor: base(max_field_count, buffer) prepares the reader over the
				/// buffer, then decode fills the properties. A tag with no case in decode is
				/// skipped as unknown data, and its field stays unset.
				/// </summary>
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}

				/// <summary>
				/// Tag 0. Assigning any value, 0 included, turns on bit 0, so encode writes it. A
				/// receiver can therefore tell an explicit zero price from no price at all.
				/// </summary>
				public long card_package_copper_price {
					get {
						return _card_package_copper_price;
					}
					set {
						has_field.set_field(0, true);
						_card_package_copper_price = value;
					}
				}

				/// <summary>
				/// True once tag 0 has been decoded or assigned. Nothing in this class turns the
				/// bit off again, so once set, the field is written by every later encode of this
				/// object.
				/// </summary>
				public bool HasCard_package_copper_price {
					get {
						return has_field.has_field(0);
					}
				}
				
				/// <summary>
				/// Tag 1. The setter marks presence the same way as for tag 0, and decode fills it
				/// with read_integer.
				/// </summary>
				public long card_package_gold_price {
					get {
						return _card_package_gold_price;
					}
					set {
						has_field.set_field(1, true);
						_card_package_gold_price = value;
					}
				}

				public bool HasCard_package_gold_price {
					get {
						return has_field.has_field(1);
					}
				}
				
				/// <summary>
				/// Tag 2, a list of discount_item records. Presence is marked for the list
				/// reference as a whole, so items added to the returned list later are still
				/// encoded without another assignment.
				/// </summary>
				public System.Collections.Generic.List<discount_item> discount_list {
					get {
						return _discount_list;
					}
					set {
						has_field.set_field(2, true);
						_discount_list = value;
					}
				}

				/// <summary>
				/// Separates a list that arrived, even an empty one, from a tag that never arrived,
				/// because only a decoded or assigned list turns on bit 2.
				/// </summary>
				public bool HasDiscount_list {
					get {
						return has_field.has_field(2);
					}
				}

				/// <summary>
				/// Reads tag after tag until read_tag returns -1. Each known tag is assigned
				/// through its property so its presence bit is set. If a tag appears twice, the
				/// later value replaces the earlier one.
				/// </summary>
				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag())) {
						switch (tag) {
						case 0:
							card_package_copper_price = deserialize.read_integer();
							break;
						case 1:
							card_package_gold_price = deserialize.read_integer();
							break;
						case 2:
							// Each element is parsed as a discount_item, so that class's tags 0 to
							// 2 apply inside every element.
							discount_list = deserialize.read_obj_list<discount_item>();
							break;
						// Unknown tags are skipped rather than rejected, so a buffer that carries
						// fields this class does not know still yields the known ones.
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Opens the serializer on the caller's stream, writes each present field with its
				/// tag in ascending order and returns what serialize.close reports. For example, if
				/// only card_package_gold_price = 50 is set, only tag 1 with 50 is written, and a
				/// decoder on the other side reports HasCard_package_copper_price as false.
				/// </summary>
				public override int encode(global::Sproto.SprotoStream stream) {
					serialize.open(stream);
					if (has_field.has_field(0)) {
						serialize.write_integer(card_package_copper_price, 0);
					}
					if (has_field.has_field(1)) {
						serialize.write_integer(card_package_gold_price, 1);
					}
					if (has_field.has_field(2)) {
						// Writes the discount list as an object list under tag 2, the same tag
						// decode reads it from with read_obj_list.
						serialize.write_obj(discount_list, 2);
					}
					return serialize.close();
				}

			    /// <summary>
			    /// One element of discount_list, with three integer tags: money_type at 0,
			    /// buy_count at 1 and discount at 2. It follows the same presence rules as its
			    /// parent.
			    /// </summary>
			    public class discount_item : global::Sproto.SprotoTypeBase {
                    private static int max_field_count = 3;

                    /// <summary>
                    /// Used to build an element to send. No field counts as present until a setter
                    /// runs.
                    /// </summary>
                    public discount_item() : base(max_field_count) {

                    }

                    /// <summary>
                    /// Builds an element straight from its own bytes and decodes them at once.
                    /// </summary>
                    public discount_item(byte[] buffer) : base(max_field_count, buffer) {
				        decode();
				    }

				    private long _money_type;
				    
				    /// <summary>
				    /// Tag 0. All three fields here are 64-bit integers, and assigning 0 still
				    /// counts as present and is written.
				    /// </summary>
				    public long money_type {
				    	get {
				    		return _money_type;
				    	}
				    	set {
				    	    has_field.set_field(0, true);
				    		_money_type = value;
				    	}
				    }

				    public bool HasMoney_type {
				    	get {
				    		return has_field.has_field(0);
				    	}
				    }
				    private long _buy_count;
				    
				    /// <summary>
				    /// Tag 1. Stored as given, with no range check.
				    /// </summary>
				    public long buy_count {
				    	get {
				    		return _buy_count;
				    	}
				    	set {
				    	    has_field.set_field(1, true);
				    		_buy_count = value;
				    	}
				    }

				    public bool HasBuy_count {
				    	get {
				    		return has_field.has_field(1);
				    	}
				    }
				    private long _discount;
				    
				    /// <summary>
				    /// Tag 2. shop_item_info also has a field named discount, at tag 8, but the two
				    /// are separate fields in separate classes.
				    /// </summary>
				    public long discount {
				    	get {
				    		return _discount;
				    	}
				    	set {
				    	    has_field.set_field(2, true);
				    		_discount = value;
				    	}
				    }

				    public bool HasDiscount {
				    	get {
				    		return has_field.has_field(2);
				    	}
				    }

                    /// <summary>
                    /// Mirror of encode: tag 0 goes to money_type, 1 to buy_count and 2 to
                    /// discount. Any other tag is skipped.
                    /// </summary>
                    protected override void decode() {
                        int tag = -1;
                        while (-1 != (tag = deserialize.read_tag())) {
                            switch (tag) {
                                case 0:
                                    money_type = deserialize.read_integer();
                                    break;
                                case 1:
                                    buy_count = deserialize.read_integer();
                                    break;
                                case 2:
                                    discount = deserialize.read_integer();
                                    break;
                                default:
                                    deserialize.read_unknow_data();
                                    break;
                            }
                        }
                    }

                    /// <summary>
                    /// Writes present tags in the order 0, 1, 2. An element with nothing set still
                    /// goes through open and close but writes no field.
                    /// </summary>
                    public override int encode(global::Sproto.SprotoStream stream) {
                        serialize.open(stream);
                        if (has_field.has_field(0)) {
                            serialize.write_integer(money_type, 0);
                        }
                        if (has_field.has_field(1)) {
                            serialize.write_integer(buy_count, 1);
                        }
                        if (has_field.has_field(2)) {
                            serialize.write_integer(discount, 2);
                        }
                        return serialize.close();
                    }

			    }
			}
		}
		/// <summary>
		/// Outer class that only scopes a request holding one list of 64-bit integers named
		/// card_list.
		/// </summary>
		public class shop_notify_open_package_card {
			public shop_notify_open_package_card() {
			}
			/// <summary>
			/// One-field message: tag 0 is a List&lt;long&gt;, read with read_integer_list and
			/// written with the list overload of write_integer.
			/// </summary>
			public class request : global::Sproto.SprotoTypeBase {
				private static int max_field_count = 1;

				public request() : base(max_field_count) {
					
				}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}

				private System.Collections.Generic.List<long> _card_list;
				
				/// <summary>
				/// Assigning the list, even an empty one, marks tag 0 present.
				/// </summary>
				public System.Collections.Generic.List<long> card_list {
					get {
						return _card_list;
					}
					set {
						has_field.set_field(0, true);
						_card_list = value;
					}
				}

				public bool HasCard_list {
					get {
						return has_field.has_field(0);
					}
				}

				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag())) {
						switch (tag) {
						case 0:
							// read_integer_list returns the whole integer array under tag 0 as a
							// List<long>.
							card_list = deserialize.read_integer_list();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				public override int encode(global::Sproto.SprotoStream stream) {
					serialize.open(stream);
					if (has_field.has_field(0)) {
						// The List<long> overload of write_integer writes the array under tag 0,
						// matching read_integer_list in decode.
						serialize.write_integer(card_list, 0);
					}
					return serialize.close();
				}
			}
		}
		/// <summary>
		/// Outer class that scopes a request whose single tag holds a list of shop_item_info
		/// records.
		/// </summary>
		public class shop_notify_shop_normal_item_info {
			public shop_notify_shop_normal_item_info() {
			}
			public class request : global::Sproto.SprotoTypeBase {
				private static int max_field_count = 1;

				public request() : base(max_field_count) {
					
				}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}

				private System.Collections.Generic.List<shop_item_info> _info;
				
				/// <summary>
				/// Tag 0. shop_item_info is nested in this request class, so code outside refers to
				/// it as shop_notify_shop_normal_item_info.request.shop_item_info.
				/// </summary>
				public System.Collections.Generic.List<shop_item_info> info {
					get {
						return _info;
					}
					set {
						has_field.set_field(0, true);
						_info = value;
					}
				}

				public bool HasInfo {
					get {
						return has_field.has_field(0);
					}
				}

				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag())) {
						switch (tag) {
						case 0:
							// Each element is parsed as a shop_item_info with its nine-tag layout.
							info = deserialize.read_obj_list<shop_item_info>();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				public override int encode(global::Sproto.SprotoStream stream) {
					serialize.open(stream);
					if (has_field.has_field(0)) {
						// Writes the record list under tag 0, where decode expects it.
						serialize.write_obj(info, 0);
					}
					return serialize.close();
				}

			    /// <summary>
			    /// One shop entry with nine tags, 0 to 8: eight 64-bit integers, plus a list of
			    /// system_item_info records at tag 7.
			    /// </summary>
			    public class shop_item_info : global::Sproto.SprotoTypeBase {
                    /// <summary>
                    /// Equals the count of tags 0 to 8 used by the setters below. A new tag 9 would
                    /// come with raising this to 10.
                    /// </summary>
                    private static int max_field_count = 9;

                    public shop_item_info() : base(max_field_count) {

                    }

                    public shop_item_info(byte[] buffer) : base(max_field_count, buffer) {
				        decode();
				    }

				    private long _shop_item_id;
				    
				    /// <summary>
				    /// Tag 0, the entry's id value as a 64-bit integer.
				    /// </summary>
				    public long shop_item_id {
				    	get {
				    		return _shop_item_id;
				    	}
				    	set {
				    	    has_field.set_field(0, true);
				    		_shop_item_id = value;
				    	}
				    }

				    public bool HasShop_item_id {
				    	get {
				    		return has_field.has_field(0);
				    	}
				    }
				    private long _max_buy_count;
				    
				    /// <summary>
				    /// Tag 1. The max and min buy counts are stored as given, and nothing here
				    /// checks that the min is not above the max.
				    /// </summary>
				    public long max_buy_count {
				    	get {
				    		return _max_buy_count;
				    	}
				    	set {
				    	    has_field.set_field(1, true);
				    		_max_buy_count = value;
				    	}
				    }

				    public bool HasMax_buy_count {
				    	get {
				    		return has_field.has_field(1);
				    	}
				    }
				    private long _min_buy_count;
				    
				    public long min_buy_count {
				    	get {
				    		return _min_buy_count;
				    	}
				    	set {
				    	    has_field.set_field(2, true);
				    		_min_buy_count = value;
				    	}
				    }

				    public bool HasMin_buy_count {
				    	get {
				    		return has_field.has_field(2);
				    	}
				    }
				    private long _gold_price;
				    
				    /// <summary>
				    /// Gold and copper prices are separate tags, 3 and 4, and each is present only
				    /// when assigned. A record can carry one price, both or neither.
				    /// </summary>
				    public long gold_price {
				    	get {
				    		return _gold_price;
				    	}
				    	set {
				    	    has_field.set_field(3, true);
				    		_gold_price = value;
				    	}
				    }

				    public bool HasGold_price {
				    	get {
				    		return has_field.has_field(3);
				    	}
				    }
				    private long _copper_price;
				    
				    public long copper_price {
				    	get {
				    		return _copper_price;
				    	}
				    	set {
				    	    has_field.set_field(4, true);
				    		_copper_price = value;
				    	}
				    }

				    public bool HasCopper_price {
				    	get {
				    		return has_field.has_field(4);
				    	}
				    }
				    private long _start_time;
				    
				    /// <summary>
				    /// Tags 5 and 6 are plain 64-bit integers. No unit or ordering check is applied
				    /// here.
				    /// </summary>
				    public long start_time {
				    	get {
				    		return _start_time;
				    	}
				    	set {
				    	    has_field.set_field(5, true);
				    		_start_time = value;
				    	}
				    }

				    public bool HasStart_time {
				    	get {
				    		return has_field.has_field(5);
				    	}
				    }
				    private long _end_time;
				    
				    public long end_time {
				    	get {
				    		return _end_time;
				    	}
				    	set {
				    	    has_field.set_field(6, true);
				    		_end_time = value;
				    	}
				    }

				    public bool HasEnd_time {
				    	get {
				    		return has_field.has_field(6);
				    	}
				    }
				    private System.Collections.Generic.List<system_item_info> _item_content;
				    
				    /// <summary>
				    /// Tag 7 uses the top-level system_item_info struct, so changing that class
				    /// changes how this list is encoded and decoded.
				    /// </summary>
				    public System.Collections.Generic.List<system_item_info> item_content {
				    	get {
				    		return _item_content;
				    	}
				    	set {
				    	    has_field.set_field(7, true);
				    		_item_content = value;
				    	}
				    }

				    public bool HasItem_content {
				    	get {
				    		return has_field.has_field(7);
				    	}
				    }
				    private long _discount;
				    
				    public long discount {
				    	get {
				    		return _discount;
				    	}
				    	set {
				    	    has_field.set_field(8, true);
				    		_discount = value;
				    	}
				    }

				    public bool HasDiscount {
				    	get {
				    		return has_field.has_field(8);
				    	}
				    }

                    /// <summary>
                    /// Reads tags 0 to 8 in whatever order they arrive. Tag 7 is the only one
                    /// decoded as an object list, and the rest use read_integer.
                    /// </summary>
                    protected override void decode() {
                        int tag = -1;
                        while (-1 != (tag = deserialize.read_tag())) {
                            switch (tag) {
                                case 0:
                                    shop_item_id = deserialize.read_integer();
                                    break;
                                case 1:
                                    max_buy_count = deserialize.read_integer();
                                    break;
                                case 2:
                                    min_buy_count = deserialize.read_integer();
                                    break;
                                case 3:
                                    gold_price = deserialize.read_integer();
                                    break;
                                case 4:
                                    copper_price = deserialize.read_integer();
                                    break;
                                case 5:
                                    start_time = deserialize.read_integer();
                                    break;
                                case 6:
                                    end_time = deserialize.read_integer();
                                    break;
                                case 7:
                                    item_content = deserialize.read_obj_list<system_item_info>();
                                    break;
                                case 8:
                                    discount = deserialize.read_integer();
                                    break;
                                default:
                                    deserialize.read_unknow_data();
                                    break;
                            }
                        }
                    }

                    /// <summary>
                    /// Writes present tags in ascending order, 0 to 8. item_content goes through
                    /// write_obj because it is a list of structs, and every other field goes
                    /// through write_integer. For example, a record with only shop_item_id = 7 and
                    /// gold_price = 100 set writes tag 0 then tag 3 and nothing else.
                    /// </summary>
                    public override int encode(global::Sproto.SprotoStream stream) {
                        serialize.open(stream);
                        if (has_field.has_field(0)) {
                            serialize.write_integer(shop_item_id, 0);
                        }
                        if (has_field.has_field(1)) {
                            serialize.write_integer(max_buy_count, 1);
                        }
                        if (has_field.has_field(2)) {
                            serialize.write_integer(min_buy_count, 2);
                        }
                        if (has_field.has_field(3)) {
                            serialize.write_integer(gold_price, 3);
                        }
                        if (has_field.has_field(4)) {
                            serialize.write_integer(copper_price, 4);
                        }
                        if (has_field.has_field(5)) {
                            serialize.write_integer(start_time, 5);
                        }
                        if (has_field.has_field(6)) {
                            serialize.write_integer(end_time, 6);
                        }
                        if (has_field.has_field(7)) {
                            serialize.write_obj(item_content, 7);
                        }
                        if (has_field.has_field(8)) {
                            serialize.write_integer(discount, 8);
                        }
                        return serialize.close();
                    }

			    }
			}
		}
		/// <summary>
		/// Outer class that scopes a request carrying one integer, vip_price, at tag 0.
		/// </summary>
		public class shop_notify_vip_price {
			public shop_notify_vip_price() {
			}
			public class request : global::Sproto.SprotoTypeBase {
				private static int max_field_count = 1;

				public request() : base(max_field_count) {
					
				}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}

				private long _vip_price;
				
				/// <summary>
				/// Assigning turns on bit 0. A value decoded from the buffer goes through this
				/// setter and is marked the same way.
				/// </summary>
				public long vip_price {
					get {
						return _vip_price;
					}
					set {
						has_field.set_field(0, true);
						_vip_price = value;
					}
				}

				public bool HasVip_price {
					get {
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Any tag other than 0 is skipped, so only vip_price is ever filled.
				/// </summary>
				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag())) {
						switch (tag) {
						case 0:
							vip_price = deserialize.read_integer();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				public override int encode(global::Sproto.SprotoStream stream) {
					serialize.open(stream);
					// When vip_price was never set, the message is encoded with no field at all.
					if (has_field.has_field(0)) {
						serialize.write_integer(vip_price, 0);
					}
					return serialize.close();
				}
			}
		}
		/// <summary>
		/// The request here has the same layout as shop_notify_open_package_card: a
		/// List&lt;long&gt; card_list at tag 0. Bytes produced by one therefore decode as the
		/// other.
		/// </summary>
		public class shop_require_select_package_card {
			public shop_require_select_package_card() {
			}
			public class request : global::Sproto.SprotoTypeBase {
				private static int max_field_count = 1;

				public request() : base(max_field_count) {
					
				}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}

				private System.Collections.Generic.List<long> _card_list;
				
				/// <summary>
				/// Assigning marks tag 0 present, whether the list is empty or not.
				/// </summary>
				public System.Collections.Generic.List<long> card_list {
					get {
						return _card_list;
					}
					set {
						has_field.set_field(0, true);
						_card_list = value;
					}
				}

				public bool HasCard_list {
					get {
						return has_field.has_field(0);
					}
				}

				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag())) {
						switch (tag) {
						case 0:
							card_list = deserialize.read_integer_list();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				public override int encode(global::Sproto.SprotoStream stream) {
					serialize.open(stream);
					if (has_field.has_field(0)) {
						// Writes the integer list under tag 0, paired with read_integer_list in
						// decode.
						serialize.write_integer(card_list, 0);
					}
					return serialize.close();
				}
			}
		}
		/// <summary>
		/// Top-level struct for a card set with six tags: an id at 0, two card_num_list_info lists
		/// at 1 and 2, an integer at 3, a string name at 4 and a boolean at 5.
		/// </summary>
		public class system_card_set : global::Sproto.SprotoTypeBase {
            private static int max_field_count = 6;

            public system_card_set() : base(max_field_count) {

            }

            public system_card_set(byte[] buffer) : base(max_field_count, buffer) {
		        decode();
		    }

		    private long _card_set_id;
		    
		    public long card_set_id {
		    	get {
		    		return _card_set_id;
		    	}
		    	set {
		    	    has_field.set_field(0, true);
		    		_card_set_id = value;
		    	}
		    }

		    public bool HasCard_set_id {
		    	get {
		    		return has_field.has_field(0);
		    	}
		    }
		    private System.Collections.Generic.List<card_num_list_info> _leader;
		    
		    /// <summary>
		    /// leader and other share the element type card_num_list_info. They are kept apart only
		    /// by their tags, 1 and 2.
		    /// </summary>
		    public System.Collections.Generic.List<card_num_list_info> leader {
		    	get {
		    		return _leader;
		    	}
		    	set {
		    	    has_field.set_field(1, true);
		    		_leader = value;
		    	}
		    }

		    public bool HasLeader {
		    	get {
		    		return has_field.has_field(1);
		    	}
		    }
		    private System.Collections.Generic.List<card_num_list_info> _other;
		    
		    public System.Collections.Generic.List<card_num_list_info> other {
		    	get {
		    		return _other;
		    	}
		    	set {
		    	    has_field.set_field(2, true);
		    		_other = value;
		    	}
		    }

		    public bool HasOther {
		    	get {
		    		return has_field.has_field(2);
		    	}
		    }
		    private long _default_leader;
		    
		    /// <summary>
		    /// Tag 3 is a single integer, separate from the leader list at tag 1. Nothing here
		    /// checks that its value appears in that list.
		    /// </summary>
		    public long default_leader {
		    	get {
		    		return _default_leader;
		    	}
		    	set {
		    	    has_field.set_field(3, true);
		    		_default_leader = value;
		    	}
		    }

		    public bool HasDefault_leader {
		    	get {
		    		return has_field.has_field(3);
		    	}
		    }
		    private string _card_set_name;
		    
		    /// <summary>
		    /// Tag 4 is the only string in this struct. It is read with read_string and written
		    /// with write_string.
		    /// </summary>
		    public string card_set_name {
		    	get {
		    		return _card_set_name;
		    	}
		    	set {
		    	    has_field.set_field(4, true);
		    		_card_set_name = value;
		    	}
		    }

		    public bool HasCard_set_name {
		    	get {
		    		return has_field.has_field(4);
		    	}
		    }
		    private bool _card_set_avilable;
		    
		    /// <summary>
		    /// Tag 5, a boolean. Assigning false still marks it present, so false is sent rather
		    /// than left out.
		    /// </summary>
		    public bool card_set_avilable {
		    	get {
		    		return _card_set_avilable;
		    	}
		    	set {
		    	    has_field.set_field(5, true);
		    		_card_set_avilable = value;
		    	}
		    }

		    public bool HasCard_set_avilable {
		    	get {
		    		return has_field.has_field(5);
		    	}
		    }

            /// <summary>
            /// Each tag is read with the reader that matches its type: integers, object lists, a
            /// string and a boolean. These readers and the writers in encode are paired tag by tag.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0:
                            card_set_id = deserialize.read_integer();
                            break;
                        case 1:
                            leader = deserialize.read_obj_list<card_num_list_info>();
                            break;
                        case 2:
                            other = deserialize.read_obj_list<card_num_list_info>();
                            break;
                        case 3:
                            default_leader = deserialize.read_integer();
                            break;
                        case 4:
                            card_set_name = deserialize.read_string();
                            break;
                        case 5:
                            card_set_avilable = deserialize.read_boolean();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes tags 0 to 5 in ascending order when present. The lists go through write_obj,
            /// the name through write_string and the flag through write_boolean.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream) {
                serialize.open(stream);
                if (has_field.has_field(0)) {
                    serialize.write_integer(card_set_id, 0);
                }
                if (has_field.has_field(1)) {
                    serialize.write_obj(leader, 1);
                }
                if (has_field.has_field(2)) {
                    serialize.write_obj(other, 2);
                }
                if (has_field.has_field(3)) {
                    serialize.write_integer(default_leader, 3);
                }
                if (has_field.has_field(4)) {
                    serialize.write_string(card_set_name, 4);
                }
                if (has_field.has_field(5)) {
                    serialize.write_boolean(card_set_avilable, 5);
                }
                return serialize.close();
            }

		}
		/// <summary>
		/// Outer class that scopes a request carrying one integer, error_code, at tag 0.
		/// </summary>
		public class system_error {
			public system_error() {
			}
			public class request : global::Sproto.SprotoTypeBase {
				private static int max_field_count = 1;

				public request() : base(max_field_count) {
					
				}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}

				private long _error_code;
				
				/// <summary>
				/// The code is passed through as a 64-bit integer. This class holds no mapping from
				/// codes to meanings.
				/// </summary>
				public long error_code {
					get {
						return _error_code;
					}
					set {
						has_field.set_field(0, true);
						_error_code = value;
					}
				}

				public bool HasError_code {
					get {
						return has_field.has_field(0);
					}
				}

				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag())) {
						switch (tag) {
						case 0:
							// Tag 0 fills error_code. Other tags are skipped.
							error_code = deserialize.read_integer();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// An unset error_code writes no field, which the reader sees as absent rather than
				/// as code 0.
				/// </summary>
				public override int encode(global::Sproto.SprotoStream stream) {
					serialize.open(stream);
					if (has_field.has_field(0)) {
						serialize.write_integer(error_code, 0);
					}
					return serialize.close();
				}
			}
		}
		/// <summary>
		/// Top-level struct with three integer tags: item_tag, num and outdate. shop_item_info uses
		/// it for its item_content list.
		/// </summary>
		public class system_item_info : global::Sproto.SprotoTypeBase {
            private static int max_field_count = 3;

            public system_item_info() : base(max_field_count) {

            }

            public system_item_info(byte[] buffer) : base(max_field_count, buffer) {
		        decode();
		    }

		    private long _item_tag;
		    
		    /// <summary>
		    /// Tag 0, stored as a 64-bit integer.
		    /// </summary>
		    public long item_tag {
		    	get {
		    		return _item_tag;
		    	}
		    	set {
		    	    has_field.set_field(0, true);
		    		_item_tag = value;
		    	}
		    }

		    public bool HasItem_tag {
		    	get {
		    		return has_field.has_field(0);
		    	}
		    }
		    private long _num;
		    
		    /// <summary>
		    /// Tag 1. num is a plain 64-bit value with no range check.
		    /// </summary>
		    public long num {
		    	get {
		    		return _num;
		    	}
		    	set {
		    	    has_field.set_field(1, true);
		    		_num = value;
		    	}
		    }

		    public bool HasNum {
		    	get {
		    		return has_field.has_field(1);
		    	}
		    }
		    private long _outdate;
		    
		    /// <summary>
		    /// Tag 2. outdate is stored as an integer, like the time fields elsewhere in this file.
		    /// </summary>
		    public long outdate {
		    	get {
		    		return _outdate;
		    	}
		    	set {
		    	    has_field.set_field(2, true);
		    		_outdate = value;
		    	}
		    }

		    public bool HasOutdate {
		    	get {
		    		return has_field.has_field(2);
		    	}
		    }

            /// <summary>
            /// Maps tags 0, 1 and 2 to item_tag, num and outdate, and skips any other tag.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0:
                            item_tag = deserialize.read_integer();
                            break;
                        case 1:
                            num = deserialize.read_integer();
                            break;
                        case 2:
                            outdate = deserialize.read_integer();
                            break;
                        default:
                            deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes the three integer tags in ascending order, only when present.
            /// </summary>
            public override int encode(global::Sproto.SprotoStream stream) {
                serialize.open(stream);
                if (has_field.has_field(0)) {
                    serialize.write_integer(item_tag, 0);
                }
                if (has_field.has_field(1)) {
                    serialize.write_integer(num, 1);
                }
                if (has_field.has_field(2)) {
                    serialize.write_integer(outdate, 2);
                }
                return serialize.close();
            }

		}
		public partial class system_notify_active_event_list {
			/// <summary>
			/// Empty constructor. The outer class only scopes its request and the event types
			/// nested in it.
			/// </summary>
			public system_notify_active_event_list() {
			}
			public partial class request : global::Sproto.SprotoTypeBase {
				/// <summary>
				/// One presence slot, for the single list at tag 0.
				/// </summary>
				private static int max_field_count = 1;

				public request() : base(max_field_count) {
					
				}
				public request(byte[] buffer) : base(max_field_count, buffer) {
					decode();
				}

				private System.Collections.Generic.List<active_event_info> _active_event_list;
				
				/// <summary>
				/// Tag 0: the list of active_event_info records, each of which can carry its own
				/// list of rewards.
				/// </summary>
				public System.Collections.Generic.List<active_event_info> active_event_list {
					get {
						return _active_event_list;
					}
					set {
						has_field.set_field(0, true);
						_active_event_list = value;
					}
				}

				public bool HasActive_event_list {
					get {
						return has_field.has_field(0);
					}
				}

				protected override void decode() {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag())) {
						switch (tag) {
						case 0:
							// Each element is parsed as an active_event_info, which in turn reads
							// its reward list as event_reward_info objects.
							active_event_list = deserialize.read_obj_list<active_event_info>();
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				public override int encode(global::Sproto.SprotoStream stream) {
					serialize.open(stream);
					if (has_field.has_field(0)) {
						// Writes the event list under tag 0. Nested lists inside each event are
						// written as part of each element.
						serialize.write_obj(active_event_list, 0);
					}
					return serialize.close();
				}

			    /// <summary>
			    /// One event entry with nine tags: an id, two string keys, a list of
			    /// event_reward_info, start and end times, a status integer, an enable flag and a
			    /// weight.
			    /// </summary>
			    public class active_event_info : global::Sproto.SprotoTypeBase {
                    private static int max_field_count = 9;

                    public active_event_info() : base(max_field_count) {

                    }

                    public active_event_info(byte[] buffer) : base(max_field_count, buffer) {
				        decode();
				    }

				    private long _event_id;
				    
				    public long event_id {
				    	get {
				    		return _event_id;
				    	}
				    	set {
				    	    has_field.set_field(0, true);
				    		_event_id = value;
				    	}
				    }

				    public bool HasEvent_id {
				    	get {
				    		return has_field.has_field(0);
				    	}
				    }
				    private string _title_key;
				    
				    /// <summary>
				    /// title_key and desc_key are strings at tags 1 and 2. This class stores them
				    /// exactly as received.
				    /// </summary>
				    public string title_key {
				    	get {
				    		return _title_key;
				    	}
				    	set {
				    	    has_field.set_field(1, true);
				    		_title_key = value;
				    	}
				    }

				    public bool HasTitle_key {
				    	get {
				    		return has_field.has_field(1);
				    	}
				    }
				    private string _desc_key;
				    
				    public string desc_key {
				    	get {
				    		return _desc_key;
				    	}
				    	set {
				    	    has_field.set_field(2, true);
				    		_desc_key = value;
				    	}
				    }

				    public bool HasDesc_key {
				    	get {
				    		return has_field.has_field(2);
				    	}
				    }
				    private System.Collections.Generic.List<event_reward_info> _active_event_reward;
				    
				    /// <summary>
				    /// Tag 3 is a list of event_reward_info, the type declared next to this class
				    /// inside the request.
				    /// </summary>
				    public System.Collections.Generic.List<event_reward_info> active_event_reward {
				    	get {
				    		return _active_event_reward;
				    	}
				    	set {
				    	    has_field.set_field(3, true);
				    		_active_event_reward = value;
				    	}
				    }

				    public bool HasActive_event_reward {
				    	get {
				    		return has_field.has_field(3);
				    	}
				    }
				    private long _start_time;
				    
				    public long start_time {
				    	get {
				    		return _start_time;
				    	}
				    	set {
				    	    has_field.set_field(4, true);
				    		_start_time = value;
				    	}
				    }

				    public bool HasStart_time {
				    	get {
				    		return has_field.has_field(4);
				    	}
				    }
				    private long _end_time;
				    
				    public long end_time {
				    	get {
				    		return _end_time;
				    	}
				    	set {
				    	    has_field.set_field(5, true);
				    		_end_time = value;
				    	}
				    }

				    public bool HasEnd_time {
				    	get {
				    		return has_field.has_field(5);
				    	}
				    }
				    private long _status;
				    
				    /// <summary>
				    /// Tag 6 is an integer status. No set of allowed values is checked here.
				    /// </summary>
				    public long status {
				    	get {
				    		return _status;
				    	}
				    	set {
				    	    has_field.set_field(6, true);
				    		_status = value;
				    	}
				    }

				    public bool HasStatus {
				    	get {
				    		return has_field.has_field(6);
				    	}
				    }
				    private bool _enable;
				    
				    /// <summary>
				    /// Tag 7. A false assigned explicitly is encoded, while a flag that was never
				    /// assigned is left out.
				    /// </summary>
				    public bool enable {
				    	get {
				    		return _enable;
				    	}
				    	set {
				    	    has_field.set_field(7, true);
				    		_enable = value;
				    	}
				    }

				    public bool HasEnable {
				    	get {
				    		return has_field.has_field(7);
				    	}
				    }
				    private long _weight;
				    
				    /// <summary>
				    /// Tag 8, a plain 64-bit integer with no range check.
				    /// </summary>
				    public long weight {
				    	get {
				    		return _weight;
				    	}
				    	set {
				    	    has_field.set_field(8, true);
				    		_weight = value;
				    	}
				    }

				    public bool HasWeight {
				    	get {
				    		return has_field.has_field(8);
				    	}
				    }

                    /// <summary>
                    /// Tags 1 and 2 are read as strings, 3 as an object list, 7 as a boolean and
                    /// the rest as integers. Unknown tags are skipped.
                    /// </summary>
                    protected override void decode() {
                        int tag = -1;
                        while (-1 != (tag = deserialize.read_tag())) {
                            switch (tag) {
                                case 0:
                                    event_id = deserialize.read_integer();
                                    break;
                                case 1:
                                    title_key = deserialize.read_string();
                                    break;
                                case 2:
                                    desc_key = deserialize.read_string();
                                    break;
                                case 3:
                                    active_event_reward = deserialize.read_obj_list<event_reward_info>();
                                    break;
                                case 4:
                                    start_time = deserialize.read_integer();
                                    break;
                                case 5:
                                    end_time = deserialize.read_integer();
                                    break;
                                case 6:
                                    status = deserialize.read_integer();
                                    break;
                                case 7:
                                    enable = deserialize.read_boolean();
                                    break;
                                case 8:
                                    weight = deserialize.read_integer();
                                    break;
                                default:
                                    deserialize.read_unknow_data();
                                    break;
                            }
                        }
                    }

                    /// <summary>
                    /// Writes present tags 0 to 8 in ascending order with the writer that matches
                    /// each field's type, the same pairing decode uses. For example, an event with
                    /// only event_id = 3 and enable = false set writes tag 0 and tag 7.
                    /// </summary>
                    public override int encode(global::Sproto.SprotoStream stream) {
                        serialize.open(stream);
                        if (has_field.has_field(0)) {
                            serialize.write_integer(event_id, 0);
                        }
                        if (has_field.has_field(1)) {
                            serialize.write_string(title_key, 1);
                        }
                        if (has_field.has_field(2)) {
                            serialize.write_string(desc_key, 2);
                        }
                        if (has_field.has_field(3)) {
                            serialize.write_obj(active_event_reward, 3);
                        }
                        if (has_field.has_field(4)) {
                            serialize.write_integer(start_time, 4);
                        }
                        if (has_field.has_field(5)) {
                            serialize.write_integer(end_time, 5);
                        }
                        if (has_field.has_field(6)) {
                            serialize.write_integer(status, 6);
                        }
                        if (has_field.has_field(7)) {
                            serialize.write_boolean(enable, 7);
                        }
                        if (has_field.has_field(8)) {
                            serialize.write_integer(weight, 8);
                        }
                        return serialize.close();
                    }

			    }
			    public partial class event_reward_info : global::Sproto.SprotoTypeBase {

                    /// <summary>
                    /// Builds an empty reward entry for sending. All presence bits start unset.
                    /// </summary>
                    public event_reward_info() : base(max_field_count) {

                    }

                    /// <summary>
                    /// Decodes a reward entry from its bytes using the twelve-tag mapping in decode
                    /// below.
                    /// </summary>
                    public event_reward_info(byte[] buffer) : base(max_field_count, buffer) {
				        decode();
				    }

				    private long _reward_id;
				    
				    /// <summary>
				    /// Tag 0 of the twelve tags, 0 to 11, that this entry uses.
				    /// </summary>
				    public long reward_id {
				    	get {
				    		return _reward_id;
				    	}
				    	set {
				    	    has_field.set_field(0, true);
				    		_reward_id = value;
				    	}
				    }

				    public bool HasReward_id {
				    	get {
				    		return has_field.has_field(0);
				    	}
				    }
				    private string _checkpoint;
				    
				    /// <summary>
				    /// Tag 1, a string read with read_string.
				    /// </summary>
				    public string checkpoint {
				    	get {
				    		return _checkpoint;
				    	}
				    	set {
				    	    has_field.set_field(1, true);
				    		_checkpoint = value;
				    	}
				    }

				    public bool HasCheckpoint {
				    	get {
				    		return has_field.has_field(1);
				    	}
				    }
				    private bool _auto_reward;
				    
				    /// <summary>
				    /// Tag 2. Like the other booleans, an explicit false is present and is distinct
				    /// from an unset flag.
				    /// </summary>
				    public bool auto_reward {
				    	get {
				    		return _auto_reward;
				    	}
				    	set {
				    	    has_field.set_field(2, true);
				    		_auto_reward = value;
				    	}
				    }

				    public bool HasAuto_reward {
				    	get {
				    		return has_field.has_field(2);
				    	}
				    }
				    private long _reward_count;
				    
				    public long reward_count {
				    	get {
				    		return _reward_count;
				    	}
				    	set {
				    	    has_field.set_field(3, true);
				    		_reward_count = value;
				    	}
				    }

				    public bool HasReward_count {
				    	get {
				    		return has_field.has_field(3);
				    	}
				    }
				    private reward_info _reward_list;
				    
				    /// <summary>
				    /// Tag 4 holds a single reward_info object read with read_obj, not a list.
				    /// </summary>
				    public reward_info reward_list {
				    	get {
				    		return _reward_list;
				    	}
				    	set {
				    	    has_field.set_field(4, true);
				    		_reward_list = value;
				    	}
				    }

				    public bool HasReward_list {
				    	get {
				    		return has_field.has_field(4);
				    	}
				    }
				    private reward_cost _cost;
				    
				    /// <summary>
				    /// Tag 5 is another single object, of type reward_cost.
				    /// </summary>
				    public reward_cost cost {
				    	get {
				    		return _cost;
				    	}
				    	set {
				    	    has_field.set_field(5, true);
				    		_cost = value;
				    	}
				    }

				    public bool HasCost {
				    	get {
				    		return has_field.has_field(5);
				    	}
				    }
				    private long _progress;
				    
				    /// <summary>
				    /// progress and progress_max are separate tags, 6 and 7. Nothing here keeps
				    /// progress at or below progress_max.
				    /// </summary>
				    public long progress {
				    	get {
				    		return _progress;
				    	}
				    	set {
				    	    has_field.set_field(6, true);
				    		_progress = value;
				    	}
				    }

				    public bool HasProgress {
				    	get {
				    		return has_field.has_field(6);
				    	}
				    }
				    private long _progress_max;
				    
				    public long progress_max {
				    	get {
				    		return _progress_max;
				    	}
				    	set {
				    	    has_field.set_field(7, true);
				    		_progress_max = value;
				    	}
				    }

				    public bool HasProgress_max {
				    	get {
				    		return has_field.has_field(7);
				    	}
				    }
				    private long _start_time;
				    
				    /// <summary>
				    /// Tags 8 and 9 are time bounds stored as plain integers. This entry keeps its
				    /// own pair, separate from the start and end of its parent event.
				    /// </summary>
				    public long start_time {
				    	get {
				    		return _start_time;
				    	}
				    	set {
				    	    has_field.set_field(8, true);
				    		_start_time = value;
				    	}
				    }

				    public bool HasStart_time {
				    	get {
				    		return has_field.has_field(8);
				    	}
				    }
				    private long _end_time;
				    
				    public long end_time {
				    	get {
				    		return _end_time;
				    	}
				    	set {
				    	    has_field.set_field(9, true);
				    		_end_time = value;
				    	}
				    }

				    public bool HasEnd_time {
				    	get {
				    		return has_field.has_field(9);
				    	}
				    }
				    private bool _jump_target;
				    
				    /// <summary>
				    /// Tags 10 and 11 are booleans, with the same present-versus-unset rule as tag
				    /// 2.
				    /// </summary>
				    public bool jump_target {
				    	get {
				    		return _jump_target;
				    	}
				    	set {
				    	    has_field.set_field(10, true);
				    		_jump_target = value;
				    	}
				    }

				    public bool HasJump_target {
				    	get {
				    		return has_field.has_field(10);
				    	}
				    }
				    private bool _ignore_time;
				    
				    public bool ignore_time {
				    	get {
				    		return _ignore_time;
				    	}
				    	set {
				    	    has_field.set_field(11, true);
				    		_ignore_time = value;
				    	}
				    }

				    public bool HasIgnore_time {
				    	get {
				    		return has_field.has_field(11);
				    	}
				    }

                    /// <summary>
                    /// Maps tags 0 to 11: tags 0, 3 and 6 to 9 to integers, 1 to a string, 2, 10
                    /// and 11 to booleans, and 4 and 5 to single objects. Any other tag is skipped.
                    /// </summary>
                    protected override void decode() {
                        int tag = -1;
                        while (-1 != (tag = deserialize.read_tag())) {
                            switch (tag) {
                                case 0:
                                    reward_id = deserialize.read_integer();
                                    break;
                                case 1:
                                    checkpoint = deserialize.read_string();
                                    break;
                                case 2:
                                    auto_reward = deserialize.read_boolean();
                                    break;
                                case 3:
                                    reward_count = deserialize.read_integer();
                                    break;
                                case 4:
                                    // read_obj reads exactly one reward_info under tag 4, unlike
                                    // the list readers used elsewhere in this file.
                                    reward_list = deserialize.read_obj<reward_info>();
                                    break;
                                case 5:
                                    cost = deserialize.read_obj<reward_cost>();
                                    break;
                                case 6:
                                    progress = deserialize.read_integer();
                                    break;
                                case 7:
                                    progress_max = deserialize.read_integer();
                                    break;
                                case 8:
                                    start_time = deserialize.read_integer();
                                    break;
                                case 9:
                                    end_time = deserialize.read_integer();
                                    break;
                                case 10:
                                    jump_target = deserialize.read_boolean();
                                    break;
                                case 11:
                                    ignore_time = deserialize.read_boolean();
                                    break;
                                default:
                                    deserialize.read_unknow_data();
                                    break;
                            }
                        }
                    }

			    }
			}
		}
	}
}
