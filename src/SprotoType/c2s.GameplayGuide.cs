/*
 * Defines the wire messages for a group of client-to-server calls. Each outer class scopes a
 * request and/or response derived from SprotoTypeBase, and some of those contain nested entry
 * types. Every message stores private backing fields plus a has_field presence set. Each setter
 * raises its tag's flag, each Has property reads it back, and encode writes only flagged tags.
 * decode reads tags until read_tag returns -1, sends each known tag through its setter, and skips
 * unknown tags with read_unknow_data. The byte[] constructors call decode straight away, while
 * empty instances are filled through setters before encode.
 */
using System.Collections.Generic;
using Sproto;
using SprotoType;

namespace SprotoType
{
    public partial class c2s
	{
        public partial class gameplay_continue
		{
             public partial class response :  SprotoTypeBase 
                {
                    /// <summary>
                    /// Writes the single boolean under tag 0 only when its presence flag is set,
                    /// then returns what serialize.close() gives back. A response whose result was
                    /// never assigned or decoded encodes with no fields at all. A reader then sees
                    /// result as absent rather than as false.
                    /// </summary>
                    public override int encode(SprotoStream stream)
                    {
                        // open has to come before any write so the serializer targets this stream.
                        // close at the end finishes the message and supplies encode's int result,
                        // so the two calls must bracket every write.
                        serialize.open(stream);
                        
                       // The presence flag decides the write, not the value. An assigned false is
                       // still sent, while an unflagged result is skipped even though it would
                       // read as false.
                       if (has_field.has_field(0))
                            {
                                // The second argument is the tag number. It must match the case
                                // label that a decoder of this response uses for the boolean.
                                serialize.write_boolean(result  , 0);
                            }

                        // Hands close's int back unchanged as the result of encode.
                        return serialize.close();
                    }

                    #region Field
                    /// <summary>
                    /// Only tag 0 is written here, so the count is 1. Raise it together with any
                    /// new tag.
                    /// </summary>
                    private static int max_field_count = 1;

                    #endregion
                        
                }     
		}
        /// <summary>
        /// Scopes the select-card call. The outer class holds no data of its own and only groups
        /// its request and response types.
        /// </summary>
        public class gameplay_select_card
		{
		    public gameplay_select_card()
		    {
		    }
             /// <summary>
             /// Request body for select-card: a single list of card ids sent under tag 0.
             /// </summary>
             public class request :  SprotoTypeBase 
                {
                /// <summary>
                /// Stays null until the setter or decode assigns it. The getter returns this same
                /// list object, so edits made to the returned list are seen by a later encode.
                /// </summary>
                private List<long> _card_id_list;

                /// <summary>
                /// Constructor for a message to send. The caller assigns card_id_list afterwards,
                /// and that assignment is what makes encode include tag 0.
                /// </summary>
                public request()
                    : base(max_field_count)
                {
                }

                /// <summary>
                /// Constructor for a received message. The buffer goes to the base constructor with
                /// the field count, and decode then fills the properties before the constructor
                /// returns.
                /// </summary>
                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Runs inside the constructor so callers never get a half-read instance. A
                    // buffer with no tags leaves card_id_list null.
                    decode();
                }

                public List<long> card_id_list
                {
                     get
                     {
                         return _card_id_list ;
                     }
                     set
                     {
                         // The flag is raised for any value, null or an empty list included. So
                         // HasCard_id_list reports that an assignment happened, not that any ids
                         // exist.
                         has_field.set_field(0, true);
                         _card_id_list = value ;
                     }
                }

                /// <summary>
                /// Reads the tag 0 flag. Use it rather than a null check to tell a list that was
                /// never sent from one that was.
                /// </summary>
                public bool HasCard_id_list
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                /// <summary>
                /// Reads tags one at a time until read_tag signals the end with -1. Each known tag
                /// is read with the reader that matches its type, and anything else is skipped.
                /// </summary>
                protected override void decode()
                {
                    int tag = -1;
                    
                    // The assignment inside the condition fetches the next tag and tests it in one
                    // step. -1 ends the loop, so a message with no fields exits at once.
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Assigns through the property so the setter raises the tag 0
                                    // flag. Writing straight to _card_id_list would leave
                                    // HasCard_id_list false after decoding.
                                    card_id_list = deserialize.read_integer_list();
 
                                break;

                                default:
                                    // An unknown tag's payload is read and dropped so reading
                                    // continues at the next tag. That data is not stored anywhere,
                                    // so re-encoding this object does not include it.
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                /// <summary>
                /// Mirrors decode: writes card_id_list under tag 0 only if its flag is set, and
                /// returns close's result.
                /// </summary>
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // write_integer receives the whole List<long> and writes it as one
                            // list field under tag 0. decode reads it back with read_integer_list.
                            serialize.write_integer( card_id_list    , 0);
                        }

                    return serialize.close();
                }

                #region Field
                /// <summary>
                /// One field, tag 0, so the count is 1.
                /// </summary>
                private static int max_field_count = 1;

                #endregion
                  
                }
            /// <summary>
            /// Response body for select-card: one boolean result under tag 0.
            /// </summary>
            public class response :  SprotoTypeBase 
                {
                /// <summary>
                /// Defaults to false. Check HasResult to tell a false that was sent from a field
                /// that was missing.
                /// </summary>
                private bool _result;

                public response()
                    : base(max_field_count)
                {
                }

                /// <summary>
                /// Parses a received response. decode runs before the constructor returns, so
                /// result and HasResult already hold the buffer's content.
                /// </summary>
                public response(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    decode();
                }

                public bool result
                {
                     get
                     {
                         return _result ;
                     }
                     set
                     {
                         // The flag goes up on every assignment, so setting result to false still
                         // gets encoded.
                         has_field.set_field(0, true);
                         _result = value ;
                     }
                }

                /// <summary>
                /// True once the setter has run, whether in code or during decode. A decoded
                /// response without tag 0 leaves this false and result false.
                /// </summary>
                public bool HasResult
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    // Reads tags until -1. Only tag 0 is recognised at this level.
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // read_boolean pairs with write_boolean in encode. Assigning
                                    // through the setter makes HasResult true after decoding.
                                    result = deserialize.read_boolean();
 
                                break;

                                default:
                                    // Skips any tag other than 0, so extra fields from the sender
                                    // do not stop the parse.
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Writes the boolean under tag 0, reached only when the flag was
                            // raised.
                            serialize.write_boolean(result  , 0);
                        }

                    return serialize.close();
                }

                #region Field
                /// <summary>
                /// A single tag, so the count is 1.
                /// </summary>
                private static int max_field_count = 1;

                #endregion
                  
                }
		}
        /// <summary>
        /// Scopes the select-leader call. The request names one card, and the response adds an
        /// error code beside the result.
        /// </summary>
        public class gameplay_select_leader
		{
		    public gameplay_select_leader()
		    {
		    }
             /// <summary>
             /// Request body: one card id as an integer under tag 0.
             /// </summary>
             public class request :  SprotoTypeBase 
                {
                /// <summary>
                /// Reads 0 until assigned. An absent tag also reads as 0, so HasCard_id is the way
                /// to tell the two apart.
                /// </summary>
                private long _card_id;

                public request()
                    : base(max_field_count)
                {
                }

                /// <summary>
                /// Decodes the buffer during construction, so card_id is ready when the constructor
                /// returns.
                /// </summary>
                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    decode();
                }

                public long card_id
                {
                     get
                     {
                         return _card_id ;
                     }
                     set
                     {
                         // Raising the flag before storing keeps HasCard_id true for every
                         // assigned value, 0 included.
                         has_field.set_field(0, true);
                         _card_id = value ;
                     }
                }

                public bool HasCard_id
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    // Loops until read_tag returns -1. Tag 0 holds the card id, and every other
                    // tag is skipped.
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // read_integer gives the long stored under tag 0. It goes
                                    // through the setter so HasCard_id turns true.
                                    card_id = deserialize.read_integer();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Writes card_id as an integer under tag 0 when present. An id that
                            // was never set is left out rather than sent as 0.
                            serialize.write_integer( card_id    , 0);
                        }

                    return serialize.close();
                }

                #region Field
                /// <summary>
                /// One tag, so the count is 1.
                /// </summary>
                private static int max_field_count = 1;

                #endregion
                  
                }
            /// <summary>
            /// Response with two optional fields, tag 0 result and tag 1 error_code. Each has its
            /// own presence flag, so a response can carry either one, both or neither.
            /// </summary>
            public class response :  SprotoTypeBase 
                {
                private bool _result;

                /// <summary>
                /// Error code stored under tag 1. It reads 0 when absent and is independent of
                /// result.
                /// </summary>
                private long _error_code;

                public response()
                    : base(max_field_count)
                {
                }

                /// <summary>
                /// Decodes both possible tags from the buffer during construction.
                /// </summary>
                public response(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    decode();
                }

                public bool result
                {
                     get
                     {
                         return _result ;
                     }
                     set
                     {
                         has_field.set_field(0, true);
                         _result = value ;
                     }
                }

                public bool HasResult
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                public long error_code
                {
                     get
                     {
                         return _error_code ;
                     }
                     set
                     {
                         // Uses flag index 1, matching tag 1 in encode and decode. The index ties
                         // this property to the wire, not its position in the class.
                         has_field.set_field(1, true);
                         _error_code = value ;
                     }
                }

                /// <summary>
                /// Reads flag 1. It stays false when the sender never assigned error_code.
                /// </summary>
                public bool HasError_code
                {
                        get
                        {
                            return has_field.has_field(1);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    // Each pass reads one tag and dispatches it. Every case stands alone, so the
                    // switch accepts tags 0 and 1 in whatever order read_tag returns them.
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Tag 0 is read as a boolean through the setter.
                                    result = deserialize.read_boolean();
 
                                break;
                                case 1 :
                                    // Tag 1 is read as an integer through the setter. For example,
                                    // a buffer carrying only tag 1 with 5 yields error_code 5 and
                                    // HasError_code true, while result stays false with HasResult
                                    // false.
                                    error_code = deserialize.read_integer();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                /// <summary>
                /// Writes present fields in tag order, 0 then 1. If only error_code = 5 was
                /// assigned, just tag 1 is written.
                /// </summary>
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            serialize.write_boolean(result  , 0);
                        }
                    if (has_field.has_field(1))
                        {
                            // Sends error_code as an integer under tag 1.
                            serialize.write_integer( error_code    , 1);
                        }

                    return serialize.close();
                }

                #region Field
                /// <summary>
                /// Two tags, 0 and 1, so the count is 2.
                /// </summary>
                private static int max_field_count = 2;

                #endregion
                  
                }
		}
        /// <summary>
        /// Scopes the select-row call. Its request sends a list of row_target entries, each naming
        /// a side and a row.
        /// </summary>
        public class gameplay_select_row
		{
		    public gameplay_select_row()
		    {
		    }
            /// <summary>
            /// Request body: a list of row targets under tag 0.
            /// </summary>
            public class request :  SprotoTypeBase 
                {

                    /// <summary>
                    /// One list entry, holding side_id under tag 0 and row under tag 1, written as
                    /// its own nested message. Its tag numbers count within the entry and are
                    /// separate from the request's tags.
                    /// </summary>
                    public class row_target : SprotoTypeBase
                    {
                        /// <summary>
                        /// Side id under entry tag 0. It reads 0 when absent.
                        /// </summary>
                        private long _side_id;

                        /// <summary>
                        /// Row under entry tag 1. It reads 0 when absent.
                        /// </summary>
                        private long _row;


                        /// <summary>
                        /// Used when building entries to send. Assign side_id and row so both flags
                        /// are raised before the request is encoded.
                        /// </summary>
                        public row_target()
                            : base(max_field_count)
                        {

                        }

                        /// <summary>
                        /// Builds an entry from its own encoded bytes and decodes it right away.
                        /// </summary>
                        public row_target(byte[] buffer)
                            : base(max_field_count, buffer)
                        {
                            decode();
                        }

                        public long side_id
                        {
                            get
                            {
                                return _side_id;
                            }
                            set
                            {
                                // Flag 0 marks side_id present so encode includes it.
                                has_field.set_field(0, true);
                                _side_id = value;
                            }
                        }


                        /// <summary>
                        /// True after side_id was assigned or decoded.
                        /// </summary>
                        public bool HasSide_id
                        {
                            get
                            {
                                return has_field.has_field(0);
                            }
                        }


                        public long row
                        {
                            get
                            {
                                return _row;
                            }
                            set
                            {
                                // Flag 1 marks row present. A row of 0 that was assigned on
                                // purpose is still sent.
                                has_field.set_field(1, true);
                                _row = value;
                            }
                        }


                        /// <summary>
                        /// Reads flag 1 for row.
                        /// </summary>
                        public bool HasRow
                        {
                            get
                            {
                                return has_field.has_field(1);
                            }
                        }


                        /// <summary>
                        /// Reads the entry's tags until -1. Tag 0 goes to side_id, tag 1 goes to
                        /// row, and any other tag is skipped.
                        /// </summary>
                        protected override void decode()
                        {
                            int tag = -1;

                            while (-1 != (tag = deserialize.read_tag()))
                            {
                                switch (tag)
                                {
                                    case 0:
                                        // Goes through the setter so HasSide_id becomes true.
                                        side_id = deserialize.read_integer();

                                        break;
                                    case 1:
                                        // Goes through the setter so HasRow becomes true.
                                        row = deserialize.read_integer();

                                        break;

                                    default:
                                        // Entry tags beyond 1 are consumed and discarded.
                                        deserialize.read_unknow_data();
                                        break;
                                }
                            }
                        }



                        /// <summary>
                        /// Writes side_id, then row, each only when flagged. An entry with side_id
                        /// = 1 and row = 2 writes tags 0 and 1. An entry with only row = 2 writes
                        /// tag 1 and decodes with side_id 0 and HasSide_id false.
                        /// </summary>
                        public override int encode(SprotoStream stream)
                        {
                            serialize.open(stream);

                            if (has_field.has_field(0))
                            {
                                serialize.write_integer(side_id, 0);
                            }

                            if (has_field.has_field(1))
                            {
                                serialize.write_integer(row, 1);
                            }

                            return serialize.close();
                        }

                        #region Field
                        /// <summary>
                        /// Two tags in the entry.
                        /// </summary>
                        private static int max_field_count = 2;

                        #endregion

                    }


                /// <summary>
                /// List of entries, null until assigned or decoded. The getter returns this same
                /// list object.
                /// </summary>
                private List<SprotoType.c2s.gameplay_select_row.request.row_target> _select_row;

                public request()
                    : base(max_field_count)
                {
                }

                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decodes the whole list, entries included, during construction.
                    decode();
                }

                public List<SprotoType.c2s.gameplay_select_row.request.row_target> select_row
                {
                     get
                     {
                         return _select_row ;
                     }
                     set
                     {
                         // Flag 0 is raised on any assignment, so even an empty list counts as
                         // present.
                         has_field.set_field(0, true);
                         _select_row = value ;
                     }
                }

                /// <summary>
                /// Reads flag 0 for the entry list.
                /// </summary>
                public bool HasSelect_row
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // read_obj_list builds each entry as a row_target and returns
                                    // them all as a list. The type argument must be the entry
                                    // class that encode wrote.
                                    select_row = deserialize.read_obj_list<c2s.gameplay_select_row.request.row_target>(); 
 
                                break;

                                default:
                                    // Request tags other than 0 are skipped.
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // write_obj writes the entry list under tag 0, and each entry supplies
                            // its own encode for its side_id and row.
                            serialize.write_obj<c2s.gameplay_select_row.request.row_target>(select_row  , 0);
                        }

                    return serialize.close();
                }

                #region Field
                /// <summary>
                /// One tag at this level. The entries' two tags are counted by row_target, not
                /// here.
                /// </summary>
                private static int max_field_count = 1;

                #endregion
                  
                }
            /// <summary>
            /// Response for select-row: one boolean result under tag 0.
            /// </summary>
            public class response :  SprotoTypeBase 
                {
                private bool _result;

                public response()
                    : base(max_field_count)
                {
                }

                public response(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decodes the buffer while constructing.
                    decode();
                }

                public bool result
                {
                     get
                     {
                         return _result ;
                     }
                     set
                     {
                         // Raises flag 0 on any assignment, false included.
                         has_field.set_field(0, true);
                         _result = value ;
                     }
                }

                public bool HasResult
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Tag 0 is read as a boolean through the setter.
                                    result = deserialize.read_boolean();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Written only when flag 0 is set.
                            serialize.write_boolean(result  , 0);
                        }

                    return serialize.close();
                }

                #region Field
                /// <summary>
                /// One tag.
                /// </summary>
                private static int max_field_count = 1;

                #endregion
                  
                }
		}
        /// <summary>
        /// Scopes the standby call, which has only a response type carrying one boolean.
        /// </summary>
        public class gameplay_standby
		{
		    public gameplay_standby()
		    {
		    }
            /// <summary>
            /// Response with a single boolean result under tag 0.
            /// </summary>
            public class response :  SprotoTypeBase 
                {
                private bool _result;

                public response()
                    : base(max_field_count)
                {
                }

                public response(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // decode runs straight after the base constructor receives the buffer.
                    decode();
                }

                public bool result
                {
                     get
                     {
                         return _result ;
                     }
                     set
                     {
                         // An explicit false also raises the flag and is encoded.
                         has_field.set_field(0, true);
                         _result = value ;
                     }
                }

                /// <summary>
                /// Reports whether result was assigned or decoded, not its value.
                /// </summary>
                public bool HasResult
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Reads tag 0 as a boolean through the setter.
                                    result = deserialize.read_boolean();
 
                                break;

                                default:
                                    // Unknown tags are consumed so the loop can reach the -1 end
                                    // marker.
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Writes the boolean under tag 0 only when present.
                            serialize.write_boolean(result  , 0);
                        }

                    return serialize.close();
                }

                #region Field
                /// <summary>
                /// One tag.
                /// </summary>
                private static int max_field_count = 1;

                #endregion
                  
                }
		}
        /// <summary>
        /// Scopes the surrender call, which has only a response type with one boolean.
        /// </summary>
        public class gameplay_surrender
		{
		    public gameplay_surrender()
		    {
		    }
            /// <summary>
            /// Response with a single boolean under tag 0.
            /// </summary>
            public class response :  SprotoTypeBase 
                {
                private bool _result;

                public response()
                    : base(max_field_count)
                {
                }

                public response(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decodes at construction, so HasResult is meaningful immediately.
                    decode();
                }

                public bool result
                {
                     get
                     {
                         return _result ;
                     }
                     set
                     {
                         // The flag is raised before the value is stored, for true and false
                         // alike.
                         has_field.set_field(0, true);
                         _result = value ;
                     }
                }

                public bool HasResult
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Boolean tag 0, routed through the setter.
                                    result = deserialize.read_boolean();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Skipped when result was never assigned, so the message can be empty.
                            serialize.write_boolean(result  , 0);
                        }

                    return serialize.close();
                }

                #region Field
                private static int max_field_count = 1;

                #endregion
                  
                }
		}
        /// <summary>
        /// Scopes the use-card call. Its request is the widest message here, with six optional
        /// fields, so a sender can fill only the ones a given card needs.
        /// </summary>
        public class gameplay_use_card
		{
		    public gameplay_use_card()
		    {
		    }
             /// <summary>
             /// Request with card_id (tag 0), card_target_list (1), row_target_list (2), row (3),
             /// position (4) and side_id (5). Every field has its own flag, and encode writes only
             /// the flagged ones.
             /// </summary>
             public class request :  SprotoTypeBase 
                {
                            /// <summary>
                            /// Entry with side_id under tag 0 and row under tag 1. It has the same
                            /// shape as the select-row entry but is a distinct class, so a list of
                            /// one type cannot be assigned where the other is expected.
                            /// </summary>
                            public class row_target: SprotoTypeBase
                            {
                                private long _side_id;

                                private long _row;


                                public row_target()
                                    : base(max_field_count)
                                {

                                }

                                public row_target(byte[] buffer)
                                    : base(max_field_count, buffer)
                                {
                                    // Decodes the entry during construction.
                                    decode();
                                }

                                public long side_id
                                {
                                    get
                                    {
                                        return _side_id;
                                    }
                                    set
                                    {
                                        // Flag 0 for the entry's side_id.
                                        has_field.set_field(0, true);
                                        _side_id = value;
                                    }
                                }


                                public bool HasSide_id
                                {
                                    get
                                    {
                                        return has_field.has_field(0);
                                    }
                                }


                                public long row
                                {
                                    get
                                    {
                                        return _row;
                                    }
                                    set
                                    {
                                        // Flag 1 for the entry's row.
                                        has_field.set_field(1, true);
                                        _row = value;
                                    }
                                }


                                public bool HasRow
                                {
                                    get
                                    {
                                        return has_field.has_field(1);
                                    }
                                }


                            /// <summary>
                            /// Reads entry tags until -1, mapping 0 to side_id and 1 to row.
                            /// </summary>
                            protected override void decode()
                            {
                                int tag = -1;

                                while (-1 != (tag = deserialize.read_tag()))
                                {
                                    switch (tag)
                                    {
                                        case 0:
                                            side_id = deserialize.read_integer();

                                            break;
                                        case 1:
                                            row = deserialize.read_integer();

                                            break;

                                        default:
                                            // Unknown entry tags are read and dropped.
                                            deserialize.read_unknow_data();
                                            break;
                                    }
                                }
                            }



                            /// <summary>
                            /// Writes side_id, then row, each only when its flag is set.
                            /// </summary>
                            public override int encode(SprotoStream stream)
                            {
                                serialize.open(stream);

                                if (has_field.has_field(0))
                                {
                                    serialize.write_integer(side_id, 0);
                                }

                                if (has_field.has_field(1))
                                {
                                    serialize.write_integer(row, 1);
                                }

                                return serialize.close();
                            }

                            #region Field
                            /// <summary>
                            /// Two tags in the entry.
                            /// </summary>
                            private static int max_field_count = 2;

                            #endregion

                         }


                /// <summary>
                /// Card id under tag 0. It reads 0 when absent.
                /// </summary>
                private long _card_id;

                /// <summary>
                /// Integer list under tag 1, null when absent.
                /// </summary>
                private List<long> _card_target_list;

                /// <summary>
                /// Entry list under tag 2, null when absent.
                /// </summary>
                private List<SprotoType.c2s.gameplay_use_card.request.row_target> _row_target_list;

                /// <summary>
                /// Row under tag 3. It is separate from the row inside each row_target entry.
                /// </summary>
                private long _row;

                /// <summary>
                /// Position under tag 4. It reads 0 when absent.
                /// </summary>
                private long _position;

                /// <summary>
                /// Side id under tag 5. It is separate from the side_id inside each entry.
                /// </summary>
                private long _side_id;

                public request()
                    : base(max_field_count)
                {
                }

                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decodes all six possible tags during construction. Tags that are absent
                    // leave their fields at 0 or null.
                    decode();
                }

                public long card_id
                {
                     get
                     {
                         return _card_id ;
                     }
                     set
                     {
                         // Flag 0 for card_id.
                         has_field.set_field(0, true);
                         _card_id = value ;
                     }
                }

                public bool HasCard_id
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                public List<long> card_target_list
                {
                     get
                     {
                         return _card_target_list ;
                     }
                     set
                     {
                         // Flag 1, raised for null or empty lists too.
                         has_field.set_field(1, true);
                         _card_target_list = value ;
                     }
                }

                public bool HasCard_target_list
                {
                        get
                        {
                            return has_field.has_field(1);
                        }
                }

                public List<SprotoType.c2s.gameplay_use_card.request.row_target> row_target_list
                {
                     get
                     {
                         return _row_target_list ;
                     }
                     set
                     {
                         // Flag 2 for the entry list.
                         has_field.set_field(2, true);
                         _row_target_list = value ;
                     }
                }

                public bool HasRow_target_list
                {
                        get
                        {
                            return has_field.has_field(2);
                        }
                }

                public long row
                {
                     get
                     {
                         return _row ;
                     }
                     set
                     {
                         // Flag 3. For every field in this class, the flag index equals the tag
                         // number.
                         has_field.set_field(3, true);
                         _row = value ;
                     }
                }

                public bool HasRow
                {
                        get
                        {
                            return has_field.has_field(3);
                        }
                }

                public long position
                {
                     get
                     {
                         return _position ;
                     }
                     set
                     {
                         // Flag 4 for position.
                         has_field.set_field(4, true);
                         _position = value ;
                     }
                }

                public bool HasPosition
                {
                        get
                        {
                            return has_field.has_field(4);
                        }
                }

                public long side_id
                {
                     get
                     {
                         return _side_id ;
                     }
                     set
                     {
                         // Flag 5, the last of the six counted by max_field_count.
                         has_field.set_field(5, true);
                         _side_id = value ;
                     }
                }

                public bool HasSide_id
                {
                        get
                        {
                            return has_field.has_field(5);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    // Loops until -1. The switch maps tags 0 to 5 to their properties, each
                    // through its setter so the matching Has property turns true.
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    card_id = deserialize.read_integer();
 
                                break;
                                case 1 :
                                    // Tag 1 is read as a list of integers.
                                    card_target_list = deserialize.read_integer_list();
 
                                break;
                                case 2 :
                                    // Tag 2 is read as a list of row_target entries, each decoded
                                    // by its own class.
                                    row_target_list = deserialize.read_obj_list<c2s.gameplay_use_card.request.row_target>(); 
 
                                break;
                                case 3 :
                                    row = deserialize.read_integer();
 
                                break;
                                case 4 :
                                    position = deserialize.read_integer();
 
                                break;
                                case 5 :
                                    side_id = deserialize.read_integer();
 
                                break;

                                default:
                                    // Tags above 5 are skipped.
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                /// <summary>
                /// Writes each flagged field in tag order 0 to 5. With card_id = 12, row = 2 and
                /// side_id = 1 set and nothing else, tags 0, 3 and 5 are written. The receiver then
                /// reads both lists as null and position as 0, with those three Has properties
                /// false.
                /// </summary>
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            serialize.write_integer( card_id    , 0);
                        }
                    if (has_field.has_field(1))
                        {
                            // The whole List<long> is written under tag 1.
                            serialize.write_integer( card_target_list    , 1);
                        }
                    if (has_field.has_field(2))
                        {
                            // The entry list goes under tag 2, with each entry written by
                            // row_target's encode.
                            serialize.write_obj<c2s.gameplay_use_card.request.row_target>(row_target_list  , 2);
                        }
                    if (has_field.has_field(3))
                        {
                            serialize.write_integer( row    , 3);
                        }
                    if (has_field.has_field(4))
                        {
                            serialize.write_integer( position    , 4);
                        }
                    if (has_field.has_field(5))
                        {
                            serialize.write_integer( side_id    , 5);
                        }

                    return serialize.close();
                }

                #region Field
                /// <summary>
                /// Six tags, 0 through 5.
                /// </summary>
                private static int max_field_count = 6;

                #endregion
                  
                }
            /// <summary>
            /// Response for use-card: one boolean under tag 0.
            /// </summary>
            public class response :  SprotoTypeBase 
                {
                private bool _result;

                public response()
                    : base(max_field_count)
                {
                }

                public response(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decodes at construction.
                    decode();
                }

                public bool result
                {
                     get
                     {
                         return _result ;
                     }
                     set
                     {
                         // Any assignment raises flag 0.
                         has_field.set_field(0, true);
                         _result = value ;
                     }
                }

                public bool HasResult
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Boolean tag 0 through the setter.
                                    result = deserialize.read_boolean();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Written only when flag 0 is set.
                            serialize.write_boolean(result  , 0);
                        }

                    return serialize.close();
                }

                #region Field
                private static int max_field_count = 1;

                #endregion
                  
                }
		}
        /// <summary>
        /// Scopes the win-current-game call, which has only a response type.
        /// </summary>
        public class gameplayer_win_current_game
		{
		    public gameplayer_win_current_game()
		    {
		    }
            /// <summary>
            /// Response with one boolean under tag 0.
            /// </summary>
            public class response :  SprotoTypeBase 
                {
                private bool _result;

                public response()
                    : base(max_field_count)
                {
                }

                public response(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decoded immediately from the buffer.
                    decode();
                }

                public bool result
                {
                     get
                     {
                         return _result ;
                     }
                     set
                     {
                         // Flag 0 is raised for either value.
                         has_field.set_field(0, true);
                         _result = value ;
                     }
                }

                public bool HasResult
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Reads tag 0 as a boolean through the setter.
                                    result = deserialize.read_boolean();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Sent only when flag 0 is set.
                            serialize.write_boolean(result  , 0);
                        }

                    return serialize.close();
                }

                #region Field
                private static int max_field_count = 1;

                #endregion
                  
                }
		}
        /// <summary>
        /// Scopes the guide-all-finished call. The request sends one boolean under tag 0, and the
        /// response returns one boolean.
        /// </summary>
        public class guide_set_guide_all_finished
		{
		    public guide_set_guide_all_finished()
		    {
		    }
             public class request :  SprotoTypeBase 
                {
                /// <summary>
                /// Value to send under tag 0. It stays false until assigned.
                /// </summary>
                private bool _guide_all_finished;

                public request()
                    : base(max_field_count)
                {
                }

                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decodes during construction.
                    decode();
                }

                public bool guide_all_finished
                {
                     get
                     {
                         return _guide_all_finished ;
                     }
                     set
                     {
                         // The flag is set for false as well, so an explicit false is sent rather
                         // than dropped.
                         has_field.set_field(0, true);
                         _guide_all_finished = value ;
                     }
                }

                public bool HasGuide_all_finished
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Tag 0 is read as a boolean through the setter, so
                                    // HasGuide_all_finished turns true.
                                    guide_all_finished = deserialize.read_boolean();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Written only when assigned or decoded.
                            serialize.write_boolean(guide_all_finished  , 0);
                        }

                    return serialize.close();
                }

                #region Field
                private static int max_field_count = 1;

                #endregion
                  
                }
            /// <summary>
            /// Response with one boolean under tag 0.
            /// </summary>
            public class response :  SprotoTypeBase 
                {
                private bool _result;

                public response()
                    : base(max_field_count)
                {
                }

                public response(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decoded at construction.
                    decode();
                }

                public bool result
                {
                     get
                     {
                         return _result ;
                     }
                     set
                     {
                         has_field.set_field(0, true);
                         _result = value ;
                     }
                }

                public bool HasResult
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Boolean tag 0 through the setter.
                                    result = deserialize.read_boolean();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Sent only when flag 0 is set.
                            serialize.write_boolean(result  , 0);
                        }

                    return serialize.close();
                }

                #region Field
                private static int max_field_count = 1;

                #endregion
                  
                }
		}
        /// <summary>
        /// Scopes the guide-enable call, with one boolean each way under tag 0.
        /// </summary>
        public class guide_set_guide_enable
		{
		    public guide_set_guide_enable()
		    {
		    }
             public class request :  SprotoTypeBase 
                {
                /// <summary>
                /// Value under tag 0. It reads false when absent, so HasGuide_enable is what tells
                /// an omitted value from a false one.
                /// </summary>
                private bool _guide_enable;

                public request()
                    : base(max_field_count)
                {
                }

                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decodes during construction.
                    decode();
                }

                public bool guide_enable
                {
                     get
                     {
                         return _guide_enable ;
                     }
                     set
                     {
                         // Raises flag 0 for true and false alike.
                         has_field.set_field(0, true);
                         _guide_enable = value ;
                     }
                }

                public bool HasGuide_enable
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Reads the boolean under tag 0 through the setter.
                                    guide_enable = deserialize.read_boolean();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Written only when flag 0 is set.
                            serialize.write_boolean(guide_enable  , 0);
                        }

                    return serialize.close();
                }

                #region Field
                private static int max_field_count = 1;

                #endregion
                  
                }
            /// <summary>
            /// Response with one boolean under tag 0.
            /// </summary>
            public class response :  SprotoTypeBase 
                {
                private bool _result;

                public response()
                    : base(max_field_count)
                {
                }

                public response(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decoded at construction.
                    decode();
                }

                public bool result
                {
                     get
                     {
                         return _result ;
                     }
                     set
                     {
                         has_field.set_field(0, true);
                         _result = value ;
                     }
                }

                public bool HasResult
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Boolean tag 0 through the setter.
                                    result = deserialize.read_boolean();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Sent only when flagged.
                            serialize.write_boolean(result  , 0);
                        }

                    return serialize.close();
                }

                #region Field
                private static int max_field_count = 1;

                #endregion
                  
                }
		}
        /// <summary>
        /// Scopes the guide-index call. The request carries one integer, and the response carries
        /// one boolean.
        /// </summary>
        public class guide_set_guide_index
		{
		    public guide_set_guide_index()
		    {
		    }
             public class request :  SprotoTypeBase 
                {
                /// <summary>
                /// Index under tag 0. It reads 0 when absent, so check HasGuide_index before
                /// treating 0 as a real index.
                /// </summary>
                private long _guide_index;

                public request()
                    : base(max_field_count)
                {
                }

                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decodes the buffer during construction.
                    decode();
                }

                public long guide_index
                {
                     get
                     {
                         return _guide_index ;
                     }
                     set
                     {
                         // Raises flag 0 for any value, 0 included.
                         has_field.set_field(0, true);
                         _guide_index = value ;
                     }
                }

                public bool HasGuide_index
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // read_integer supplies the long for tag 0 through the setter.
                                    guide_index = deserialize.read_integer();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Writes the index under tag 0 only when assigned or decoded.
                            serialize.write_integer( guide_index    , 0);
                        }

                    return serialize.close();
                }

                #region Field
                /// <summary>
                /// One tag.
                /// </summary>
                private static int max_field_count = 1;

                #endregion
                  
                }
            /// <summary>
            /// Response with one boolean under tag 0.
            /// </summary>
            public class response :  SprotoTypeBase 
                {
                private bool _result;

                public response()
                    : base(max_field_count)
                {
                }

                public response(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decoded at construction.
                    decode();
                }

                public bool result
                {
                     get
                     {
                         return _result ;
                     }
                     set
                     {
                         has_field.set_field(0, true);
                         _result = value ;
                     }
                }

                public bool HasResult
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Boolean tag 0 through the setter.
                                    result = deserialize.read_boolean();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Sent only when flagged.
                            serialize.write_boolean(result  , 0);
                        }

                    return serialize.close();
                }

                #region Field
                private static int max_field_count = 1;

                #endregion
                  
                }
		}
        /// <summary>
        /// Scopes this call's messages. The request carries guide_battle_level as an integer under
        /// tag 0, and the response carries a boolean.
        /// </summary>
        public class guide_set_guild_battle_level
		{
		    public guide_set_guild_battle_level()
		    {
		    }
             public class request :  SprotoTypeBase 
                {
                /// <summary>
                /// Level under tag 0. It reads 0 when absent.
                /// </summary>
                private long _guide_battle_level;

                public request()
                    : base(max_field_count)
                {
                }

                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decodes during construction.
                    decode();
                }

                public long guide_battle_level
                {
                     get
                     {
                         return _guide_battle_level ;
                     }
                     set
                     {
                         // Raises flag 0 for every assigned level.
                         has_field.set_field(0, true);
                         _guide_battle_level = value ;
                     }
                }

                public bool HasGuide_battle_level
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Reads tag 0 as an integer through the setter.
                                    guide_battle_level = deserialize.read_integer();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Writes the level under tag 0 only when present.
                            serialize.write_integer( guide_battle_level    , 0);
                        }

                    return serialize.close();
                }

                #region Field
                /// <summary>
                /// One tag.
                /// </summary>
                private static int max_field_count = 1;

                #endregion
                  
                }
            /// <summary>
            /// Response with one boolean under tag 0.
            /// </summary>
            public class response :  SprotoTypeBase 
                {
                private bool _result;

                public response()
                    : base(max_field_count)
                {
                }

                public response(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decoded at construction.
                    decode();
                }

                public bool result
                {
                     get
                     {
                         return _result ;
                     }
                     set
                     {
                         has_field.set_field(0, true);
                         _result = value ;
                     }
                }

                public bool HasResult
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Boolean tag 0 through the setter.
                                    result = deserialize.read_boolean();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Sent only when flagged.
                            serialize.write_boolean(result  , 0);
                        }

                    return serialize.close();
                }

                #region Field
                private static int max_field_count = 1;

                #endregion
                  
                }
		}
        /// <summary>
        /// Scopes this call's messages. It has only a response, which carries result, energy,
        /// increase_time and a ranking table.
        /// </summary>
        public class matchmaking_auto_increase_energy
		{
		    public matchmaking_auto_increase_energy()
		    {
		    }
		          /// <summary>
		          /// Response with four optional fields: result (tag 0), energy (1), increase_time
		          /// (2) and ranking_table (3).
		          /// </summary>
		          public class response: SprotoTypeBase 
                {
                            /// <summary>
                            /// Ranking entry holding ranked (tag 0), mark (tag 1) and name as a
                            /// string (tag 2). It is written as a nested message inside the
                            /// response's list.
                            /// </summary>
                            public class ranking_table_item: SprotoTypeBase
                            {
                                /// <summary>
                                /// ranked under entry tag 0. It reads 0 when absent.
                                /// </summary>
                                private long _ranked;

                                /// <summary>
                                /// mark under entry tag 1. It reads 0 when absent.
                                /// </summary>
                                private long _mark;

                                /// <summary>
                                /// Name under entry tag 2, null until assigned or decoded.
                                /// </summary>
                                private string _name;

                                public ranking_table_item()
                                    : base(max_field_count)
                                {
                                }

                                public ranking_table_item(byte[] buffer)
                                    : base(max_field_count, buffer)
                                {
                                    // Decodes the entry at construction.
                                    decode();
                                }

                                public long ranked
                                {
                                    get
                                    {
                                        return _ranked;
                                    }
                                    set
                                    {
                                        // Flag 0 for ranked.
                                        has_field.set_field(0, true);
                                        _ranked = value;
                                    }
                                }


                                public bool HasRanked
                                {
                                    get
                                    {
                                        return has_field.has_field(0);
                                    }
                                }


                                public long mark
                                {
                                    get
                                    {
                                        return _mark;
                                    }
                                    set
                                    {
                                        // Flag 1 for mark.
                                        has_field.set_field(1, true);
                                        _mark = value;
                                    }
                                }


                                public bool HasMark
                                {
                                    get
                                    {
                                        return has_field.has_field(1);
                                    }
                                }


                                public string name
                                {
                                    get
                                    {
                                        return _name;
                                    }
                                    set
                                    {
                                        // Flag 2, raised even when the name assigned is null.
                                        has_field.set_field(2, true);
                                        _name = value;
                                    }
                                }


                                public bool HasName
                                {
                                    get
                                    {
                                        return has_field.has_field(2);
                                    }
                                }


                            /// <summary>
                            /// Reads entry tags until -1. Tag 2 uses read_string, and tags 0 and 1
                            /// use read_integer.
                            /// </summary>
                            protected override void decode()
                            {
                                int tag = -1;

                                while (-1 != (tag = deserialize.read_tag()))
                                {
                                    switch (tag)
                                    {
                                        case 0:
                                            ranked = deserialize.read_integer();

                                            break;
                                        case 1:
                                            mark = deserialize.read_integer();

                                            break;
                                        case 2:
                                            // The string tag goes through the setter so HasName
                                            // turns true.
                                            name = deserialize.read_string();

                                            break;

                                        default:
                                            // Entry tags above 2 are skipped.
                                            deserialize.read_unknow_data();
                                            break;
                                    }
                                }
                            }



                            /// <summary>
                            /// Writes ranked, mark and name in tag order, each when flagged. An
                            /// entry with ranked = 3 and a name but no mark writes tags 0 and 2,
                            /// and the reader sees mark 0 with HasMark false.
                            /// </summary>
                            public override int encode(SprotoStream stream)
                            {
                                serialize.open(stream);

                                if (has_field.has_field(0))
                                {
                                    serialize.write_integer(ranked, 0);
                                }

                                if (has_field.has_field(1))
                                {
                                    serialize.write_integer(mark, 1);
                                }

                                if (has_field.has_field(2))
                                {
                                    // write_string pairs with read_string in the entry's decode.
                                    serialize.write_string(name, 2);
                                }

                                return serialize.close();
                            }

                            #region Field
                            /// <summary>
                            /// Three tags in the entry.
                            /// </summary>
                            private static int max_field_count = 3;

                            #endregion

                         }


                /// <summary>
                /// Result under tag 0.
                /// </summary>
                private bool _result;

                /// <summary>
                /// Energy under tag 1. It reads 0 when absent.
                /// </summary>
                private long _energy;

                /// <summary>
                /// increase_time under tag 2, stored as a long with no unit applied in this class.
                /// </summary>
                private long _increase_time;

                /// <summary>
                /// Ranking entries under tag 3, null when absent.
                /// </summary>
                private List<SprotoType.c2s.matchmaking_auto_increase_energy.response.ranking_table_item> _ranking_table;

                public response()
                    : base(max_field_count)
                {
                }

                public response(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decodes all four tags, each ranking entry included, during construction.
                    decode();
                }

                public bool result
                {
                     get
                     {
                         return _result ;
                     }
                     set
                     {
                         // Flag 0 for result.
                         has_field.set_field(0, true);
                         _result = value ;
                     }
                }

                public bool HasResult
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                public long energy
                {
                     get
                     {
                         return _energy ;
                     }
                     set
                     {
                         // Flag 1 for energy, so an energy of 0 that was assigned is still sent.
                         has_field.set_field(1, true);
                         _energy = value ;
                     }
                }

                public bool HasEnergy
                {
                        get
                        {
                            return has_field.has_field(1);
                        }
                }

                public long increase_time
                {
                     get
                     {
                         return _increase_time ;
                     }
                     set
                     {
                         // Flag 2 for increase_time.
                         has_field.set_field(2, true);
                         _increase_time = value ;
                     }
                }

                public bool HasIncrease_time
                {
                        get
                        {
                            return has_field.has_field(2);
                        }
                }

                public List<SprotoType.c2s.matchmaking_auto_increase_energy.response.ranking_table_item> ranking_table
                {
                     get
                     {
                         return _ranking_table ;
                     }
                     set
                     {
                         // Flag 3. Any assignment counts, an empty list included.
                         has_field.set_field(3, true);
                         _ranking_table = value ;
                     }
                }

                public bool HasRanking_table
                {
                        get
                        {
                            return has_field.has_field(3);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    // Loops until -1, mapping tags 0 to 3 through their setters.
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    result = deserialize.read_boolean();
 
                                break;
                                case 1 :
                                    energy = deserialize.read_integer();
 
                                break;
                                case 2 :
                                    increase_time = deserialize.read_integer();
 
                                break;
                                case 3 :
                                    // read_obj_list turns tag 3 into a list of ranking_table_item
                                    // objects, each decoded by the entry class.
                                    ranking_table = deserialize.read_obj_list<c2s.matchmaking_auto_increase_energy.response.ranking_table_item>(); 
 
                                break;

                                default:
                                    // Tags above 3 are skipped.
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                /// <summary>
                /// Writes present fields in order 0 to 3. With only result = true and energy = 40
                /// set, tags 0 and 1 are written, and the receiver gets increase_time 0 and
                /// ranking_table null.
                /// </summary>
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            serialize.write_boolean(result  , 0);
                        }
                    if (has_field.has_field(1))
                        {
                            serialize.write_integer( energy    , 1);
                        }
                    if (has_field.has_field(2))
                        {
                            serialize.write_integer( increase_time    , 2);
                        }
                    if (has_field.has_field(3))
                        {
                            // The entry list goes under tag 3, with each item written by
                            // ranking_table_item's encode.
                            serialize.write_obj<c2s.matchmaking_auto_increase_energy.response.ranking_table_item>(ranking_table  , 3);
                        }

                    return serialize.close();
                }

                #region Field
                /// <summary>
                /// Four tags, 0 through 3.
                /// </summary>
                private static int max_field_count = 4;

                #endregion
                  
                }
		}
        public partial class matchmaking_normal_begin_match
		{
		    public matchmaking_normal_begin_match()
		    {
		    }
             /// <summary>
             /// Request for starting a normal match: card_set_id as an integer under tag 0.
             /// </summary>
             public class request :  SprotoTypeBase 
                {
                /// <summary>
                /// Card set id. It reads 0 when absent, so HasCard_set_id separates an omitted id
                /// from 0.
                /// </summary>
                private long _card_set_id;

                public request()
                    : base(max_field_count)
                {
                }

                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // Decodes the buffer during construction.
                    decode();
                }

                public long card_set_id
                {
                     get
                     {
                         return _card_set_id ;
                     }
                     set
                     {
                         // Raises flag 0 for any value.
                         has_field.set_field(0, true);
                         _card_set_id = value ;
                     }
                }

                public bool HasCard_set_id
                {
                        get
                        {
                            return has_field.has_field(0);
                        }
                }

                protected override void decode()
                {
                    int tag = -1;
                    
                    while (-1 != (tag = deserialize.read_tag()))
                    {
                        switch (tag)
                        {
                                case 0 :
                                    // Tag 0 is read as an integer through the setter.
                                    card_set_id = deserialize.read_integer();
 
                                break;

                                default:
                                    deserialize.read_unknow_data();
                                break;
                        }
                    }
                }
                   
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);

                    if (has_field.has_field(0))
                        {
                            // Written under tag 0 only when present.
                            serialize.write_integer( card_set_id    , 0);
                        }

                    return serialize.close();
                }

                #region Field
                /// <summary>
                /// One tag.
                /// </summary>
                private static int max_field_count = 1;

                #endregion
                  
                }
            public partial class response :  SprotoTypeBase 
                {
                /// <summary>
                /// Builds an empty response for filling through setters before encoding.
                /// </summary>
                public response()
                    : base(max_field_count)
                {
                }

                /// <summary>
                /// Builds from a buffer. decode runs inside the constructor, so whatever it reads
                /// is in place when the constructor returns.
                /// </summary>
                public response(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    decode();
                }
                  
                }
		}
    }
}
