/*
 * Defines the matchmaking (normal, ranked and tournament) and mission message bodies in the c2s
 * group, each nested under a class named for its call, with request and response bodies built on
 * SprotoTypeBase. The bodies share one pattern: a property setter marks the field's tag in
 * has_field, and encode writes only marked tags and returns serialize.close's result. Decode reads
 * tags until read_tag returns -1, routes each known tag through the same setters and hands unknown
 * tags to read_unknow_data. Nested types such as tournament_reward_info, select_info and
 * mission_level_info are encoded as embedded objects or object lists under a parent tag.
 */
namespace SprotoType
{
	using Sproto;
	using System.Collections.Generic;
	
	public partial class c2s
	{
		public partial class matchmaking_normal_begin_match
		{
			public partial class response : SprotoTypeBase
			{
				/// <summary>
				/// Sizes the presence tracking kept by SprotoTypeBase; with a count of 1 only tag 0
				/// exists, so result is the whole message.
				/// </summary>
				static int max_field_count = 1;
				private bool _result;
				public bool result {
					get { return _result; }
					// Marking tag 0 before storing means presence follows assignment, not value:
					// setting result to false still flags the field, so encode sends an explicit
					// false instead of leaving it out.
					set { has_field.set_field((int)0, true); _result = value; }
				}
				/// <summary>
				/// False until result is assigned, by caller code or by decode; lets a receiver
				/// tell an explicit false from a field the sender never set.
				/// </summary>
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				/// <summary>
				/// Reads the buffer held by the base class one tag at a time and fills fields
				/// through their setters.
				/// </summary>
				protected override void decode ()
				{
					int tag = -1;
					// read_tag returns -1 once no fields remain, which ends the loop; a buffer
					// with no fields leaves HasResult false and result at its default of false.
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0 :
							// Going through the property sets the presence bit, so a decoded
							// message re-encodes with the same fields; if tag 0 appears twice, the
							// later value wins.
							result = deserialize.read_boolean ();
							break;
						default :
							// A tag this class does not know is consumed and dropped, so a sender
							// with extra fields still decodes here; those fields are not kept and
							// will not be re-encoded.
							deserialize.read_unknow_data ();
							break;
						}
					}
				}
				/// <summary>
				/// Serializes into stream between open and close, writing only fields whose
				/// presence bit is set.
				/// </summary>
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					// Example: a fresh response passed to encode writes no field at all; after
					// result = false, the same call writes tag 0 with false.
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					// Returns serialize.close's result, the size it reports for the encoded body.
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Groups the body for the normal-mode confim_agree call; its response carries only a
		/// result flag at tag 0.
		/// </summary>
		public class matchmaking_normal_confim_agree
		{
			public matchmaking_normal_confim_agree() { }
			/// <summary>
			/// Same layout as the begin_match response above: one bool, one presence bit.
			/// </summary>
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				/// <summary>
				/// Starts with no field present; assign result before encode or nothing is written.
				/// </summary>
				public response() : base(max_field_count) { }
				/// <summary>
				/// Decoding runs inside the constructor, so result and HasResult are ready when
				/// construction returns; the base constructor takes the buffer first because decode
				/// reads from it.
				/// </summary>
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				/// <summary>
				/// Tag 0 becomes result; any other tag is skipped.
				/// </summary>
				protected override void decode ()
				{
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
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					// The presence check, not the value, decides whether tag 0 goes out.
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Response body for the normal-mode confim_reject call, laid out like confim_agree: one
		/// bool at tag 0.
		/// </summary>
		public class matchmaking_normal_confim_reject
		{
			public matchmaking_normal_confim_reject() { }
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				public response() : base(max_field_count) { }
				/// <summary>
				/// Builds the response from received bytes; the decode call is what turns the
				/// buffer into field values.
				/// </summary>
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0 :
							// Assigning through the setter flags tag 0, which HasResult then
							// reports.
							result = deserialize.read_boolean ();
							break;
						default :
							deserialize.read_unknow_data ();
							break;
						}
					}
				}
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					// An unassigned result is left out, so the receiver's HasResult stays false.
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Response body for leaving a normal match; its single result flag uses tag 0 like the
		/// other single-flag replies here.
		/// </summary>
		public class matchmaking_normal_leave_match
		{
			public matchmaking_normal_leave_match() { }
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				public response() : base(max_field_count) { }
				/// <summary>
				/// Decodes at construction, as in the other responses.
				/// </summary>
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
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
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					// Writes tag 0 only if result was assigned.
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Carries both bodies of the ranked begin_match call: a request naming a card set and a
		/// response holding a result flag.
		/// </summary>
		public class matchmaking_ranked_begin_match
		{
			public matchmaking_ranked_begin_match() { }
			public class request : SprotoTypeBase
			{
				/// <summary>
				/// One field, tag 0, holding card_set_id.
				/// </summary>
				static int max_field_count = 1;
				public request() : base(max_field_count) { }
				/// <summary>
				/// Decodes at construction, so card_set_id is readable right away.
				/// </summary>
				public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				/// <summary>
				/// Reads 0 until set, so check HasCard_set_id to tell an unset id from id 0.
				/// </summary>
				private long _card_set_id;
				public long card_set_id {
					get { return _card_set_id; }
					set { has_field.set_field((int)0, true); _card_set_id = value; }
				}
				public bool HasCard_set_id { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0 :
							// read_integer yields a long, matching the property type, so large ids
							// pass through without narrowing.
							card_set_id = deserialize.read_integer ();
							break;
						default :
							deserialize.read_unknow_data ();
							break;
						}
					}
				}
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					// Example: a request with card_set_id = 0 still writes tag 0 with value 0,
					// because the setter flagged it; a fresh request writes nothing.
					if (this.HasCard_set_id) {
						serialize.write_integer (card_set_id, 0);
					}
					return serialize.close ();
				}
			}
			/// <summary>
			/// Reply to the ranked begin_match request; each body has its own tag space, so the
			/// request's tag 0 (card_set_id) and this tag 0 (result) do not clash.
			/// </summary>
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				public response() : base(max_field_count) { }
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0 :
							// Same setter path as the request, so HasResult is set on decode.
							result = deserialize.read_boolean ();
							break;
						default :
							deserialize.read_unknow_data ();
							break;
						}
					}
				}
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Ranked-mode confim_agree response: a single result flag at tag 0.
		/// </summary>
		public class matchmaking_ranked_confim_agree
		{
			public matchmaking_ranked_confim_agree() { }
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				public response() : base(max_field_count) { }
				/// <summary>
				/// Decodes at construction.
				/// </summary>
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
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
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasResult) {
						// Absent result means no tag 0 in the output.
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Ranked-mode confim_reject response, same single-flag layout.
		/// </summary>
		public class matchmaking_ranked_confim_reject
		{
			public matchmaking_ranked_confim_reject() { }
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				public response() : base(max_field_count) { }
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0 :
							// Decoded value goes through the setter, flagging tag 0.
							result = deserialize.read_boolean ();
							break;
						default :
							deserialize.read_unknow_data ();
							break;
						}
					}
				}
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Ranked-mode leave_match response, same single-flag layout.
		/// </summary>
		public class matchmaking_ranked_leave_match
		{
			public matchmaking_ranked_leave_match() { }
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				public response() : base(max_field_count) { }
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0 :
							result = deserialize.read_boolean ();
							break;
						default :
							// Unknown tags are skipped, so extra fields from the sender do not
							// stop decoding.
							deserialize.read_unknow_data ();
							break;
						}
					}
				}
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Tournament accept_selection response: one result flag at tag 0.
		/// </summary>
		public class matchmaking_tournament_accept_selection
		{
			public matchmaking_tournament_accept_selection() { }
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				public response() : base(max_field_count) { }
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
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
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					// Only a result that was assigned is written.
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Tournament begin_match response: one result flag at tag 0.
		/// </summary>
		public class matchmaking_tournament_begin_match
		{
			public matchmaking_tournament_begin_match() { }
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				public response() : base(max_field_count) { }
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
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
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Tournament confim_agree response: one result flag at tag 0.
		/// </summary>
		public class matchmaking_tournament_confim_agree
		{
			public matchmaking_tournament_confim_agree() { }
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				public response() : base(max_field_count) { }
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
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
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Tournament confim_reject response: one result flag at tag 0.
		/// </summary>
		public class matchmaking_tournament_confim_reject
		{
			public matchmaking_tournament_confim_reject() { }
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				public response() : base(max_field_count) { }
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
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
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Tournament earn_reward reply: a result flag plus a nested reward description at tag 1.
		/// </summary>
		public class matchmaking_tournament_earn_reward
		{
			public matchmaking_tournament_earn_reward() { }
			public class response : SprotoTypeBase
			{
				/// <summary>
				/// Two tags, 0 for result and 1 for reward_info, each tracked separately; a reply
				/// may carry result without reward_info.
				/// </summary>
				static int max_field_count = 2;
				public response() : base(max_field_count) { }
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				/// <summary>
				/// The setter flags tag 1 whenever it is assigned, even to null, so HasReward_info
				/// reports assignment, not a non-null object.
				/// </summary>
				private tournament_reward_info _reward_info;
				public tournament_reward_info reward_info {
					get { return _reward_info; }
					set { has_field.set_field((int)1, true); _reward_info = value; }
				}
				public bool HasReward_info { get { return has_field.has_field ((int)1); } }
				protected override void decode ()
				{
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0 :
							result = deserialize.read_boolean ();
							break;
						case 1 :
							// read_obj decodes the embedded tournament_reward_info from this tag's
							// data, running that class's own decode for its tags 0 to 3.
							reward_info = deserialize.read_obj<tournament_reward_info> ();
							break;
						default :
							deserialize.read_unknow_data ();
							break;
						}
					}
				}
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					if (this.HasReward_info) {
						// write_obj serializes the nested object through its own encode, so only
						// the reward fields set on it go out.
						serialize.write_obj (reward_info, 1);
					}
					return serialize.close ();
				}
				/// <summary>
				/// Reward details nested in the earn_reward response: four integer fields, each
				/// with its own presence bit, at tags 0 to 3.
				/// </summary>
				public class tournament_reward_info : SprotoTypeBase
				{
					static int max_field_count = 4;
					public tournament_reward_info() : base(max_field_count) { }
					/// <summary>
					/// Decodes at construction; read_obj in the outer decode produces the same kind
					/// of populated object.
					/// </summary>
					public tournament_reward_info(byte[] buffer) : base(max_field_count, buffer) { decode (); }
					private long _card_package_type;
					public long card_package_type {
						get { return _card_package_type; }
						set { has_field.set_field((int)0, true); _card_package_type = value; }
					}
					public bool HasCard_package_type { get { return has_field.has_field ((int)0); } }
					private long _dust;
					public long dust {
						get { return _dust; }
						set { has_field.set_field((int)1, true); _dust = value; }
					}
					public bool HasDust { get { return has_field.has_field ((int)1); } }
					private long _copper;
					public long copper {
						get { return _copper; }
						set { has_field.set_field((int)2, true); _copper = value; }
					}
					public bool HasCopper { get { return has_field.has_field ((int)2); } }
					private long _card_tag;
					public long card_tag {
						get { return _card_tag; }
						set { has_field.set_field((int)3, true); _card_tag = value; }
					}
					public bool HasCard_tag { get { return has_field.has_field ((int)3); } }
					/// <summary>
					/// Fills each numeric field by tag through its setter; unknown tags are skipped
					/// as in the outer response.
					/// </summary>
					protected override void decode ()
					{
						int tag = -1;
						while (-1 != (tag = deserialize.read_tag ())) {
							switch (tag) {
							case 0 :
								card_package_type = deserialize.read_integer ();
								break;
							case 1 :
								dust = deserialize.read_integer ();
								break;
							case 2 :
								copper = deserialize.read_integer ();
								break;
							case 3 :
								card_tag = deserialize.read_integer ();
								break;
							default :
								deserialize.read_unknow_data ();
								break;
							}
						}
					}
					public override int encode (SprotoStream stream)
					{
						serialize.open (stream);
						// Fields go out in ascending tag order and unset ones are skipped.
						// Example: with only dust = 50 and card_tag = 2 set, tags 1 and 3 are
						// written; the receiver sees HasCard_package_type and HasCopper false and
						// reads both as 0.
						if (this.HasCard_package_type) {
							serialize.write_integer (card_package_type, 0);
						}
						if (this.HasDust) {
							serialize.write_integer (dust, 1);
						}
						if (this.HasCopper) {
							serialize.write_integer (copper, 2);
						}
						if (this.HasCard_tag) {
							serialize.write_integer (card_tag, 3);
						}
						return serialize.close ();
					}
				}
			}
		}
		/// <summary>
		/// Tournament giveup_game response: one result flag at tag 0.
		/// </summary>
		public class matchmaking_tournament_giveup_game
		{
			public matchmaking_tournament_giveup_game() { }
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				public response() : base(max_field_count) { }
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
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
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Tournament leave_match response: same single-flag layout.
		/// </summary>
		public class matchmaking_tournament_leave_match
		{
			public matchmaking_tournament_leave_match() { }
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				public response() : base(max_field_count) { }
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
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
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Tournament random_next_card reply: a result flag and, at tag 1, a select_info that in
		/// turn nests a list of card_set_info.
		/// </summary>
		public class matchmaking_tournament_random_next_card
		{
			public matchmaking_tournament_random_next_card() { }
			public class response : SprotoTypeBase
			{
				static int max_field_count = 2;
				public response() : base(max_field_count) { }
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				private select_info _random_info;
				public select_info random_info {
					get { return _random_info; }
					set { has_field.set_field((int)1, true); _random_info = value; }
				}
				/// <summary>
				/// False unless random_info was assigned or decoded, so a reply with only a result
				/// leaves it unset.
				/// </summary>
				public bool HasRandom_info { get { return has_field.has_field ((int)1); } }
				protected override void decode ()
				{
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0 :
							result = deserialize.read_boolean ();
							break;
						case 1 :
							// read_obj builds the select_info from the tag's bytes, and that
							// decode reads its own list of card_set_info.
							random_info = deserialize.read_obj<select_info> ();
							break;
						default :
							deserialize.read_unknow_data ();
							break;
						}
					}
				}
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					if (this.HasRandom_info) {
						serialize.write_obj (random_info, 1);
					}
					return serialize.close ();
				}
				/// <summary>
				/// Two fields: a bool at tag 0 and a list of card sets at tag 1.
				/// </summary>
				public class select_info : SprotoTypeBase
				{
					static int max_field_count = 2;
					public select_info() : base(max_field_count) { }
					public select_info(byte[] buffer) : base(max_field_count, buffer) { decode (); }
					private bool _select_leader;
					public bool select_leader {
						get { return _select_leader; }
						set { has_field.set_field((int)0, true); _select_leader = value; }
					}
					public bool HasSelect_leader { get { return has_field.has_field ((int)0); } }
					/// <summary>
					/// Assigning a list flags tag 1, but adding items to the list held does not
					/// touch presence; an empty list, once assigned, still counts as present.
					/// </summary>
					private List<card_set_info> _select_card_set;
					public List<card_set_info> select_card_set {
						get { return _select_card_set; }
						set { has_field.set_field((int)1, true); _select_card_set = value; }
					}
					public bool HasSelect_card_set { get { return has_field.has_field ((int)1); } }
					protected override void decode ()
					{
						int tag = -1;
						while (-1 != (tag = deserialize.read_tag ())) {
							switch (tag) {
							case 0 :
								select_leader = deserialize.read_boolean ();
								break;
							case 1 :
								// read_obj_list reads tag 1 as a sequence of card_set_info
								// objects, each decoded by that type, and returns them as a List.
								select_card_set = deserialize.read_obj_list<card_set_info> ();
								break;
							default :
								deserialize.read_unknow_data ();
								break;
							}
						}
					}
					public override int encode (SprotoStream stream)
					{
						serialize.open (stream);
						if (this.HasSelect_leader) {
							serialize.write_boolean (select_leader, 0);
						}
						if (this.HasSelect_card_set) {
							// The generic write_obj overload writes the whole list under tag 1,
							// encoding the elements with their own encode.
							serialize.write_obj<card_set_info> (select_card_set, 1);
						}
						return serialize.close ();
					}
					/// <summary>
					/// One card set, held as a list of integers at tag 0.
					/// </summary>
					public class card_set_info : SprotoTypeBase
					{
						static int max_field_count = 1;
						public card_set_info() : base(max_field_count) { }
						public card_set_info(byte[] buffer) : base(max_field_count, buffer) { decode (); }
						private List<long> _info;
						public List<long> info {
							get { return _info; }
							set { has_field.set_field((int)0, true); _info = value; }
						}
						public bool HasInfo { get { return has_field.has_field ((int)0); } }
						protected override void decode ()
						{
							int tag = -1;
							while (-1 != (tag = deserialize.read_tag ())) {
								switch (tag) {
								case 0 :
									// read_integer_list reads tag 0 as a list of integers,
									// matching the List<long> type.
									info = deserialize.read_integer_list ();
									break;
								default :
									deserialize.read_unknow_data ();
									break;
								}
							}
						}
						public override int encode (SprotoStream stream)
						{
							serialize.open (stream);
							if (this.HasInfo) {
								// The write_integer overload taking a List<long> writes the whole
								// list under tag 0, the counterpart of read_integer_list in
								// decode.
								serialize.write_integer (info, 0);
							}
							return serialize.close ();
						}
					}
				}
			}
		}
		/// <summary>
		/// Tournament select_card response: one result flag at tag 0.
		/// </summary>
		public class matchmaking_tournament_select_card
		{
			public matchmaking_tournament_select_card() { }
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				public response() : base(max_field_count) { }
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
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
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Tournament start_game response: one result flag at tag 0.
		/// </summary>
		public class matchmaking_tournament_start_game
		{
			public matchmaking_tournament_start_game() { }
			public class response : SprotoTypeBase
			{
				static int max_field_count = 1;
				public response() : base(max_field_count) { }
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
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
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					return serialize.close ();
				}
			}
		}
		/// <summary>
		/// Bodies for earning a mission reward: the request names a level, the response returns a
		/// result flag and the reward granted.
		/// </summary>
		public class mission_earn_mission_reward
		{
			public mission_earn_mission_reward() { }
			public class request : SprotoTypeBase
			{
				static int max_field_count = 1;
				public request() : base(max_field_count) { }
				public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				/// <summary>
				/// A long at tag 0; an unset level reads 0, so HasLevel separates it from level 0.
				/// </summary>
				private long _level;
				public long level {
					get { return _level; }
					set { has_field.set_field((int)0, true); _level = value; }
				}
				public bool HasLevel { get { return has_field.has_field ((int)0); } }
				protected override void decode ()
				{
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0 :
							level = deserialize.read_integer ();
							break;
						default :
							deserialize.read_unknow_data ();
							break;
						}
					}
				}
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasLevel) {
						// Written only when assigned; a fresh request encodes to an empty body.
						serialize.write_integer (level, 0);
					}
					return serialize.close ();
				}
			}
			public class response : SprotoTypeBase
			{
				/// <summary>
				/// Tag 0 for result and tag 1 for reward_level.
				/// </summary>
				static int max_field_count = 2;
				public response() : base(max_field_count) { }
				public response(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private bool _result;
				public bool result {
					get { return _result; }
					set { has_field.set_field((int)0, true); _result = value; }
				}
				public bool HasResult { get { return has_field.has_field ((int)0); } }
				private mission_level_info _reward_level;
				public mission_level_info reward_level {
					get { return _reward_level; }
					set { has_field.set_field((int)1, true); _reward_level = value; }
				}
				public bool HasReward_level { get { return has_field.has_field ((int)1); } }
				protected override void decode ()
				{
					int tag = -1;
					while (-1 != (tag = deserialize.read_tag ())) {
						switch (tag) {
						case 0 :
							result = deserialize.read_boolean ();
							break;
						case 1 :
							// read_obj decodes the nested mission_level_info, which handles its
							// own five tags.
							reward_level = deserialize.read_obj<mission_level_info> ();
							break;
						default :
							deserialize.read_unknow_data ();
							break;
						}
					}
				}
				public override int encode (SprotoStream stream)
				{
					serialize.open (stream);
					if (this.HasResult) {
						serialize.write_boolean (result, 0);
					}
					if (this.HasReward_level) {
						// Nested object encoded by its own encode, so only the amounts set on it
						// are sent.
						serialize.write_obj (reward_level, 1);
					}
					return serialize.close ();
				}
				/// <summary>
				/// Reward amounts for a mission level: four integer amounts at tags 0 to 3 and a
				/// list of card-package entries at tag 4.
				/// </summary>
				public class mission_level_info : SprotoTypeBase
				{
					static int max_field_count = 5;
					public mission_level_info() : base(max_field_count) { }
					public mission_level_info(byte[] buffer) : base(max_field_count, buffer) { decode (); }
					private long _reward_copper;
					public long reward_copper {
						get { return _reward_copper; }
						set { has_field.set_field((int)0, true); _reward_copper = value; }
					}
					public bool HasReward_copper { get { return has_field.has_field ((int)0); } }
					private long _reward_gold;
					public long reward_gold {
						get { return _reward_gold; }
						set { has_field.set_field((int)1, true); _reward_gold = value; }
					}
					public bool HasReward_gold { get { return has_field.has_field ((int)1); } }
					private long _reward_dust;
					public long reward_dust {
						get { return _reward_dust; }
						set { has_field.set_field((int)2, true); _reward_dust = value; }
					}
					public bool HasReward_dust { get { return has_field.has_field ((int)2); } }
					private long _reward_stone;
					public long reward_stone {
						get { return _reward_stone; }
						set { has_field.set_field((int)3, true); _reward_stone = value; }
					}
					public bool HasReward_stone { get { return has_field.has_field ((int)3); } }
					/// <summary>
					/// Elements are c2s.card_package_num_info objects, named through the outer c2s
					/// class rather than nested here.
					/// </summary>
					private List<c2s.card_package_num_info> _card_package;
					public List<c2s.card_package_num_info> card_package {
						get { return _card_package; }
						set { has_field.set_field((int)4, true); _card_package = value; }
					}
					public bool HasCard_package { get { return has_field.has_field ((int)4); } }
					protected override void decode ()
					{
						int tag = -1;
						while (-1 != (tag = deserialize.read_tag ())) {
							switch (tag) {
							case 0 :
								reward_copper = deserialize.read_integer ();
								break;
							case 1 :
								reward_gold = deserialize.read_integer ();
								break;
							case 2 :
								reward_dust = deserialize.read_integer ();
								break;
							case 3 :
								reward_stone = deserialize.read_integer ();
								break;
							case 4 :
								// read_obj_list reads tag 4 as a list of card_package_num_info
								// objects, each decoded by that type.
								card_package = deserialize.read_obj_list<c2s.card_package_num_info> ();
								break;
							default :
								deserialize.read_unknow_data ();
								break;
							}
						}
					}
					public override int encode (SprotoStream stream)
					{
						serialize.open (stream);
						// Same ascending, presence-gated order. Example: with reward_gold = 100
						// and card_package set to a two-entry list, only tags 1 and 4 are written;
						// the three other amounts read 0 on the receiver with their Has flags
						// false.
						if (this.HasReward_copper) {
							serialize.write_integer (reward_copper, 0);
						}
						if (this.HasReward_gold) {
							serialize.write_integer (reward_gold, 1);
						}
						if (this.HasReward_dust) {
							serialize.write_integer (reward_dust, 2);
						}
						if (this.HasReward_stone) {
							serialize.write_integer (reward_stone, 3);
						}
						if (this.HasCard_package) {
							// Writes the whole card-package list under tag 4 through the generic
							// object-list overload.
							serialize.write_obj<c2s.card_package_num_info> (card_package, 4);
						}
						return serialize.close ();
					}
				}
			}
		}
		public partial class mission_start_solo_game
		{
			/// <summary>
			/// Empty constructor; the nested request body holds the data.
			/// </summary>
			public mission_start_solo_game() { }
			public partial class request : SprotoTypeBase
			{
				/// <summary>
				/// Starts with no field present, sized by max_field_count.
				/// </summary>
				public request() : base(max_field_count) { }
				/// <summary>
				/// Decodes the buffer during construction, so fields are readable once the
				/// constructor returns.
				/// </summary>
				public request(byte[] buffer) : base(max_field_count, buffer) { decode (); }
				private long _level;
				private long _card_set_id;
				public long level {
					get { return _level; }
					// Flags tag 0, so level counts as set even when it is 0.
					set { has_field.set_field((int)0, true); _level = value; }
				}
				/// <summary>
				/// True once level has been assigned, by a caller or by decode.
				/// </summary>
				public bool HasLevel { get { return has_field.has_field ((int)0); } }
			}
		}
	}
}
