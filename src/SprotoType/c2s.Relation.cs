/*
 * Defines client-to-server message bodies for a Sproto protocol: each operation class nests a
 * request and/or response deriving from SprotoTypeBase, and each body holds optional fields keyed
 * by small integer tags. Assigning a property records its tag in has_field. encode opens the
 * serializer on the caller's SprotoStream, writes only the recorded fields in ascending tag order,
 * and returns what close reports. The byte[] constructors call decode, which reads tags until
 * read_tag gives -1, routes each known tag through its setter so it counts as present, and skips
 * tags it does not know. msgserver_send_message_req.request embeds a message_info and writes and
 * reads it as a nested object.
 */
using Sproto;

namespace SprotoType
{
	public partial class c2s
	{
		public partial class mission_start_solo_game//MISSIONStartSoloGame比赛战模式开始接口
		{
			public partial class request : SprotoTypeBase
			{
				/// <summary>
				/// Sized to cover the two tags this body uses, 0 and 1; the highest tag used must
				/// stay below this count.
				/// </summary>
				static int max_field_count = 2;

				/// <summary>
				/// The setter flags tag 1 before storing, so even an assigned 0 counts as present;
				/// the getter returns 0 when the field was never set.
				/// </summary>
				public long card_set_id 
				{
					get 
					{ 
						return _card_set_id; 
					}
					set
					{
						has_field.set_field(1, true);
						_card_set_id = value;
					}
				}

				/// <summary>
				/// Needed because the getter cannot tell an absent field from an explicit 0.
				/// </summary>
				public bool HasCard_set_id 
				{
					get 
					{
						return has_field.has_field(1);
					}
				}

				/// <summary>
				/// Reads fields in the order they arrive in the buffer. Tag 0 goes to level and tag
				/// 1 to card_set_id, both through setters, so both end up flagged. Example: a
				/// buffer holding only tag 1 with value 7 leaves level unflagged and card_set_id at
				/// 7 with HasCard_set_id true.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					// The assignment inside the condition fetches the next tag; -1 ends the loop
					// once the fields are used up.
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								level = deserialize.read_integer();
							}
							break;
						case 1:
							{
								card_set_id = deserialize.read_integer();
							}
							break;
						default:
							// Consumes the value of a tag this body does not know, so a message
							// with extra fields still decodes and reading goes on at the next tag.
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// open must come before any write and close after the last one. Fields go out in
				/// ascending tag order, 0 then 1, because the Sproto encoding records the gap
				/// between consecutive tags.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					// A field is emitted only when its tag is flagged. Example: with only
					// card_set_id assigned, the output holds tag 1 alone.
					if(has_field.has_field(0))
					{
						serialize.write_integer(level, 0);
					}

					if(has_field.has_field(1))
					{
						serialize.write_integer(card_set_id, 1);
					}
		
					// Finishes the encoding and hands close's result back to the caller.
					return serialize.close();
				}
				
			}
		}

		public partial class mission_start_solo_game//MISSIONStartSoloGame比赛战模式开始接口
		{

			public partial class response : SprotoTypeBase
			{
				/// <summary>
				/// One tag, 0, is used by this response.
				/// </summary>
				static int max_field_count = 1;

				/// <summary>
				/// Starts with no field flagged; used when building a response to encode.
				/// </summary>
				public response() : base(max_field_count)
				{
				}

				/// <summary>
				/// Decodes at once, so once the constructor returns, every known field in the
				/// buffer is readable and flagged.
				/// </summary>
				public response(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				/// <summary>
				/// The backing value stays false when the field is absent, which matches an
				/// explicit false; check HasResult to tell them apart.
				/// </summary>
				private bool _result;
				public bool result 
				{
					get 
					{ 
						return _result; 
					}
					set
					{
						has_field.set_field(0, true);
						_result = value;
					}
				}

				public bool HasResult 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as a boolean; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								result = deserialize.read_boolean();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// An unflagged result means the encoded body carries no fields at all.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_boolean(result, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		 public partial class msgserver_send_message_req//MSGSERVERSENDMESSAGEReq主线程发送聊天信息
		{

			public partial class request : SprotoTypeBase
			{
				/// <summary>
				/// The single tag 0 carries the embedded message_info.
				/// </summary>
				static int max_field_count = 1;

				public request() : base(max_field_count)
				{
				}

				/// <summary>
				/// The nested message_info is built during this decode, not later.
				/// </summary>
				public request(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				 public partial class message_info : SprotoTypeBase//MESSAGEInfo单条聊天信息结构
				{
					/// <summary>
					/// Three tags, 0 to 2, for receiver, text and channel.
					/// </summary>
					static int max_field_count = 3;

					/// <summary>
					/// An empty message_info; assign fields before placing it into request.message.
					/// </summary>
					public message_info() : base(max_field_count)
					{
					}

					public message_info(byte[] buffer) : base(max_field_count, buffer)
					{
						decode();
					}

					private long _recv_id;
					/// <summary>
					/// The setter flags tag 0; the getter returns 0 when the field is absent.
					/// </summary>
					public long recv_id 
					{
						get 
						{ 
							return _recv_id; 
						}
						set
						{
							has_field.set_field(0, true);
							_recv_id = value;
						}
					}

					public bool HasRecv_id 
					{
						get 
						{
							return has_field.has_field(0);
						}
					}
					private string _content;
					/// <summary>
					/// The setter flags tag 1 whatever string is assigned; the getter returns null
					/// when the field never arrived or was never set.
					/// </summary>
					public string content 
					{
						get 
						{ 
							return _content; 
						}
						set
						{
							has_field.set_field(1, true);
							_content = value;
						}
					}

					public bool HasContent 
					{
						get 
						{
							return has_field.has_field(1);
						}
					}
					private long _channel;
					/// <summary>
					/// Tag 2; the getter returns 0 when unflagged.
					/// </summary>
					public long channel 
					{
						get 
						{ 
							return _channel; 
						}
						set
						{
							has_field.set_field(2, true);
							_channel = value;
						}
					}

					public bool HasChannel 
					{
						get 
						{
							return has_field.has_field(2);
						}
					}

					/// <summary>
					/// Each tag 0 to 2 is read with the reader matching its type: integer, string,
					/// integer. Example: a buffer with tag 0 = 12 and tag 2 = 3 gives recv_id 12,
					/// channel 3, and content unflagged and null.
					/// </summary>
					protected override void decode()
					{
						int tag = -1;
						while(-1 != (tag = deserialize.read_tag()))
						{
							switch (tag)
							{
							case 0:
								{
									recv_id = deserialize.read_integer();
								}
								break;
							case 1:
								{
									// Strings use read_string; reading them as integers would
									// misread the field.
									content = deserialize.read_string();
								}
								break;
							case 2:
								{
									channel = deserialize.read_integer();
								}
								break;
							default:
								deserialize.read_unknow_data();
								break;
							}
						}
					}

					/// <summary>
					/// Writes tags 0, 1, 2 in that order, each only when flagged. Example: content
					/// alone produces just tag 1.
					/// </summary>
					public override int encode(SprotoStream stream)
					{
						serialize.open(stream);

						if(has_field.has_field(0))
						{
							serialize.write_integer(recv_id, 0);
						}
						if(has_field.has_field(1))
						{
							serialize.write_string(content, 1);
						}
						if(has_field.has_field(2))
						{
							serialize.write_integer(channel, 2);
						}
			
						return serialize.close();
					}
					
				}

				/// <summary>
				/// Holds a reference to the nested struct; the setter flags tag 0 for any assigned
				/// value.
				/// </summary>
				private c2s.msgserver_send_message_req.request.message_info _message;
				public c2s.msgserver_send_message_req.request.message_info message 
				{
					get 
					{ 
						return _message; 
					}
					set
					{
						has_field.set_field(0, true);
						_message = value;
					}
				}

				public bool HasMessage 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Decodes the outer body, whose only known field is the nested object.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								// read_obj builds a message_info from its slice of the buffer, and
								// that object decodes its own fields.
								message = deserialize.read_obj<c2s.msgserver_send_message_req.request.message_info>();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// The nested object is encoded inside this body at tag 0.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						// Which inner fields appear is decided by the message_info's own flags,
						// not by this body's.
						serialize.write_obj((message), 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		public partial class msgserver_send_message_req//MSGSERVERSENDMESSAGEReq主线程发送聊天信息
		{

			public partial class response : SprotoTypeBase
			{
				/// <summary>
				/// One tag, 0, holding an integer result.
				/// </summary>
				static int max_field_count = 1;

				public response() : base(max_field_count)
				{
				}

				public response(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				/// <summary>
				/// Unlike the solo-game response, result here is a long, read and written with the
				/// integer calls.
				/// </summary>
				private long _result;
				public long result 
				{
					get 
					{ 
						return _result; 
					}
					set
					{
						has_field.set_field(0, true);
						_result = value;
					}
				}

				public bool HasResult 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as an integer into result; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								result = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Emits tag 0 only when result has been assigned or decoded.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(result, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		public partial class package : SprotoTypeBase //协议结构
		{
			/// <summary>
			/// A top-level body, not nested in an operation class, with two integer tags: 0 for
			/// type and 1 for session.
			/// </summary>
			static int max_field_count = 2;

			public package() : base(max_field_count)
			{
			}

			/// <summary>
			/// Decodes immediately, so type and session are available right after construction.
			/// </summary>
			public package(byte[] buffer) : base(max_field_count, buffer)
			{
				decode();
			}

			private long _type;
			/// <summary>
			/// Tag 0; reads 0 when absent, so use HasType to tell absence from an explicit 0.
			/// </summary>
			public long type 
			{
				get 
				{ 
					return _type; 
				}
				set
				{
					has_field.set_field(0, true);
					_type = value;
				}
			}

			public bool HasType 
			{
				get 
				{
					return has_field.has_field(0);
				}
			}
			private long _session;
			/// <summary>
			/// Tag 1; reads 0 when absent, so use HasSession to tell absence from an explicit 0.
			/// </summary>
			public long session 
			{
				get 
				{ 
					return _session; 
				}
				set
				{
					has_field.set_field(1, true);
					_session = value;
				}
			}

			public bool HasSession 
			{
				get 
				{
					return has_field.has_field(1);
				}
			}

			/// <summary>
			/// Example: a buffer with tag 0 = 5 and no tag 1 leaves type 5, HasType true and
			/// HasSession false.
			/// </summary>
			protected override void decode()
			{
				int tag = -1;
				while(-1 != (tag = deserialize.read_tag()))
				{
					switch (tag)
					{
					case 0:
						{
							type = deserialize.read_integer();
						}
						break;
					case 1:
						{
							session = deserialize.read_integer();
						}
						break;
					default:
						deserialize.read_unknow_data();
						break;
					}
				}
			}

			/// <summary>
			/// With neither field flagged nothing but the empty framing is written; with both, type
			/// goes before session.
			/// </summary>
			public override int encode(SprotoStream stream)
			{
				serialize.open(stream);

				if(has_field.has_field(0))
				{
					serialize.write_integer(type, 0);
				}
				if(has_field.has_field(1))
				{
					serialize.write_integer(session, 1);
				}
	
				return serialize.close();
			}
			
		}

		 public partial class payment_request_start//PAYMENTREQUESTSTART购买钻石请求
		{

			public partial class request : SprotoTypeBase
			{
				/// <summary>
				/// Three tags, 0 to 2; adding a field at tag 3 would need this raised to 4.
				/// </summary>
				static int max_field_count = 3;

				public request() : base(max_field_count)
				{
				}

				public request(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				/// <summary>
				/// Tag 0, a string; null when absent.
				/// </summary>
				private string _payment_channel;
				public string payment_channel 
				{
					get 
					{ 
						return _payment_channel; 
					}
					set
					{
						has_field.set_field(0, true);
						_payment_channel = value;
					}
				}

				public bool HasPayment_channel 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}
				/// <summary>
				/// Tag 1, a string; null when absent.
				/// </summary>
				private string _payment_platform;
				public string payment_platform 
				{
					get 
					{ 
						return _payment_platform; 
					}
					set
					{
						has_field.set_field(1, true);
						_payment_platform = value;
					}
				}

				public bool HasPayment_platform 
				{
					get 
					{
						return has_field.has_field(1);
					}
				}
				private long _payment_id;
				/// <summary>
				/// Tag 2, an integer.
				/// </summary>
				public long payment_id 
				{
					get 
					{ 
						return _payment_id; 
					}
					set
					{
						has_field.set_field(2, true);
						_payment_id = value;
					}
				}

				public bool HasPayment_id 
				{
					get 
					{
						return has_field.has_field(2);
					}
				}

				/// <summary>
				/// Tags 0 and 1 use read_string and tag 2 uses read_integer; each reader must match
				/// the type the other side wrote under that tag.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								payment_channel = deserialize.read_string();
							}
							break;
						case 1:
							{
								payment_platform = deserialize.read_string();
							}
							break;
						case 2:
							{
								payment_id = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Each write call mirrors the reader used for the same tag in decode, so a body
				/// encoded here decodes back into the same flagged fields.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_string(payment_channel, 0);
					}
					if(has_field.has_field(1))
					{
						serialize.write_string(payment_platform, 1);
					}
					if(has_field.has_field(2))
					{
						serialize.write_integer(payment_id, 2);
					}
		
					return serialize.close();
				}
				
			}
		}

		public partial class payment_request_start//PAYMENTREQUESTSTART购买钻石请求
		{

			public partial class response : SprotoTypeBase
			{
				/// <summary>
				/// Three tags mixing types: string, boolean, string.
				/// </summary>
				static int max_field_count = 3;

				public response() : base(max_field_count)
				{
				}

				public response(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				/// <summary>
				/// Tag 0, a string; null when absent.
				/// </summary>
				private string _payment_info;
				public string payment_info 
				{
					get 
					{ 
						return _payment_info; 
					}
					set
					{
						has_field.set_field(0, true);
						_payment_info = value;
					}
				}

				public bool HasPayment_info 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}
				private bool _result;
				/// <summary>
				/// Tag 1 is a boolean here, and the request's tag 1 is a string.
				/// </summary>
				public bool result 
				{
					get 
					{ 
						return _result; 
					}
					set
					{
						has_field.set_field(1, true);
						_result = value;
					}
				}

				public bool HasResult 
				{
					get 
					{
						return has_field.has_field(1);
					}
				}
				private string _payment_no;
				/// <summary>
				/// Tag 2, a string; null when absent.
				/// </summary>
				public string payment_no 
				{
					get 
					{ 
						return _payment_no; 
					}
					set
					{
						has_field.set_field(2, true);
						_payment_no = value;
					}
				}

				public bool HasPayment_no 
				{
					get 
					{
						return has_field.has_field(2);
					}
				}

				/// <summary>
				/// Example: tags 1 = true and 2 = "A" give result true and payment_no "A", with
				/// payment_info unflagged and null.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								payment_info = deserialize.read_string();
							}
							break;
						case 1:
							{
								result = deserialize.read_boolean();
							}
							break;
						case 2:
							{
								payment_no = deserialize.read_string();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Writes string, boolean, string under tags 0, 1, 2, skipping any that are
				/// unflagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_string(payment_info, 0);
					}
					if(has_field.has_field(1))
					{
						serialize.write_boolean(result, 1);
					}
					if(has_field.has_field(2))
					{
						serialize.write_string(payment_no, 2);
					}
		
					return serialize.close();
				}
				
			}
		}

		 public partial class relation_add_friend//RELATIONAddFriend添加好友请求
		{

			public partial class request : SprotoTypeBase
			{
				/// <summary>
				/// One tag, 0, carrying a string.
				/// </summary>
				static int max_field_count = 1;

				public request() : base(max_field_count)
				{
				}

				public request(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				/// <summary>
				/// The only field; null and unflagged on a freshly constructed request.
				/// </summary>
				private string _target_label;
				public string target_label 
				{
					get 
					{ 
						return _target_label; 
					}
					set
					{
						has_field.set_field(0, true);
						_target_label = value;
					}
				}

				public bool HasTarget_label 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as a string; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								target_label = deserialize.read_string();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// An unassigned target_label leaves the body empty.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_string(target_label, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		public partial class relation_add_friend//RELATIONAddFriend添加好友请求
		{

			public partial class response : SprotoTypeBase
			{
				/// <summary>
				/// One tag, 0, holding an integer result.
				/// </summary>
				static int max_field_count = 1;

				public response() : base(max_field_count)
				{
				}

				public response(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				/// <summary>
				/// A long result; 0 both when absent and when sent as 0.
				/// </summary>
				private long _result;
				public long result 
				{
					get 
					{ 
						return _result; 
					}
					set
					{
						has_field.set_field(0, true);
						_result = value;
					}
				}

				public bool HasResult 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as an integer into result; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								result = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Emits tag 0 only when result is flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(result, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		 public partial class relation_add_friend_confirm//RELATIONAddFriendConfirm添加好友请求确认
		{

			public partial class request : SprotoTypeBase
			{
				/// <summary>
				/// One integer tag, 0.
				/// </summary>
				static int max_field_count = 1;

				public request() : base(max_field_count)
				{
				}

				public request(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _req_id;
				/// <summary>
				/// Tag 0; the same layout as relation_add_friend_refuse.request, so both encode
				/// identically for the same value.
				/// </summary>
				public long req_id 
				{
					get 
					{ 
						return _req_id; 
					}
					set
					{
						has_field.set_field(0, true);
						_req_id = value;
					}
				}

				public bool HasReq_id 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as an integer into req_id; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								req_id = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Emits tag 0 only when req_id is flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(req_id, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		public partial class relation_add_friend_confirm//RELATIONAddFriendConfirm添加好友请求确认
		{

			public partial class response : SprotoTypeBase
			{
				/// <summary>
				/// One tag, 0, holding an integer result.
				/// </summary>
				static int max_field_count = 1;

				public response() : base(max_field_count)
				{
				}

				public response(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _result;
				public long result 
				{
					get 
					{ 
						return _result; 
					}
					set
					{
						has_field.set_field(0, true);
						_result = value;
					}
				}

				public bool HasResult 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as an integer into result; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								result = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Emits tag 0 only when result is flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(result, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		 public partial class relation_add_friend_refuse//RELATIONAddFriendRefuse添加好友请求拒绝
		{

			public partial class request : SprotoTypeBase
			{
				/// <summary>
				/// One integer tag, 0.
				/// </summary>
				static int max_field_count = 1;

				public request() : base(max_field_count)
				{
				}

				public request(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _req_id;
				public long req_id 
				{
					get 
					{ 
						return _req_id; 
					}
					set
					{
						has_field.set_field(0, true);
						_req_id = value;
					}
				}

				public bool HasReq_id 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as an integer into req_id; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								req_id = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Emits tag 0 only when req_id is flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(req_id, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		public partial class relation_add_friend_refuse//RELATIONAddFriendRefuse添加好友请求拒绝
		{

			public partial class response : SprotoTypeBase
			{
				/// <summary>
				/// One tag, 0, holding an integer result.
				/// </summary>
				static int max_field_count = 1;

				public response() : base(max_field_count)
				{
				}

				public response(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _result;
				public long result 
				{
					get 
					{ 
						return _result; 
					}
					set
					{
						has_field.set_field(0, true);
						_result = value;
					}
				}

				public bool HasResult 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as an integer into result; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								result = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Emits tag 0 only when result is flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(result, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		 public partial class relation_del_friend//RELATIONDelFriend删除好友
		{

			public partial class request : SprotoTypeBase
			{
				/// <summary>
				/// One integer tag, 0.
				/// </summary>
				static int max_field_count = 1;

				public request() : base(max_field_count)
				{
				}

				public request(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _target_id;
				/// <summary>
				/// Tag 0, an integer; 0 and unflagged until assigned.
				/// </summary>
				public long target_id 
				{
					get 
					{ 
						return _target_id; 
					}
					set
					{
						has_field.set_field(0, true);
						_target_id = value;
					}
				}

				public bool HasTarget_id 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as an integer into target_id; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								target_id = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Emits tag 0 only when target_id is flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(target_id, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		public partial class relation_del_friend//RELATIONDelFriend删除好友
		{

			public partial class response : SprotoTypeBase
			{
				/// <summary>
				/// One tag, 0, holding an integer result.
				/// </summary>
				static int max_field_count = 1;

				public response() : base(max_field_count)
				{
				}

				public response(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _result;
				public long result 
				{
					get 
					{ 
						return _result; 
					}
					set
					{
						has_field.set_field(0, true);
						_result = value;
					}
				}

				public bool HasResult 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as an integer into result; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								result = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Emits tag 0 only when result is flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(result, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		 public partial class relation_extend_clean_invition//RELATIONExtendCleanInvition清除邀请记录
		{

			public partial class response : SprotoTypeBase
			{
				/// <summary>
				/// One tag, 0, holding a boolean result.
				/// </summary>
				static int max_field_count = 1;

				public response() : base(max_field_count)
				{
				}

				public response(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private bool _result;
				/// <summary>
				/// A boolean result, so read_boolean and write_boolean are used, not the integer
				/// calls.
				/// </summary>
				public bool result 
				{
					get 
					{ 
						return _result; 
					}
					set
					{
						has_field.set_field(0, true);
						_result = value;
					}
				}

				public bool HasResult 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as a boolean into result; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								result = deserialize.read_boolean();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Emits tag 0 only when result is flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_boolean(result, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		 public partial class relation_extend_invate_game//RELATIONExtendInvateGame通过好友ID发起游戏
		{

			public partial class request : SprotoTypeBase
			{
				/// <summary>
				/// Two integer tags: 0 for target_id and 1 for card_set_id.
				/// </summary>
				static int max_field_count = 2;

				public request() : base(max_field_count)
				{
				}

				public request(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _target_id;
				/// <summary>
				/// Tag 0; reads 0 when absent.
				/// </summary>
				public long target_id 
				{
					get 
					{ 
						return _target_id; 
					}
					set
					{
						has_field.set_field(0, true);
						_target_id = value;
					}
				}

				public bool HasTarget_id 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}
				private long _card_set_id;
				/// <summary>
				/// Tag 1; set on its own, it leaves tag 0 absent from the output.
				/// </summary>
				public long card_set_id 
				{
					get 
					{ 
						return _card_set_id; 
					}
					set
					{
						has_field.set_field(1, true);
						_card_set_id = value;
					}
				}

				public bool HasCard_set_id 
				{
					get 
					{
						return has_field.has_field(1);
					}
				}

				/// <summary>
				/// Example: tags 0 = 9 and 1 = 2 give target_id 9 and card_set_id 2, both flagged.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								target_id = deserialize.read_integer();
							}
							break;
						case 1:
							{
								card_set_id = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Writes tag 0 before tag 1, each only when flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(target_id, 0);
					}
					if(has_field.has_field(1))
					{
						serialize.write_integer(card_set_id, 1);
					}
		
					return serialize.close();
				}
				
			}
		}

		public partial class relation_extend_invate_game//RELATIONExtendInvateGame通过好友ID发起游戏
		{

			public partial class response : SprotoTypeBase
			{
				/// <summary>
				/// One tag, 0, holding an integer result.
				/// </summary>
				static int max_field_count = 1;

				public response() : base(max_field_count)
				{
				}

				public response(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _result;
				public long result 
				{
					get 
					{ 
						return _result; 
					}
					set
					{
						has_field.set_field(0, true);
						_result = value;
					}
				}

				public bool HasResult 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as an integer into result; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								result = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Emits tag 0 only when result is flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(result, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		 public partial class relation_extend_invite_join_confirm//RELATIONExtendInviteJoinConfirm受邀加入
		{

			public partial class request : SprotoTypeBase
			{
				/// <summary>
				/// Two integer tags: 0 for invite_id and 1 for card_set_id.
				/// </summary>
				static int max_field_count = 2;

				public request() : base(max_field_count)
				{
				}

				public request(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _invite_id;
				/// <summary>
				/// Tag 0; reads 0 when absent.
				/// </summary>
				public long invite_id 
				{
					get 
					{ 
						return _invite_id; 
					}
					set
					{
						has_field.set_field(0, true);
						_invite_id = value;
					}
				}

				public bool HasInvite_id 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}
				private long _card_set_id;
				/// <summary>
				/// Tag 1; reads 0 when absent.
				/// </summary>
				public long card_set_id 
				{
					get 
					{ 
						return _card_set_id; 
					}
					set
					{
						has_field.set_field(1, true);
						_card_set_id = value;
					}
				}

				public bool HasCard_set_id 
				{
					get 
					{
						return has_field.has_field(1);
					}
				}

				/// <summary>
				/// Tag 0 is read into invite_id and tag 1 into card_set_id, both as integers; other
				/// tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								invite_id = deserialize.read_integer();
							}
							break;
						case 1:
							{
								card_set_id = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Writes tag 0 before tag 1, each only when flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(invite_id, 0);
					}
					if(has_field.has_field(1))
					{
						serialize.write_integer(card_set_id, 1);
					}
		
					return serialize.close();
				}
				
			}
		}

		public partial class relation_extend_invite_join_confirm//RELATIONExtendInviteJoinConfirm受邀加入
		{

			public partial class response : SprotoTypeBase
			{
				/// <summary>
				/// One tag, 0, holding an integer result.
				/// </summary>
				static int max_field_count = 1;

				public response() : base(max_field_count)
				{
				}

				public response(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _result;
				public long result 
				{
					get 
					{ 
						return _result; 
					}
					set
					{
						has_field.set_field(0, true);
						_result = value;
					}
				}

				public bool HasResult 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as an integer into result; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								result = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Emits tag 0 only when result is flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(result, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		 public partial class relation_invate_friend_for_game//RELATIONInvateFriendForGame指定好友发起游戏邀请
		{

			public partial class request : SprotoTypeBase
			{
				/// <summary>
				/// Two integer tags, the same layout as relation_extend_invate_game.request.
				/// </summary>
				static int max_field_count = 2;

				public request() : base(max_field_count)
				{
				}

				public request(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _target_id;
				/// <summary>
				/// Tag 0; reads 0 when absent.
				/// </summary>
				public long target_id 
				{
					get 
					{ 
						return _target_id; 
					}
					set
					{
						has_field.set_field(0, true);
						_target_id = value;
					}
				}

				public bool HasTarget_id 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}
				private long _card_set_id;
				/// <summary>
				/// Tag 1; reads 0 when absent.
				/// </summary>
				public long card_set_id 
				{
					get 
					{ 
						return _card_set_id; 
					}
					set
					{
						has_field.set_field(1, true);
						_card_set_id = value;
					}
				}

				public bool HasCard_set_id 
				{
					get 
					{
						return has_field.has_field(1);
					}
				}

				/// <summary>
				/// Tag 0 is read into target_id and tag 1 into card_set_id, both as integers; other
				/// tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								target_id = deserialize.read_integer();
							}
							break;
						case 1:
							{
								card_set_id = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Writes tag 0 before tag 1, each only when flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(target_id, 0);
					}
					if(has_field.has_field(1))
					{
						serialize.write_integer(card_set_id, 1);
					}
		
					return serialize.close();
				}
				
			}
		}

		public partial class relation_invate_friend_for_game//RELATIONInvateFriendForGame指定好友发起游戏邀请
		{

			public partial class response : SprotoTypeBase
			{
				/// <summary>
				/// One tag, 0, holding an integer result.
				/// </summary>
				static int max_field_count = 1;

				public response() : base(max_field_count)
				{
				}

				public response(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _result;
				public long result 
				{
					get 
					{ 
						return _result; 
					}
					set
					{
						has_field.set_field(0, true);
						_result = value;
					}
				}

				public bool HasResult 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as an integer into result; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								result = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Emits tag 0 only when result is flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(result, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		 public partial class relation_invite_join_req_cancel//RELATIONInviteJoinReqCancel取消加入请求
		{

			public partial class response : SprotoTypeBase
			{
				/// <summary>
				/// One tag, 0, holding a boolean result.
				/// </summary>
				static int max_field_count = 1;

				public response() : base(max_field_count)
				{
				}

				public response(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private bool _result;
				public bool result 
				{
					get 
					{ 
						return _result; 
					}
					set
					{
						has_field.set_field(0, true);
						_result = value;
					}
				}

				public bool HasResult 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as a boolean; a missing tag leaves result false and HasResult
				/// false.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								result = deserialize.read_boolean();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Emits tag 0 only when result is flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_boolean(result, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		 public partial class relation_invite_join_req_confirm//RELATIONInviteJoinReqConfirm接受受邀加入
		{

			public partial class request : SprotoTypeBase
			{
				/// <summary>
				/// Two integer tags: 0 for invite_id and 1 for card_set_id.
				/// </summary>
				static int max_field_count = 2;

				public request() : base(max_field_count)
				{
				}

				public request(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _invite_id;
				/// <summary>
				/// Tag 0; reads 0 when absent.
				/// </summary>
				public long invite_id 
				{
					get 
					{ 
						return _invite_id; 
					}
					set
					{
						has_field.set_field(0, true);
						_invite_id = value;
					}
				}

				public bool HasInvite_id 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}
				private long _card_set_id;
				/// <summary>
				/// Tag 1; reads 0 when absent.
				/// </summary>
				public long card_set_id 
				{
					get 
					{ 
						return _card_set_id; 
					}
					set
					{
						has_field.set_field(1, true);
						_card_set_id = value;
					}
				}

				public bool HasCard_set_id 
				{
					get 
					{
						return has_field.has_field(1);
					}
				}

				/// <summary>
				/// Tag 0 is read into invite_id and tag 1 into card_set_id, both as integers; other
				/// tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								invite_id = deserialize.read_integer();
							}
							break;
						case 1:
							{
								card_set_id = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Writes tag 0 before tag 1, each only when flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(invite_id, 0);
					}
					if(has_field.has_field(1))
					{
						serialize.write_integer(card_set_id, 1);
					}
		
					return serialize.close();
				}
				
			}
		}

		public partial class relation_invite_join_req_confirm//RELATIONInviteJoinReqConfirm接受受邀加入
		{

			public partial class response : SprotoTypeBase
			{
				/// <summary>
				/// One tag, 0, holding an integer result.
				/// </summary>
				static int max_field_count = 1;

				public response() : base(max_field_count)
				{
				}

				public response(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _result;
				public long result 
				{
					get 
					{ 
						return _result; 
					}
					set
					{
						has_field.set_field(0, true);
						_result = value;
					}
				}

				public bool HasResult 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}

				/// <summary>
				/// Tag 0 is read as an integer into result; other tags are skipped.
				/// </summary>
				protected override void decode()
				{
					int tag = -1;
					while(-1 != (tag = deserialize.read_tag()))
					{
						switch (tag)
						{
						case 0:
							{
								result = deserialize.read_integer();
							}
							break;
						default:
							deserialize.read_unknow_data();
							break;
						}
					}
				}

				/// <summary>
				/// Emits tag 0 only when result is flagged.
				/// </summary>
				public override int encode(SprotoStream stream)
				{
					serialize.open(stream);

					if(has_field.has_field(0))
					{
						serialize.write_integer(result, 0);
					}
		
					return serialize.close();
				}
				
			}
		}

		 public partial class relation_invite_join_req_refuse//RELATIONInviteJoinReqRefuse拒绝受邀加入
		{

			public partial class request : SprotoTypeBase
			{
				/// <summary>
				/// Builds a request with no field flagged, ready for invite_id to be assigned.
				/// </summary>
				public request() : base(max_field_count)
				{
				}

				/// <summary>
				/// Decodes on construction, so invite_id and its flag reflect the buffer
				/// afterwards.
				/// </summary>
				public request(byte[] buffer) : base(max_field_count, buffer)
				{
					decode();
				}

				private long _invite_id;
				/// <summary>
				/// The setter flags tag 0 before storing; the getter returns 0 when unset.
				/// </summary>
				public long invite_id 
				{
					get 
					{ 
						return _invite_id; 
					}
					set
					{
						has_field.set_field(0, true);
						_invite_id = value;
					}
				}

				/// <summary>
				/// Reports whether tag 0 was set or decoded, which the getter alone cannot show for
				/// a value of 0.
				/// </summary>
				public bool HasInvite_id 
				{
					get 
					{
						return has_field.has_field(0);
					}
				}
			}
		}
	}
}
