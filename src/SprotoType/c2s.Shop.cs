/*
 * Defines the client-to-server Sproto message types for relations, the shop, time sync and
 * personal card sets, each as a nested class inside the partial c2s class. Most messages group a
 * request and a response class under a wrapper class that holds no data of its own. Every data
 * class derives from Sproto.SprotoTypeBase and keeps a presence flag for each field in has_field.
 * A property setter raises its field's flag, decode() assigns what it reads through those setters,
 * and encode() writes only fields whose flag is set. The tag used on the wire for a field is the
 * same index its setter passes to set_field.
 */
using System.Collections.Generic;

// 记录sp协议中需要解析的定义的class， 这里是c2s.sproto的(此文件内部的协议请从变量进行拓展)
namespace SprotoType
{
	public partial class c2s {
                public partial class relation_invite_join_req_refuse
    {
        public partial class request : Sproto.SprotoTypeBase {
            /// <summary>
            /// Reads tags until read_tag returns -1. The only tag this part handles is 0, for
            /// invite_id; any other tag's value is consumed and dropped, so a sender with more
            /// fields can still be read.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                // read_tag is called again on each pass, so the loop ends on the first -1. Each
                // value has to be read before the next tag, or the stream position would drift.
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        // Assigning through invite_id rather than to a backing field is what
                        // raises presence flag 0, so the decoded object reports the field as
                        // present.
                        case 0: {
                                invite_id = this.deserialize.read_integer();
                                break;
                            }
                        // An unknown tag's payload must still be read. If it were skipped without
                        // reading, every later tag would be parsed at the wrong offset.
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes invite_id as tag 0 only when its flag is set. A request that never had
            /// invite_id assigned encodes with no fields at all, and the receiver sees it as absent
            /// rather than zero.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                // The presence check, not the value, decides whether the field is sent. Assigning
                // 0 still sends an explicit 0.
                if(this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.invite_id, 0);
                }
                // open must come before any write and close after the last one. The int that close
                // returns is what encode returns to the caller.
                return this.serialize.close();
            }
            /// <summary>
            /// Number of field slots passed to the base constructor. It has to cover the highest
            /// index used with set_field, which here is 0.
            /// </summary>
            private static int max_field_count = 1;
        }

        /// <summary>
        /// Reply to relation_invite_join_req_refuse, carrying a single boolean result under tag 0.
        /// </summary>
        public class response : Sproto.SprotoTypeBase {
            private bool _result;
            private static int max_field_count = 1;
            /// <summary>
            /// An empty response with no presence flags set. If it is encoded before result is
            /// assigned, it carries no fields.
            /// </summary>
            public response() : base(max_field_count) {
            }

            /// <summary>
            /// decode runs inside the constructor, so the object is fully populated, presence flags
            /// included, by the time the constructor returns.
            /// </summary>
            public response(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            public bool result {
                get { return this._result; }
                // The flag is raised before the value is stored, so even assigning false marks
                // result as present. HasResult then tells an explicit false apart from a missing
                // field.
                set {
                    has_field.set_field(0, true);
                    this._result = value;
                }
            }
            /// <summary>
            /// This is the only way to tell a missing result from one sent as false, because the
            /// getter returns false in both cases.
            /// </summary>
            public bool HasResult {
                get {
                   return has_field.has_field(0);
                }
            }

            /// <summary>
            /// Tag 0 is read as a boolean. A tag 0 that was sent with another type is not checked
            /// here.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                // A repeated tag 0 in the input just overwrites result; the last
                                // value read wins.
                                this.result = this.deserialize.read_boolean();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Mirrors decode. The tag written for result (0) has to match the case label in
            /// decode, or a round trip loses the value.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_boolean(this.result, 0);
                }
                // The byte count or status comes from close and is passed through unchanged.
                return this.serialize.close();
            }
        } // end of response
       
    }
                /// <summary>
                /// Wrapper for the search-by-label exchange. The class itself holds nothing;
                /// request carries the label and response carries the match.
                /// </summary>
                public class relation_search_player
    {
                    /// <summary>
                    /// The empty constructor does no work. Callers create request and response
                    /// objects directly.
                    /// </summary>
                    public relation_search_player()
    	{
    	
    	}
        /// <summary>
        /// Carries a single string, target_label, under tag 0.
        /// </summary>
        public class request : Sproto.SprotoTypeBase {
            private string _target_label;
            private static int max_field_count = 1;
            public request() : base(max_field_count) {
            }

            /// <summary>
            /// Decoding from a buffer fills target_label and its flag in one step. If the buffer
            /// lacks tag 0, HasTarget_label stays false and target_label stays null.
            /// </summary>
            public request(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            /// <summary>
            /// Assigning null still sets flag 0, so encode will attempt to write it. Leave the
            /// property unset to send no label.
            /// </summary>
            public string target_label {
                get { return this._target_label; }
                set {
                    has_field.set_field(0, true);
                    this._target_label = value;
                }
            }
            public bool HasTarget_label {
                get {
                   return has_field.has_field(0);
                }
            }

            /// <summary>
            /// One string field at tag 0. Any other tag is drained through read_unknow_data.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                // read_string supplies the value, and the setter raises flag 0 as
                                // a side effect.
                                this.target_label = this.deserialize.read_string();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Only a label that was assigned is written; an unset label produces a message with no
            /// fields.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_string(this.target_label, 0);
                }
                return this.serialize.close();
            }
        } // end of request

        /// <summary>
        /// Search reply with three independent fields: result (integer, tag 0), target_name
        /// (string, tag 1) and target_id (integer, tag 2).
        /// </summary>
        public class response : Sproto.SprotoTypeBase {
            private long _result;
            private string _target_name;
            private long _target_id;
            /// <summary>
            /// Three slots, indices 0 to 2, which match the three set_field calls below.
            /// </summary>
            private static int max_field_count = 3;
            public response() : base(max_field_count) {
            }

            public response(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            /// <summary>
            /// result is an integer here, unlike the boolean result in several other responses in
            /// this file, so it is read with read_integer.
            /// </summary>
            public long result {
                get { return this._result; }
                set {
                    has_field.set_field(0, true);
                    this._result = value;
                }
            }
            public bool HasResult {
                get {
                   return has_field.has_field(0);
                }
            }

            public string target_name {
                get { return this._target_name; }
                set {
                    has_field.set_field(1, true);
                    this._target_name = value;
                }
            }
            public bool HasTarget_name {
                get {
                   return has_field.has_field(1);
                }
            }

            public long target_id {
                get { return this._target_id; }
                set {
                    has_field.set_field(2, true);
                    this._target_id = value;
                }
            }
            public bool HasTarget_id {
                get {
                   return has_field.has_field(2);
                }
            }

            /// <summary>
            /// Each tag is routed to its own setter. Fields arrive in whatever order the sender
            /// wrote them, and any that are missing leave their flags clear. For example, a reply
            /// holding only tags 0 and 2 gives HasTarget_name false and target_name null.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.result = this.deserialize.read_integer();
                                break;
                            }
                        // Tag 1 is the only string in this message. Reading it with the integer
                        // reader would misalign the stream.
                        case 1: {
                                this.target_name = this.deserialize.read_string();
                                break;
                            }
                        case 2: {
                                this.target_id = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes tags 0, 1 and 2 in ascending order and only when flagged. A reply with only
            /// result set encodes a single field.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.result, 0);
                }
                if(this.has_field.has_field(1)) {
                    this.serialize.write_string(this.target_name, 1);
                }
                if(this.has_field.has_field(2)) {
                    this.serialize.write_integer(this.target_id, 2);
                }
                return this.serialize.close();
            }
        } // end of response
       
    }
                /// <summary>
                /// A standalone struct with no request/response pairing, made of a string tag, four
                /// integer amounts and a list of card_package_num_info entries. It is the type
                /// referred to as c2s.reward_info by any message that embeds it.
                /// </summary>
                public class reward_info : Sproto.SprotoTypeBase {
            private string _reward_tag;
            private long _dust;
            private long _stone;
            private long _copper;
            private long _gold;
            /// <summary>
            /// The list is not created by the constructor. It stays null until it is assigned or
            /// decoded from tag 5.
            /// </summary>
            private System.Collections.Generic.List<c2s.card_package_num_info> _card_package;
            /// <summary>
            /// Six slots, which cover indices 0 to 5 across reward_tag, dust, stone, copper, gold
            /// and card_package.
            /// </summary>
            private static int max_field_count = 6;
            public reward_info() : base(max_field_count) {
            }

            public reward_info(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            public string reward_tag {
                get { return this._reward_tag; }
                set {
                    has_field.set_field(0, true);
                    this._reward_tag = value;
                }
            }
            public bool HasReward_tag {
                get {
                   return has_field.has_field(0);
                }
            }

            public long dust {
                get { return this._dust; }
                set {
                    has_field.set_field(1, true);
                    this._dust = value;
                }
            }
            public bool HasDust {
                get {
                   return has_field.has_field(1);
                }
            }

            public long stone {
                get { return this._stone; }
                set {
                    has_field.set_field(2, true);
                    this._stone = value;
                }
            }
            public bool HasStone {
                get {
                   return has_field.has_field(2);
                }
            }

            public long copper {
                get { return this._copper; }
                set {
                    has_field.set_field(3, true);
                    this._copper = value;
                }
            }
            public bool HasCopper {
                get {
                   return has_field.has_field(3);
                }
            }

            public long gold {
                get { return this._gold; }
                set {
                    has_field.set_field(4, true);
                    this._gold = value;
                }
            }
            public bool HasGold {
                get {
                   return has_field.has_field(4);
                }
            }

            /// <summary>
            /// The setter stores the list reference it is given. Adding items to that list
            /// afterwards changes what encode writes, and the flag stays set.
            /// </summary>
            public System.Collections.Generic.List<c2s.card_package_num_info> card_package {
                get { return this._card_package; }
                set {
                    has_field.set_field(5, true);
                    this._card_package = value;
                }
            }
            public bool HasCard_package {
                get {
                   return has_field.has_field(5);
                }
            }

            /// <summary>
            /// Tags 1 to 4 are all plain integers, so mixing up two of the case labels would
            /// silently swap amounts instead of failing.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.reward_tag = this.deserialize.read_string();
                                break;
                            }
                        case 1: {
                                this.dust = this.deserialize.read_integer();
                                break;
                            }
                        case 2: {
                                this.stone = this.deserialize.read_integer();
                                break;
                            }
                        case 3: {
                                this.copper = this.deserialize.read_integer();
                                break;
                            }
                        case 4: {
                                this.gold = this.deserialize.read_integer();
                                break;
                            }
                        case 5: {
                                // read_obj_list builds a list of nested card_package_num_info
                                // objects, each decoded with its own tag rules.
                                this.card_package = this.deserialize.read_obj_list<c2s.card_package_num_info>();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes the six fields in tag order, each only when present. Setting just gold and
            /// card_package, for instance, produces tags 4 and 5 and nothing else.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_string(this.reward_tag, 0);
                }
                if(this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.dust, 1);
                }
                if(this.has_field.has_field(2)) {
                    this.serialize.write_integer(this.stone, 2);
                }
                if(this.has_field.has_field(3)) {
                    this.serialize.write_integer(this.copper, 3);
                }
                if(this.has_field.has_field(4)) {
                    this.serialize.write_integer(this.gold, 4);
                }
                // The generic write_obj overload takes the whole list and writes it as one field
                // under tag 5.
                if(this.has_field.has_field(5)) {
                    this.serialize.write_obj<c2s.card_package_num_info>(this.card_package, 5);
                }
                return this.serialize.close();
            }
        }
                /// <summary>
                /// Wrapper for buying card packages. The request names a currency type and a count,
                /// and the response reports success plus an error code.
                /// </summary>
                public class shop_buy_card_package
    {
                    public shop_buy_card_package()
    	{
    	
    	}
        /// <summary>
        /// Two integer fields: money_type at tag 0 and num at tag 1.
        /// </summary>
        public class request : Sproto.SprotoTypeBase {
            private long _money_type;
            private long _num;
            private static int max_field_count = 2;
            public request() : base(max_field_count) {
            }

            public request(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            /// <summary>
            /// money_type is sent as a bare integer. Its allowed values are not checked anywhere in
            /// this class.
            /// </summary>
            public long money_type {
                get { return this._money_type; }
                set {
                    has_field.set_field(0, true);
                    this._money_type = value;
                }
            }
            public bool HasMoney_type {
                get {
                   return has_field.has_field(0);
                }
            }

            public long num {
                get { return this._num; }
                set {
                    has_field.set_field(1, true);
                    this._num = value;
                }
            }
            public bool HasNum {
                get {
                   return has_field.has_field(1);
                }
            }

            /// <summary>
            /// Tags 0 and 1 are both integers, so the case label alone decides which property a
            /// value lands in.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.money_type = this.deserialize.read_integer();
                                break;
                            }
                        case 1: {
                                this.num = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// A request with num set but not money_type encodes only tag 1, and the receiver's
            /// HasMoney_type is false.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.money_type, 0);
                }
                if(this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.num, 1);
                }
                return this.serialize.close();
            }
        } // end of request

        /// <summary>
        /// Reply with a boolean result at tag 0 and an integer error_code at tag 1. Each has its
        /// own presence flag, so a sender may include either one alone.
        /// </summary>
        public class response : Sproto.SprotoTypeBase {
            private bool _result;
            private long _error_code;
            private static int max_field_count = 2;
            public response() : base(max_field_count) {
            }

            public response(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            public bool result {
                get { return this._result; }
                set {
                    has_field.set_field(0, true);
                    this._result = value;
                }
            }
            public bool HasResult {
                get {
                   return has_field.has_field(0);
                }
            }

            /// <summary>
            /// error_code uses slot 1. It is read as 0 when absent, so check HasError_code before
            /// relying on it.
            /// </summary>
            public long error_code {
                get { return this._error_code; }
                set {
                    has_field.set_field(1, true);
                    this._error_code = value;
                }
            }
            public bool HasError_code {
                get {
                   return has_field.has_field(1);
                }
            }

            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.result = this.deserialize.read_boolean();
                                break;
                            }
                        case 1: {
                                this.error_code = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_boolean(this.result, 0);
                }
                if(this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.error_code, 1);
                }
                return this.serialize.close();
            }
        } // end of response
       
    }
                /// <summary>
                /// Wrapper for buying an ordinary shop item. It extends the card-package request
                /// with a shop_item_id at tag 0, which moves money_type and num to tags 1 and 2.
                /// </summary>
                public class shop_buy_normal_item
    {
                    public shop_buy_normal_item()
    	{
    	
    	}
        /// <summary>
        /// Three integers: shop_item_id (0), money_type (1) and num (2). The tag numbers differ
        /// from shop_buy_card_package.request, so the two request types cannot be swapped.
        /// </summary>
        public class request : Sproto.SprotoTypeBase {
            private long _shop_item_id;
            private long _money_type;
            private long _num;
            private static int max_field_count = 3;
            public request() : base(max_field_count) {
            }

            public request(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            public long shop_item_id {
                get { return this._shop_item_id; }
                set {
                    has_field.set_field(0, true);
                    this._shop_item_id = value;
                }
            }
            public bool HasShop_item_id {
                get {
                   return has_field.has_field(0);
                }
            }

            public long money_type {
                get { return this._money_type; }
                set {
                    has_field.set_field(1, true);
                    this._money_type = value;
                }
            }
            public bool HasMoney_type {
                get {
                   return has_field.has_field(1);
                }
            }

            /// <summary>
            /// num uses slot 2 here, while in shop_buy_card_package.request num uses slot 1.
            /// </summary>
            public long num {
                get { return this._num; }
                set {
                    has_field.set_field(2, true);
                    this._num = value;
                }
            }
            public bool HasNum {
                get {
                   return has_field.has_field(2);
                }
            }

            /// <summary>
            /// Tag order follows the slot indices. A buffer carrying tags 0 and 2 decodes to
            /// shop_item_id and num, with HasMoney_type false.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.shop_item_id = this.deserialize.read_integer();
                                break;
                            }
                        case 1: {
                                this.money_type = this.deserialize.read_integer();
                                break;
                            }
                        case 2: {
                                this.num = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Fields are written in ascending tag order and only when flagged. With all three set,
            /// the output has tags 0, 1 and 2.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.shop_item_id, 0);
                }
                if(this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.money_type, 1);
                }
                // num goes out as tag 2, matching case 2 in decode.
                if(this.has_field.has_field(2)) {
                    this.serialize.write_integer(this.num, 2);
                }
                return this.serialize.close();
            }
        } // end of request

        /// <summary>
        /// This reply's result is an integer (tag 0) and not a boolean, so it is decoded with
        /// read_integer.
        /// </summary>
        public class response : Sproto.SprotoTypeBase {
            private long _result;
            private static int max_field_count = 1;
            public response() : base(max_field_count) {
            }

            public response(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            /// <summary>
            /// Assigning 0 still raises flag 0, so an explicit 0 is encoded and can be told apart
            /// from no result.
            /// </summary>
            public long result {
                get { return this._result; }
                set {
                    has_field.set_field(0, true);
                    this._result = value;
                }
            }
            public bool HasResult {
                get {
                   return has_field.has_field(0);
                }
            }

            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.result = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.result, 0);
                }
                return this.serialize.close();
            }
        } // end of response
       
    }
                /// <summary>
                /// Wrapper that defines only a response type. No request payload class is declared
                /// for this message.
                /// </summary>
                public class shop_buy_vip_during
    {
                    public shop_buy_vip_during()
    	{
    	
    	}
        /// <summary>
        /// Boolean result at tag 0, with the same layout as several other single-result responses
        /// in this file.
        /// </summary>
        public class response : Sproto.SprotoTypeBase {
            private bool _result;
            private static int max_field_count = 1;
            public response() : base(max_field_count) {
            }

            public response(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            public bool result {
                get { return this._result; }
                set {
                    has_field.set_field(0, true);
                    this._result = value;
                }
            }
            public bool HasResult {
                get {
                   return has_field.has_field(0);
                }
            }

            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.result = this.deserialize.read_boolean();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_boolean(this.result, 0);
                }
                return this.serialize.close();
            }
        } // end of response
       
    }
                /// <summary>
                /// Wrapper for opening a card package. The request carries the package type and the
                /// response a boolean result.
                /// </summary>
                public class shop_open_card_package
    {
                    public shop_open_card_package()
    	{
    	
    	}
        /// <summary>
        /// One integer field, package_type, at tag 0.
        /// </summary>
        public class request : Sproto.SprotoTypeBase {
            private long _package_type;
            private static int max_field_count = 1;
            public request() : base(max_field_count) {
            }

            public request(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            /// <summary>
            /// The value is passed through as an integer and is not checked against any range here.
            /// </summary>
            public long package_type {
                get { return this._package_type; }
                set {
                    has_field.set_field(0, true);
                    this._package_type = value;
                }
            }
            public bool HasPackage_type {
                get {
                   return has_field.has_field(0);
                }
            }

            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.package_type = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.package_type, 0);
                }
                return this.serialize.close();
            }
        } // end of request

        /// <summary>
        /// Boolean result at tag 0. HasResult separates an explicit false from a missing field.
        /// </summary>
        public class response : Sproto.SprotoTypeBase {
            private bool _result;
            private static int max_field_count = 1;
            public response() : base(max_field_count) {
            }

            public response(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            public bool result {
                get { return this._result; }
                set {
                    has_field.set_field(0, true);
                    this._result = value;
                }
            }
            public bool HasResult {
                get {
                   return has_field.has_field(0);
                }
            }

            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.result = this.deserialize.read_boolean();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_boolean(this.result, 0);
                }
                return this.serialize.close();
            }
        } // end of response
       
    }
                /// <summary>
                /// Wrapper that defines only a response, holding a boolean result and the resulting
                /// card_tag.
                /// </summary>
                public class shop_random_card_with_card_fragment
    {
                    public shop_random_card_with_card_fragment()
    	{
    	
    	}
        /// <summary>
        /// Two fields: result (boolean, tag 0) and card_tag (integer, tag 1).
        /// </summary>
        public class response : Sproto.SprotoTypeBase {
            private bool _result;
            private long _card_tag;
            private static int max_field_count = 2;
            public response() : base(max_field_count) {
            }

            public response(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            public bool result {
                get { return this._result; }
                set {
                    has_field.set_field(0, true);
                    this._result = value;
                }
            }
            public bool HasResult {
                get {
                   return has_field.has_field(0);
                }
            }

            /// <summary>
            /// card_tag has its own flag, so a reply can carry result without card_tag. In that
            /// case card_tag reads 0 and HasCard_tag is false.
            /// </summary>
            public long card_tag {
                get { return this._card_tag; }
                set {
                    has_field.set_field(1, true);
                    this._card_tag = value;
                }
            }
            public bool HasCard_tag {
                get {
                   return has_field.has_field(1);
                }
            }

            /// <summary>
            /// Tag 0 is read as a boolean and tag 1 as an integer. Swapping the readers would
            /// misread both values.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.result = this.deserialize.read_boolean();
                                break;
                            }
                        case 1: {
                                this.card_tag = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_boolean(this.result, 0);
                }
                if(this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.card_tag, 1);
                }
                return this.serialize.close();
            }
        } // end of response
       
    }
                /// <summary>
                /// Same response layout as shop_random_card_with_card_fragment, under a separate
                /// message name. No request type is declared for it.
                /// </summary>
                public class shop_random_rank4_card_with_card_fragment
    {
                    public shop_random_rank4_card_with_card_fragment()
    	{
    	
    	}
        /// <summary>
        /// result at tag 0 and card_tag at tag 1, matching the sibling response so the two decode
        /// identically.
        /// </summary>
        public class response : Sproto.SprotoTypeBase {
            private bool _result;
            private long _card_tag;
            private static int max_field_count = 2;
            public response() : base(max_field_count) {
            }

            public response(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            public bool result {
                get { return this._result; }
                set {
                    has_field.set_field(0, true);
                    this._result = value;
                }
            }
            public bool HasResult {
                get {
                   return has_field.has_field(0);
                }
            }

            public long card_tag {
                get { return this._card_tag; }
                set {
                    has_field.set_field(1, true);
                    this._card_tag = value;
                }
            }
            public bool HasCard_tag {
                get {
                   return has_field.has_field(1);
                }
            }

            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.result = this.deserialize.read_boolean();
                                break;
                            }
                        case 1: {
                                this.card_tag = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_boolean(this.result, 0);
                }
                if(this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.card_tag, 1);
                }
                return this.serialize.close();
            }
        } // end of response
       
    }
                /// <summary>
                /// Wrapper for choosing one card. The request carries select_card_tag and the
                /// response a boolean result.
                /// </summary>
                public class shop_select_package_card
    {
                    public shop_select_package_card()
    	{
    	
    	}
        /// <summary>
        /// Single integer field select_card_tag at tag 0.
        /// </summary>
        public class request : Sproto.SprotoTypeBase {
            private long _select_card_tag;
            private static int max_field_count = 1;
            public request() : base(max_field_count) {
            }

            public request(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            /// <summary>
            /// The setter marks slot 0 as present even when the value is 0, so 0 is still sent.
            /// </summary>
            public long select_card_tag {
                get { return this._select_card_tag; }
                set {
                    has_field.set_field(0, true);
                    this._select_card_tag = value;
                }
            }
            public bool HasSelect_card_tag {
                get {
                   return has_field.has_field(0);
                }
            }

            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.select_card_tag = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.select_card_tag, 0);
                }
                return this.serialize.close();
            }
        } // end of request

        /// <summary>
        /// Boolean result at tag 0, with the same presence behaviour as the other boolean replies.
        /// </summary>
        public class response : Sproto.SprotoTypeBase {
            private bool _result;
            private static int max_field_count = 1;
            public response() : base(max_field_count) {
            }

            public response(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            public bool result {
                get { return this._result; }
                set {
                    has_field.set_field(0, true);
                    this._result = value;
                }
            }
            public bool HasResult {
                get {
                   return has_field.has_field(0);
                }
            }

            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.result = this.deserialize.read_boolean();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_boolean(this.result, 0);
                }
                return this.serialize.close();
            }
        } // end of response
       
    }
                /// <summary>
                /// Wrapper for time synchronisation. The request sends local_time, and the response
                /// returns logic_time together with a local_time field.
                /// </summary>
                public class sync_time
    {
                    public sync_time()
    	{
    	
    	}
        /// <summary>
        /// One integer, local_time, under tag 0.
        /// </summary>
        public class request : Sproto.SprotoTypeBase {
            private long _local_time;
            private static int max_field_count = 1;
            public request() : base(max_field_count) {
            }

            public request(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            /// <summary>
            /// local_time is sent as a plain integer. Its unit or epoch is not set by this class.
            /// </summary>
            public long local_time {
                get { return this._local_time; }
                set {
                    has_field.set_field(0, true);
                    this._local_time = value;
                }
            }
            public bool HasLocal_time {
                get {
                   return has_field.has_field(0);
                }
            }

            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.local_time = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.local_time, 0);
                }
                return this.serialize.close();
            }
        } // end of request

        /// <summary>
        /// Reply with logic_time at tag 0 and local_time at tag 1. local_time uses tag 1 here but
        /// tag 0 in the request, because tags are numbered within each message.
        /// </summary>
        public class response : Sproto.SprotoTypeBase {
            private long _logic_time;
            private long _local_time;
            private static int max_field_count = 2;
            public response() : base(max_field_count) {
            }

            public response(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            /// <summary>
            /// logic_time takes slot 0, so it is the field written first by encode.
            /// </summary>
            public long logic_time {
                get { return this._logic_time; }
                set {
                    has_field.set_field(0, true);
                    this._logic_time = value;
                }
            }
            public bool HasLogic_time {
                get {
                   return has_field.has_field(0);
                }
            }

            /// <summary>
            /// Slot 1 here, unlike slot 0 for the request's local_time. Copying between the two
            /// must go through the properties, not tag numbers.
            /// </summary>
            public long local_time {
                get { return this._local_time; }
                set {
                    has_field.set_field(1, true);
                    this._local_time = value;
                }
            }
            public bool HasLocal_time {
                get {
                   return has_field.has_field(1);
                }
            }

            /// <summary>
            /// Case 0 fills logic_time and case 1 fills local_time. A reply holding only tag 1
            /// leaves HasLogic_time false.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.logic_time = this.deserialize.read_integer();
                                break;
                            }
                        case 1: {
                                this.local_time = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes logic_time then local_time, each only if flagged.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.logic_time, 0);
                }
                if(this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.local_time, 1);
                }
                return this.serialize.close();
            }
        } // end of response
       
    }
                /// <summary>
                /// Wrapper for adding a personal card set. The request embeds a whole
                /// system_card_set object, and the response returns result and error_code.
                /// </summary>
                public class system_add_personal_card_set
    {
                    public system_add_personal_card_set()
    	{
    	
    	}
        /// <summary>
        /// The single field is a nested object, not a scalar, at tag 0.
        /// </summary>
        public class request : Sproto.SprotoTypeBase {
            /// <summary>
            /// Stays null until it is assigned or decoded. The nested object keeps its own presence
            /// flags for its inner fields.
            /// </summary>
            private c2s.system_card_set _card_set_info;
            private static int max_field_count = 1;
            public request() : base(max_field_count) {
            }

            public request(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            /// <summary>
            /// The setter keeps the given reference. Changes made to that system_card_set before
            /// encode are what get sent.
            /// </summary>
            public c2s.system_card_set card_set_info {
                get { return this._card_set_info; }
                set {
                    has_field.set_field(0, true);
                    this._card_set_info = value;
                }
            }
            public bool HasCard_set_info {
                get {
                   return has_field.has_field(0);
                }
            }

            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                // read_obj decodes the embedded message with system_card_set's own
                                // decode, so its inner Has* flags reflect the nested payload.
                                this.card_set_info = this.deserialize.read_obj<c2s.system_card_set>();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    // write_obj hands the nested object to the serializer under tag 0; its inner
                    // fields are filtered by its own flags.
                    this.serialize.write_obj(this.card_set_info, 0);
                }
                return this.serialize.close();
            }
        } // end of request

        /// <summary>
        /// Boolean result at tag 0 and integer error_code at tag 1, the same layout as
        /// shop_buy_card_package.response.
        /// </summary>
        public class response : Sproto.SprotoTypeBase {
            private bool _result;
            private long _error_code;
            private static int max_field_count = 2;
            public response() : base(max_field_count) {
            }

            public response(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            public bool result {
                get { return this._result; }
                set {
                    has_field.set_field(0, true);
                    this._result = value;
                }
            }
            public bool HasResult {
                get {
                   return has_field.has_field(0);
                }
            }

            public long error_code {
                get { return this._error_code; }
                set {
                    has_field.set_field(1, true);
                    this._error_code = value;
                }
            }
            public bool HasError_code {
                get {
                   return has_field.has_field(1);
                }
            }

            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.result = this.deserialize.read_boolean();
                                break;
                            }
                        case 1: {
                                this.error_code = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_boolean(this.result, 0);
                }
                if(this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.error_code, 1);
                }
                return this.serialize.close();
            }
        } // end of response
       
    }
                /// <summary>
                /// Card-set payload with two lists of system_card_set_item (leader at tag 0, other
                /// at tag 1), an integer default_leader (tag 2) and a string name (tag 3). It is
                /// embedded by system_add_personal_card_set.request.
                /// </summary>
                public class system_card_set : Sproto.SprotoTypeBase {
            /// <summary>
            /// Both lists start as null. A set with no leaders should leave the list unassigned or
            /// assign an empty one; either way the flag state decides whether tag 0 is sent.
            /// </summary>
            private System.Collections.Generic.List<c2s.system_card_set_item> _leader;
            private System.Collections.Generic.List<c2s.system_card_set_item> _other;
            private long _default_leader;
            private string _card_set_name;
            private static int max_field_count = 4;
            public system_card_set() : base(max_field_count) {
            }

            public system_card_set(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            /// <summary>
            /// Assigning a list raises flag 0 even if the list is empty, so an empty list is still
            /// written as a field.
            /// </summary>
            public System.Collections.Generic.List<c2s.system_card_set_item> leader {
                get { return this._leader; }
                set {
                    has_field.set_field(0, true);
                    this._leader = value;
                }
            }
            public bool HasLeader {
                get {
                   return has_field.has_field(0);
                }
            }

            public System.Collections.Generic.List<c2s.system_card_set_item> other {
                get { return this._other; }
                set {
                    has_field.set_field(1, true);
                    this._other = value;
                }
            }
            public bool HasOther {
                get {
                   return has_field.has_field(1);
                }
            }

            /// <summary>
            /// default_leader is a plain integer at tag 2. This class does not check it against the
            /// leader list.
            /// </summary>
            public long default_leader {
                get { return this._default_leader; }
                set {
                    has_field.set_field(2, true);
                    this._default_leader = value;
                }
            }
            public bool HasDefault_leader {
                get {
                   return has_field.has_field(2);
                }
            }

            public string card_set_name {
                get { return this._card_set_name; }
                set {
                    has_field.set_field(3, true);
                    this._card_set_name = value;
                }
            }
            public bool HasCard_set_name {
                get {
                   return has_field.has_field(3);
                }
            }

            /// <summary>
            /// The two list tags use read_obj_list, and tags 2 and 3 use scalar readers. Each case
            /// must use the reader that matches how encode wrote that tag.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.leader = this.deserialize.read_obj_list<c2s.system_card_set_item>();
                                break;
                            }
                        case 1: {
                                this.other = this.deserialize.read_obj_list<c2s.system_card_set_item>();
                                break;
                            }
                        case 2: {
                                this.default_leader = this.deserialize.read_integer();
                                break;
                            }
                        case 3: {
                                this.card_set_name = this.deserialize.read_string();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes leader, other, default_leader and card_set_name in tag order. A set with only
            /// a name and other cards encodes tags 1 and 3.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    // The list overload of write_obj writes each system_card_set_item as a nested
                    // object under tag 0.
                    this.serialize.write_obj<c2s.system_card_set_item>(this.leader, 0);
                }
                if(this.has_field.has_field(1)) {
                    this.serialize.write_obj<c2s.system_card_set_item>(this.other, 1);
                }
                if(this.has_field.has_field(2)) {
                    this.serialize.write_integer(this.default_leader, 2);
                }
                if(this.has_field.has_field(3)) {
                    this.serialize.write_string(this.card_set_name, 3);
                }
                return this.serialize.close();
            }
        }
                /// <summary>
                /// One entry of a card set: a card_tag (tag 0) and a num count (tag 1), both
                /// integers.
                /// </summary>
                public class system_card_set_item : Sproto.SprotoTypeBase {
            private long _card_tag;
            private long _num;
            private static int max_field_count = 2;
            public system_card_set_item() : base(max_field_count) {
            }

            public system_card_set_item(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            /// <summary>
            /// card_tag uses slot 0, and HasCard_tag reports whether it was sent.
            /// </summary>
            public long card_tag {
                get { return this._card_tag; }
                set {
                    has_field.set_field(0, true);
                    this._card_tag = value;
                }
            }
            public bool HasCard_tag {
                get {
                   return has_field.has_field(0);
                }
            }

            public long num {
                get { return this._num; }
                set {
                    has_field.set_field(1, true);
                    this._num = value;
                }
            }
            public bool HasNum {
                get {
                   return has_field.has_field(1);
                }
            }

            /// <summary>
            /// Both tags are integers. An entry missing tag 1 decodes with num 0 and HasNum false.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.card_tag = this.deserialize.read_integer();
                                break;
                            }
                        case 1: {
                                this.num = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes card_tag then num, each only when flagged. An entry with neither set encodes
            /// as an empty object.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.card_tag, 0);
                }
                if(this.has_field.has_field(1)) {
                    this.serialize.write_integer(this.num, 1);
                }
                return this.serialize.close();
            }
        }
                public partial class system_compose_card
    {
                    /// <summary>
                    /// The empty constructor does no work. The class only groups the compose
                    /// request and response types, and both are partial in this part.
                    /// </summary>
                    public system_compose_card()
    	{
    	
    	}
        /// <summary>
        /// One integer field, card_tag, at tag 0.
        /// </summary>
        public class request : Sproto.SprotoTypeBase {
            private long _card_tag;
            private static int max_field_count = 1;
            public request() : base(max_field_count) {
            }

            public request(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            /// <summary>
            /// Assigning raises flag 0, so even card_tag 0 is encoded.
            /// </summary>
            public long card_tag {
                get { return this._card_tag; }
                set {
                    has_field.set_field(0, true);
                    this._card_tag = value;
                }
            }
            public bool HasCard_tag {
                get {
                   return has_field.has_field(0);
                }
            }

            /// <summary>
            /// Only tag 0 is mapped, to card_tag; other tags are drained through read_unknow_data.
            /// </summary>
            protected override void decode() {
                int tag = -1;
                while (-1 != (tag = deserialize.read_tag())) {
                    switch (tag) {
                        case 0: {
                                this.card_tag = this.deserialize.read_integer();
                                break;
                            }
                        default:
                            this.deserialize.read_unknow_data();
                            break;
                    }
                }
            }

            /// <summary>
            /// Writes card_tag under tag 0 when flagged, or nothing when it was never assigned.
            /// </summary>
            public override int encode(Sproto.SprotoStream stream) {
                this.serialize.open(stream);
                if(this.has_field.has_field(0)) {
                    this.serialize.write_integer(this.card_tag, 0);
                }
                return this.serialize.close();
            }
        } // end of request

        public partial class response : Sproto.SprotoTypeBase {
            /// <summary>
            /// Backing store for result. Its flag is slot 0 in has_field, the same as in the other
            /// boolean replies.
            /// </summary>
            private bool _result;
            /// <summary>
            /// The slot count comes from a max_field_count member declared for this partial
            /// response class.
            /// </summary>
            public response() : base(max_field_count) {
            }

            public response(byte[] buffer) : base(max_field_count, buffer) {
                this.decode();
            }

            /// <summary>
            /// Raising flag 0 before storing the value means even a false result counts as present.
            /// </summary>
            public bool result {
                get { return this._result; }
                set {
                    has_field.set_field(0, true);
                    this._result = value;
                }
            }
        }
       
    }
	}
}
