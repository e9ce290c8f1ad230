/*
 * Defines the client-to-server message types for the Sproto binary protocol, carrying payment
 * identifiers and status, faction map node state, attacks and war logs, and card positions and
 * initial-card choices. Request, response and record classes extend Sproto.SprotoTypeBase; they
 * keep one private backing field per property and record which fields were assigned in the
 * inherited has_field bitmap. encode opens the inherited serializer on a stream, writes only the
 * fields whose presence bit is set, in ascending tag order, and returns the value from close. The
 * byte[] constructors hand the buffer to the base and then run decode, which loops over tags and
 * fills properties through their setters, so presence bits mirror the incoming data.
 */
namespace SprotoType {
	using System.Collections.Generic;
	public partial class c2s {
		/// <summary>
		/// Record with two integer fields, package_type under tag 0 and num under tag 1; it can be
		/// used standalone or as a list element elsewhere.
		/// </summary>
		public class card_package_num_info : Sproto.SprotoTypeBase {
			public long package_type {
				get {
					return _package_type;
				}
				set {
					// The presence bit is set before the value is stored, and it is never cleared
					// here, so once assigned the field stays in every later encode.
					has_field.set_field (0, true);
					_package_type = value;
				}
			}
			/// <summary>
			/// The getter returns 0 when the field was never assigned, so a received package_type
			/// of 0 and an absent one read the same; this flag is the only way to tell them apart.
			/// </summary>
			public bool HasPackage_type {
				get {
					return has_field.has_field (0);
				}
			}
			public long num {
				get {
					return _num;
				}
				set {
					has_field.set_field (1, true);
					_num = value;
				}
			}
			/// <summary>
			/// For example, a sender that assigns only num = 5 produces a message where HasNum is
			/// true, HasPackage_type is false and package_type reads 0.
			/// </summary>
			public bool HasNum {
				get {
					return has_field.has_field (1);
				}
			}
			private long _package_type ;
			private long _num ;
			/// <summary>
			/// Starts with an empty presence bitmap; encode on a fresh instance writes no fields.
			/// </summary>
			public card_package_num_info () : base((int)max_field_count){}
			/// <summary>
			/// The base takes the buffer first so the deserializer is ready; decode then runs at
			/// once, so the instance is fully populated when the constructor returns.
			/// </summary>
			public card_package_num_info (byte[] buffer) : base ((int)max_field_count, buffer) {
				decode ();
			}
			/// <summary>
			/// read_tag yields one tag per encoded field and -1 when none remain, which ends the
			/// loop. Known tags are assigned through the property setters so their presence bits
			/// get set. Any other tag goes to read_unknow_data and the loop moves on to the next
			/// tag, so extra fields from a newer schema do not stop decoding. If a tag appeared
			/// twice, the later value would overwrite the earlier one.
			/// </summary>
			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
				switch (tag) {
				case 0 :
					package_type = deserialize.read_integer ();
					break;
				case 1 :
					num = deserialize.read_integer ();
					break;
				default :
					deserialize.read_unknow_data ();
					break;
					}
				}
			}
			/// <summary>
			/// open must come before any write and close after the last one. The tag passed to each
			/// write matches the case label that decode uses, so a value written under tag 1 comes
			/// back as num.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
				if(has_field.has_field(0)) {
					this.serialize.write_integer (package_type, 0);
				}
				if(has_field.has_field(1)) {
					this.serialize.write_integer (num, 1);
				}
				return this.serialize.close ();
			}
			/// <summary>
			/// Passed to the base constructor to size the presence bitmap; it matches the two tags,
			/// 0 and 1, used by this type.
			/// </summary>
			private static int max_field_count = 2 ;
		}
		/// <summary>
		/// Groups the request and response pair for one call; the wrapper itself holds no data and
		/// is not a Sproto type.
		/// </summary>
		public class client_complete_order {
			/// <summary>
			/// Two string fields, payment_no under tag 0 and information under tag 1.
			/// </summary>
			public class request : Sproto.SprotoTypeBase {
				public string payment_no {
					get {
						return _payment_no;
					}
					set {
						// Assigning null still sets the presence bit, so encode will pass the null
						// to write_string.
						has_field.set_field (0, true);
						_payment_no = value;
					}
				}
				public bool HasPayment_no {
					get {
						return has_field.has_field (0);
					}
				}
				public string information {
					get {
						return _information;
					}
					set {
						has_field.set_field (1, true);
						_information = value;
					}
				}
				public bool HasInformation {
					get {
						return has_field.has_field (1);
					}
				}
				private string _payment_no ;
				private string _information ;
				public request () : base((int)max_field_count){}
				public request (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				/// <summary>
				/// Both string fields are read with read_string; the tag decides which property
				/// receives the value.
				/// </summary>
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						payment_no = deserialize.read_string ();
						break;
					case 1 :
						information = deserialize.read_string ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				/// <summary>
				/// A field left unassigned is simply not written, and the receiving decode leaves
				/// its value null with its Has flag false.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_string (payment_no, 0);
					}
					if(has_field.has_field(1)) {
						this.serialize.write_string (information, 1);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 2 ;
			}
			/// <summary>
			/// Carries a single boolean outcome under tag 0.
			/// </summary>
			public class response : Sproto.SprotoTypeBase {
				public bool result {
					get {
						return _result;
					}
					set {
						has_field.set_field (0, true);
						_result = value;
					}
				}
				/// <summary>
				/// Since result defaults to false, HasResult separates an explicit false from a
				/// response where result was never set.
				/// </summary>
				public bool HasResult {
					get {
						return has_field.has_field (0);
					}
				}
				private bool _result ;
				public response () : base((int)max_field_count){}
				public response (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						result = deserialize.read_boolean ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				/// <summary>
				/// If result was never assigned, nothing is written, and the receiver sees
				/// HasResult false while result still reads false.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_boolean (result, 0);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 1 ;
			}
		}
		/// <summary>
		/// Integer pair, effect_tag under tag 0 and during under tag 1, used as the element type of
		/// faction_map_node.effect_during.
		/// </summary>
		public class faction_during_item : Sproto.SprotoTypeBase {
			public long effect_tag {
				get {
					return _effect_tag;
				}
				set {
					has_field.set_field (0, true);
					_effect_tag = value;
				}
			}
			public bool HasEffect_tag {
				get {
					return has_field.has_field (0);
				}
			}
			public long during {
				get {
					return _during;
				}
				set {
					has_field.set_field (1, true);
					_during = value;
				}
			}
			public bool HasDuring {
				get {
					return has_field.has_field (1);
				}
			}
			private long _effect_tag ;
			private long _during ;
			public faction_during_item () : base((int)max_field_count){}
			public faction_during_item (byte[] buffer) : base ((int)max_field_count, buffer) {
				decode ();
			}
			/// <summary>
			/// The same tag loop as the other records: tags 0 and 1 fill the two integers, and any
			/// other tag is passed over.
			/// </summary>
			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
				switch (tag) {
				case 0 :
					effect_tag = deserialize.read_integer ();
					break;
				case 1 :
					during = deserialize.read_integer ();
					break;
				default :
					deserialize.read_unknow_data ();
					break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
				if(has_field.has_field(0)) {
					this.serialize.write_integer (effect_tag, 0);
				}
				if(has_field.has_field(1)) {
					this.serialize.write_integer (during, 1);
				}
				return this.serialize.close ();
			}
			private static int max_field_count = 2 ;
		}
		/// <summary>
		/// State record for one map vertex with seven fields under tags 0 to 6: scalar integers, an
		/// integer list and two lists of nested records. It is the element type of
		/// faction_war_sync_node_info.response.vertex_list and the payload of
		/// faction_war_sync_special_node.response.
		/// </summary>
		public class faction_map_node : Sproto.SprotoTypeBase {
			public long vertex_id {
				get {
					return _vertex_id;
				}
				set {
					has_field.set_field (0, true);
					_vertex_id = value;
				}
			}
			public bool HasVertex_id {
				get {
					return has_field.has_field (0);
				}
			}
			public long faction {
				get {
					return _faction;
				}
				set {
					has_field.set_field (1, true);
					_faction = value;
				}
			}
			public bool HasFaction {
				get {
					return has_field.has_field (1);
				}
			}
			/// <summary>
			/// The setter stores the list reference itself, so items added to that list after
			/// assignment are still part of what encode writes.
			/// </summary>
			public List<faction_point_item> faction_point {
				get {
					return _faction_point;
				}
				set {
					has_field.set_field (2, true);
					_faction_point = value;
				}
			}
			public bool HasFaction_point {
				get {
					return has_field.has_field (2);
				}
			}
			/// <summary>
			/// hp and max_hp are independent fields with separate presence bits; nothing here
			/// relates one to the other.
			/// </summary>
			public long hp {
				get {
					return _hp;
				}
				set {
					has_field.set_field (3, true);
					_hp = value;
				}
			}
			public bool HasHp {
				get {
					return has_field.has_field (3);
				}
			}
			public long max_hp {
				get {
					return _max_hp;
				}
				set {
					has_field.set_field (4, true);
					_max_hp = value;
				}
			}
			public bool HasMax_hp {
				get {
					return has_field.has_field (4);
				}
			}
			/// <summary>
			/// Plain integer list under tag 5, unlike tags 2 and 6, which hold nested records.
			/// </summary>
			public List<long> effect_list {
				get {
					return _effect_list;
				}
				set {
					has_field.set_field (5, true);
					_effect_list = value;
				}
			}
			public bool HasEffect_list {
				get {
					return has_field.has_field (5);
				}
			}
			public List<faction_during_item> effect_during {
				get {
					return _effect_during;
				}
				set {
					has_field.set_field (6, true);
					_effect_during = value;
				}
			}
			public bool HasEffect_during {
				get {
					return has_field.has_field (6);
				}
			}
			private long _vertex_id ;
			private long _faction ;
			private List<faction_point_item> _faction_point ;
			private long _hp ;
			private long _max_hp ;
			private List<long> _effect_list ;
			private List<faction_during_item> _effect_during ;
			/// <summary>
			/// Empty node; fill it through the setters before encoding, because each unset field is
			/// left out of the output.
			/// </summary>
			public faction_map_node () : base((int)max_field_count){}
			public faction_map_node (byte[] buffer) : base ((int)max_field_count, buffer) {
				decode ();
			}
			/// <summary>
			/// Nested lists are built by read_obj_list with the element type as the generic
			/// argument, so each faction_point_item or faction_during_item is decoded by that
			/// type's own decode. Tag 5 uses read_integer_list, which returns a List&lt;long&gt;.
			/// </summary>
			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
				switch (tag) {
				case 0 :
					vertex_id = deserialize.read_integer ();
					break;
				case 1 :
					faction = deserialize.read_integer ();
					break;
				case 2 :
					faction_point = deserialize.read_obj_list<faction_point_item> ();
					break;
				case 3 :
					hp = deserialize.read_integer ();
					break;
				case 4 :
					max_hp = deserialize.read_integer ();
					break;
				case 5 :
					effect_list = deserialize.read_integer_list ();
					break;
				case 6 :
					effect_during = deserialize.read_obj_list<faction_during_item> ();
					break;
				default :
					deserialize.read_unknow_data ();
					break;
					}
				}
			}
			/// <summary>
			/// Lists of records go through write_obj&lt;T&gt;, which encodes each element with that
			/// element's encode; the integer list goes through the write_integer overload that
			/// takes a list. The order of the writes follows the tags from 0 to 6.
			/// </summary>
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
				if(has_field.has_field(0)) {
					this.serialize.write_integer (vertex_id, 0);
				}
				if(has_field.has_field(1)) {
					this.serialize.write_integer (faction, 1);
				}
				if(has_field.has_field(2)) {
					this.serialize.write_obj<faction_point_item> (faction_point, 2);
				}
				if(has_field.has_field(3)) {
					this.serialize.write_integer (hp, 3);
				}
				if(has_field.has_field(4)) {
					this.serialize.write_integer (max_hp, 4);
				}
				if(has_field.has_field(5)) {
					this.serialize.write_integer (effect_list, 5);
				}
				if(has_field.has_field(6)) {
					this.serialize.write_obj<faction_during_item> (effect_during, 6);
				}
				return this.serialize.close ();
			}
			/// <summary>
			/// Seven bits, one for each of tags 0 to 6.
			/// </summary>
			private static int max_field_count = 7 ;
		}
		/// <summary>
		/// Integer pair, faction under tag 0 and point under tag 1, used as the element type of
		/// faction_map_node.faction_point.
		/// </summary>
		public class faction_point_item : Sproto.SprotoTypeBase {
			public long faction {
				get {
					return _faction;
				}
				set {
					has_field.set_field (0, true);
					_faction = value;
				}
			}
			public bool HasFaction {
				get {
					return has_field.has_field (0);
				}
			}
			public long point {
				get {
					return _point;
				}
				set {
					has_field.set_field (1, true);
					_point = value;
				}
			}
			public bool HasPoint {
				get {
					return has_field.has_field (1);
				}
			}
			private long _faction ;
			private long _point ;
			public faction_point_item () : base((int)max_field_count){}
			public faction_point_item (byte[] buffer) : base ((int)max_field_count, buffer) {
				decode ();
			}
			/// <summary>
			/// Only tags 0 and 1 are known; any other tag is handed to read_unknow_data.
			/// </summary>
			protected override void decode () {
				int tag = -1;
				while (-1 != (tag = deserialize.read_tag ())) {
				switch (tag) {
				case 0 :
					faction = deserialize.read_integer ();
					break;
				case 1 :
					point = deserialize.read_integer ();
					break;
				default :
					deserialize.read_unknow_data ();
					break;
					}
				}
			}
			public override int encode (Sproto.SprotoStream stream) {
				this.serialize.open (stream);
				if(has_field.has_field(0)) {
					this.serialize.write_integer (faction, 0);
				}
				if(has_field.has_field(1)) {
					this.serialize.write_integer (point, 1);
				}
				return this.serialize.close ();
			}
			private static int max_field_count = 2 ;
		}
		/// <summary>
		/// Request and response pair for an attack; the request names a node, a faction and a point
		/// amount as integers.
		/// </summary>
		public class faction_war_attack_with_lp {
			public class request : Sproto.SprotoTypeBase {
				public long node_id {
					get {
						return _node_id;
					}
					set {
						has_field.set_field (0, true);
						_node_id = value;
					}
				}
				public bool HasNode_id {
					get {
						return has_field.has_field (0);
					}
				}
				public long faction {
					get {
						return _faction;
					}
					set {
						has_field.set_field (1, true);
						_faction = value;
					}
				}
				public bool HasFaction {
					get {
						return has_field.has_field (1);
					}
				}
				public long point {
					get {
						return _point;
					}
					set {
						has_field.set_field (2, true);
						_point = value;
					}
				}
				public bool HasPoint {
					get {
						return has_field.has_field (2);
					}
				}
				private long _node_id ;
				private long _faction ;
				private long _point ;
				public request () : base((int)max_field_count){}
				public request (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				/// <summary>
				/// Three integer tags, 0 to 2, each fill one property, so absent tags leave their
				/// Has flags false.
				/// </summary>
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						node_id = deserialize.read_integer ();
						break;
					case 1 :
						faction = deserialize.read_integer ();
						break;
					case 2 :
						point = deserialize.read_integer ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				/// <summary>
				/// Writes node_id, faction and point under tags 0, 1 and 2, in that order, when
				/// they are set.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_integer (node_id, 0);
					}
					if(has_field.has_field(1)) {
						this.serialize.write_integer (faction, 1);
					}
					if(has_field.has_field(2)) {
						this.serialize.write_integer (point, 2);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 3 ;
			}
			/// <summary>
			/// Single boolean result under tag 0, in the same layout as the other result-only
			/// responses here.
			/// </summary>
			public class response : Sproto.SprotoTypeBase {
				public bool result {
					get {
						return _result;
					}
					set {
						has_field.set_field (0, true);
						_result = value;
					}
				}
				public bool HasResult {
					get {
						return has_field.has_field (0);
					}
				}
				private bool _result ;
				public response () : base((int)max_field_count){}
				public response (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						result = deserialize.read_boolean ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_boolean (result, 0);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 1 ;
			}
		}
		/// <summary>
		/// The request carries one integer, start_time, under tag 0; the response returns the log
		/// entries.
		/// </summary>
		public class faction_war_fetch_log {
			public class request : Sproto.SprotoTypeBase {
				public long start_time {
					get {
						return _start_time;
					}
					set {
						has_field.set_field (0, true);
						_start_time = value;
					}
				}
				public bool HasStart_time {
					get {
						return has_field.has_field (0);
					}
				}
				/// <summary>
				/// With start_time unset, encode writes no fields and the receiver sees
				/// HasStart_time false.
				/// </summary>
				private long _start_time ;
				public request () : base((int)max_field_count){}
				public request (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						start_time = deserialize.read_integer ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_integer (start_time, 0);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 1 ;
			}
			/// <summary>
			/// The log is three levels deep: the response holds a list of war_log_item, each of
			/// which holds a time and a list of war_log_info. The two nested classes are declared
			/// inside response, so outside code names them through
			/// c2s.faction_war_fetch_log.response.
			/// </summary>
			public class response : Sproto.SprotoTypeBase {
				/// <summary>
				/// Innermost log record: a vertex_id and a faction, both integers, under tags 0 and
				/// 1.
				/// </summary>
				public class war_log_info : Sproto.SprotoTypeBase {
					public long vertex_id {
						get {
							return _vertex_id;
						}
						set {
							has_field.set_field (0, true);
							_vertex_id = value;
						}
					}
					public bool HasVertex_id {
						get {
							return has_field.has_field (0);
						}
					}
					public long faction {
						get {
							return _faction;
						}
						set {
							has_field.set_field (1, true);
							_faction = value;
						}
					}
					public bool HasFaction {
						get {
							return has_field.has_field (1);
						}
					}
					private long _vertex_id ;
					private long _faction ;
					public war_log_info () : base((int)max_field_count){}
					public war_log_info (byte[] buffer) : base ((int)max_field_count, buffer) {
						decode ();
					}
					protected override void decode () {
						int tag = -1;
						while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0 :
							vertex_id = deserialize.read_integer ();
							break;
						case 1 :
							faction = deserialize.read_integer ();
							break;
						default :
							deserialize.read_unknow_data ();
							break;
							}
						}
					}
					public override int encode (Sproto.SprotoStream stream) {
						this.serialize.open (stream);
						if(has_field.has_field(0)) {
							this.serialize.write_integer (vertex_id, 0);
						}
						if(has_field.has_field(1)) {
							this.serialize.write_integer (faction, 1);
						}
						return this.serialize.close ();
					}
					private static int max_field_count = 2 ;
				}
				/// <summary>
				/// One log entry: an integer time under tag 0 and its list of war_log_info records
				/// under tag 1.
				/// </summary>
				public class war_log_item : Sproto.SprotoTypeBase {
					public long time {
						get {
							return _time;
						}
						set {
							has_field.set_field (0, true);
							_time = value;
						}
					}
					public bool HasTime {
						get {
							return has_field.has_field (0);
						}
					}
					public List<war_log_info> log_content {
						get {
							return _log_content;
						}
						set {
							has_field.set_field (1, true);
							_log_content = value;
						}
					}
					public bool HasLog_content {
						get {
							return has_field.has_field (1);
						}
					}
					private long _time ;
					private List<war_log_info> _log_content ;
					public war_log_item () : base((int)max_field_count){}
					public war_log_item (byte[] buffer) : base ((int)max_field_count, buffer) {
						decode ();
					}
					/// <summary>
					/// log_content is decoded element by element through war_log_info's decode by
					/// way of read_obj_list.
					/// </summary>
					protected override void decode () {
						int tag = -1;
						while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0 :
							time = deserialize.read_integer ();
							break;
						case 1 :
							log_content = deserialize.read_obj_list<war_log_info> ();
							break;
						default :
							deserialize.read_unknow_data ();
							break;
							}
						}
					}
					public override int encode (Sproto.SprotoStream stream) {
						this.serialize.open (stream);
						if(has_field.has_field(0)) {
							this.serialize.write_integer (time, 0);
						}
						if(has_field.has_field(1)) {
							this.serialize.write_obj<war_log_info> (log_content, 1);
						}
						return this.serialize.close ();
					}
					private static int max_field_count = 2 ;
				}
				/// <summary>
				/// Top-level list under tag 0; decoding it recursively decodes every item and every
				/// info within it.
				/// </summary>
				public List<war_log_item> war_log {
					get {
						return _war_log;
					}
					set {
						has_field.set_field (0, true);
						_war_log = value;
					}
				}
				public bool HasWar_log {
					get {
						return has_field.has_field (0);
					}
				}
				private List<war_log_item> _war_log ;
				public response () : base((int)max_field_count){}
				public response (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				/// <summary>
				/// A single tag, 0, is known; read_obj_list builds the full war_log_item list,
				/// including each item's nested list.
				/// </summary>
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						war_log = deserialize.read_obj_list<war_log_item> ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				/// <summary>
				/// write_obj&lt;war_log_item&gt; encodes each item, and each item's encode in turn
				/// writes its own log_content list.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_obj<war_log_item> (war_log, 0);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 1 ;
			}
		}
		/// <summary>
		/// This call has only a response type, which returns the list of faction_map_node records.
		/// </summary>
		public class faction_war_sync_node_info {
			public class response : Sproto.SprotoTypeBase {
				public List<faction_map_node> vertex_list {
					get {
						return _vertex_list;
					}
					set {
						has_field.set_field (0, true);
						_vertex_list = value;
					}
				}
				public bool HasVertex_list {
					get {
						return has_field.has_field (0);
					}
				}
				private List<faction_map_node> _vertex_list ;
				public response () : base((int)max_field_count){}
				public response (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				/// <summary>
				/// Each list element is a complete faction_map_node decoded by its own tag loop.
				/// </summary>
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						vertex_list = deserialize.read_obj_list<faction_map_node> ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_obj<faction_map_node> (vertex_list, 0);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 1 ;
			}
		}
		/// <summary>
		/// The request names one vertex by id; the response returns a single faction_map_node for
		/// it.
		/// </summary>
		public class faction_war_sync_special_node {
			public class request : Sproto.SprotoTypeBase {
				public long vertex_id {
					get {
						return _vertex_id;
					}
					set {
						has_field.set_field (0, true);
						_vertex_id = value;
					}
				}
				public bool HasVertex_id {
					get {
						return has_field.has_field (0);
					}
				}
				/// <summary>
				/// The request has one integer field under tag 0; unset, it is left out of the
				/// output.
				/// </summary>
				private long _vertex_id ;
				public request () : base((int)max_field_count){}
				public request (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						vertex_id = deserialize.read_integer ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_integer (vertex_id, 0);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 1 ;
			}
			/// <summary>
			/// The single node field is sent under wire tag 1, while its presence bit is index 0.
			/// </summary>
			public class response : Sproto.SprotoTypeBase {
				public faction_map_node special_node {
					get {
						return _special_node;
					}
					set {
						has_field.set_field (0, true);
						_special_node = value;
					}
				}
				public bool HasSpecial_node {
					get {
						return has_field.has_field (0);
					}
				}
				private faction_map_node _special_node ;
				public response () : base((int)max_field_count){}
				public response (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				/// <summary>
				/// Only tag 1 is recognized; a tag 0 in incoming data falls to the default branch
				/// and leaves special_node unset.
				/// </summary>
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 1 :
						special_node = deserialize.read_obj<faction_map_node> ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				/// <summary>
				/// The Has check uses bit 0, but the value is written under tag 1, which matches
				/// what decode reads.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_obj (special_node, 1);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 2 ;
			}
		}
		/// <summary>
		/// The request carries a payment_no string; the response carries a boolean result and a
		/// status string.
		/// </summary>
		public class fetch_payment_request_status {
			public class request : Sproto.SprotoTypeBase {
				public string payment_no {
					get {
						return _payment_no;
					}
					set {
						has_field.set_field (0, true);
						_payment_no = value;
					}
				}
				public bool HasPayment_no {
					get {
						return has_field.has_field (0);
					}
				}
				private string _payment_no ;
				public request () : base((int)max_field_count){}
				public request (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						payment_no = deserialize.read_string ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_string (payment_no, 0);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 1 ;
			}
			public class response : Sproto.SprotoTypeBase {
				public bool result {
					get {
						return _result;
					}
					set {
						has_field.set_field (0, true);
						_result = value;
					}
				}
				public bool HasResult {
					get {
						return has_field.has_field (0);
					}
				}
				public string status {
					get {
						return _status;
					}
					set {
						has_field.set_field (1, true);
						_status = value;
					}
				}
				public bool HasStatus {
					get {
						return has_field.has_field (1);
					}
				}
				private bool _result ;
				private string _status ;
				public response () : base((int)max_field_count){}
				public response (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				/// <summary>
				/// result comes from tag 0 as a boolean and status from tag 1 as a string; if one
				/// is missing, its Has flag stays false.
				/// </summary>
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						result = deserialize.read_boolean ();
						break;
					case 1 :
						status = deserialize.read_string ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				/// <summary>
				/// Each field is written only when its presence bit is set, so a result-only
				/// response leaves status out.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_boolean (result, 0);
					}
					if(has_field.has_field(1)) {
						this.serialize.write_string (status, 1);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 2 ;
			}
		}
		/// <summary>
		/// The request places a card through three integer fields: position under tag 0, row under
		/// tag 1 and side_player under tag 2.
		/// </summary>
		public class gameplay_assgin_card_position {
			public class request : Sproto.SprotoTypeBase {
				public long position {
					get {
						return _position;
					}
					set {
						has_field.set_field (0, true);
						_position = value;
					}
				}
				public bool HasPosition {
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
				public long side_player {
					get {
						return _side_player;
					}
					set {
						has_field.set_field (2, true);
						_side_player = value;
					}
				}
				public bool HasSide_player {
					get {
						return has_field.has_field (2);
					}
				}
				private long _position ;
				private long _row ;
				private long _side_player ;
				public request () : base((int)max_field_count){}
				public request (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				/// <summary>
				/// Tags 0 to 2 map onto position, row and side_player; any other tag is passed
				/// over.
				/// </summary>
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						position = deserialize.read_integer ();
						break;
					case 1 :
						row = deserialize.read_integer ();
						break;
					case 2 :
						side_player = deserialize.read_integer ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				/// <summary>
				/// Unassigned coordinates are left out of the output, so the receiver must check
				/// the Has flags rather than rely on a 0 value.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_integer (position, 0);
					}
					if(has_field.has_field(1)) {
						this.serialize.write_integer (row, 1);
					}
					if(has_field.has_field(2)) {
						this.serialize.write_integer (side_player, 2);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 3 ;
			}
			/// <summary>
			/// Boolean result only, under tag 0.
			/// </summary>
			public class response : Sproto.SprotoTypeBase {
				public bool result {
					get {
						return _result;
					}
					set {
						has_field.set_field (0, true);
						_result = value;
					}
				}
				public bool HasResult {
					get {
						return has_field.has_field (0);
					}
				}
				private bool _result ;
				public response () : base((int)max_field_count){}
				public response (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						result = deserialize.read_boolean ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_boolean (result, 0);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 1 ;
			}
		}
		/// <summary>
		/// The request names one card by an integer card_id; the response pairs a boolean result
		/// with an integer error_code.
		/// </summary>
		public class gameplay_change_init_card {
			public class request : Sproto.SprotoTypeBase {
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
				private long _card_id ;
				public request () : base((int)max_field_count){}
				public request (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						card_id = deserialize.read_integer ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_integer (card_id, 0);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 1 ;
			}
			public class response : Sproto.SprotoTypeBase {
				public bool result {
					get {
						return _result;
					}
					set {
						has_field.set_field (0, true);
						_result = value;
					}
				}
				public bool HasResult {
					get {
						return has_field.has_field (0);
					}
				}
				/// <summary>
				/// error_code has its own presence bit, so a response can carry result without any
				/// error_code.
				/// </summary>
				public long error_code {
					get {
						return _error_code;
					}
					set {
						has_field.set_field (1, true);
						_error_code = value;
					}
				}
				public bool HasError_code {
					get {
						return has_field.has_field (1);
					}
				}
				private bool _result ;
				private long _error_code ;
				public response () : base((int)max_field_count){}
				public response (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				/// <summary>
				/// Tag 0 is read as a boolean and tag 1 as an integer; the decode method must use
				/// the same type for each tag as the encode method writes.
				/// </summary>
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						result = deserialize.read_boolean ();
						break;
					case 1 :
						error_code = deserialize.read_integer ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				/// <summary>
				/// Writes result, then error_code, each only when its presence bit is set.
				/// </summary>
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_boolean (result, 0);
					}
					if(has_field.has_field(1)) {
						this.serialize.write_integer (error_code, 1);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 2 ;
			}
		}
		/// <summary>
		/// This call has only a response type, holding a single boolean result.
		/// </summary>
		public class gameplay_confirm_init_card {
			public class response : Sproto.SprotoTypeBase {
				public bool result {
					get {
						return _result;
					}
					set {
						has_field.set_field (0, true);
						_result = value;
					}
				}
				public bool HasResult {
					get {
						return has_field.has_field (0);
					}
				}
				private bool _result ;
				public response () : base((int)max_field_count){}
				public response (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						result = deserialize.read_boolean ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
				public override int encode (Sproto.SprotoStream stream) {
					this.serialize.open (stream);
					if(has_field.has_field(0)) {
						this.serialize.write_boolean (result, 0);
					}
					return this.serialize.close ();
				}
				private static int max_field_count = 1 ;
			}
		}
		public partial class gameplay_continue {
			public partial class response : Sproto.SprotoTypeBase {
				/// <summary>
				/// The response is declared partial, so more members can sit in other declarations
				/// of the same class; the property keeps the same presence-bit pattern as the other
				/// result fields.
				/// </summary>
				public bool result {
					get {
						return _result;
					}
					set {
						has_field.set_field (0, true);
						_result = value;
					}
				}
				public bool HasResult {
					get {
						return has_field.has_field (0);
					}
				}
				private bool _result ;
				public response () : base((int)max_field_count){}
				/// <summary>
				/// The buffer constructor decodes at once through the decode method below.
				/// </summary>
				public response (byte[] buffer) : base ((int)max_field_count, buffer) {
					decode ();
				}
				/// <summary>
				/// Tag 0 is read as a boolean into result; every other tag goes to
				/// read_unknow_data, so the loop runs until read_tag returns -1.
				/// </summary>
				protected override void decode () {
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
					switch (tag) {
					case 0 :
						result = deserialize.read_boolean ();
						break;
					default :
						deserialize.read_unknow_data ();
						break;
						}
					}
				}
			}
		}
	}
}
