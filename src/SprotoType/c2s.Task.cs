/*
 * Defines the Sproto wire messages for a client-to-server daily card reward task: a request
 * carrying one integer field at tag 0 and a response carrying result (tag 0) and reward_card_tag
 * (tag 1). Each message encodes by opening the serializer on a stream and writing only the fields
 * whose presence bit is set, then closing it. Decoding reads tags until read_tag returns -1 and
 * routes each known tag to its field.
 */
using Sproto;

namespace SprotoType
{
    public partial class c2s
    {
        public partial class task_earn_daily_card_reward 
        {
            public partial class request : Sproto.SprotoTypeBase
            {
                #region private 
                /// <summary>
                /// Only tag 0 exists for the request, so one presence slot suffices.
                /// </summary>
                private static int max_field_count=1;
                #endregion
                protected override void decode ()
                {
                    int _idx_ = -1;
                    // read_tag yields -1 once no fields remain, ending the loop; tags can arrive
                    // in any order.
                    while ((_idx_ = this.deserialize.read_tag()) != -1) {
                        switch (_idx_) {
                        case 0:
                            this.position = this.deserialize.read_integer();
                            break;
                        default :
                            // Data under an unrecognized tag is consumed and dropped so the next
                            // read_tag starts at the following field.
                            this.deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                public override int encode (Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    // A field never assigned is left out entirely, so the receiver sees it as
                    // absent rather than as zero.
                    if(this.has_field.has_field(0))
                    {
                        this.serialize.write_integer(this.position,0);
                    }
                    return this.serialize.close();
                }
            }
    
            public class response : Sproto.SprotoTypeBase
            {
                #region private 
                /// <summary>
                /// One presence slot per tag: 0 for result, 1 for reward_card_tag.
                /// </summary>
                private static int max_field_count=2;
                private long _result;
                private long _reward_card_tag;
                #endregion
    
                public response():base(max_field_count) {}
                public response(byte[] buffer):base(max_field_count, buffer)
                {
                    // The buffer is decoded during construction, so the properties are populated
                    // as soon as the constructor returns.
                    decode ();
                }
                protected override void decode ()
                {
                    int _idx_ = -1;
                    while ((_idx_ = this.deserialize.read_tag()) != -1) {
                        switch (_idx_) {
                        case 0:
                            // Assigning through the property rather than _result also sets
                            // presence bit 0, keeping HasResult and encode consistent with decoded
                            // input.
                            this.result = this.deserialize.read_integer();
                            break;
                        case 1:
                            this.reward_card_tag = this.deserialize.read_integer();
                            break;
                        default :
                            this.deserialize.read_unknow_data();
                            break;
                        }
                    }
                }

                #region Field

                public long result
                {
                    get{ return this._result; }
                    // Any assignment, including 0, marks tag 0 present, so encode will write it.
                    set{ this.has_field.set_field(0,true);this._result=value;}
                }
                public bool HasResult
                {
                    get{ return this.has_field.has_field(0);}
                }
                public long reward_card_tag
                {
                    get{ return this._reward_card_tag; }
                    set{ this.has_field.set_field(1,true);this._reward_card_tag=value;}
                }
                public bool HasReward_card_tag
                {
                    get{ return this.has_field.has_field(1);}
                }
                #endregion


                public override int encode (Sproto.SprotoStream stream)
                {
                    this.serialize.open(stream);
                    if(this.has_field.has_field(0))
                    {
                        this.serialize.write_integer(this.result,0);
                    }
                    // Fields are written in tag order, 0 then 1, each only when its bit is set.
                    if(this.has_field.has_field(1))
                    {
                        this.serialize.write_integer(this.reward_card_tag,1);
                    }
                    return this.serialize.close();
                }
            }
    
        }
    }
}
