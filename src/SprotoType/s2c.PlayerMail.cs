/*
 * Defines Sproto message classes for server-to-client notifications: the tail of the player base
 * info record (tags 27 to 40) with its decode and encode over tags 0 to 40, a request carrying two
 * platform-named strings, and a mail box request holding a list of mail items. All of them share
 * one pattern. A property setter stores the value and marks its tag in has_field, and a Has
 * property reads that mark back. decode reads tags until -1 and assigns through the setters, and
 * encode writes only the marked fields, in ascending tag order, between serialize.open and
 * serialize.close. The byte[] constructors call decode immediately, so a received buffer is fully
 * parsed once construction returns.
 */
using Sproto;
using System.Collections.Generic;

namespace SprotoType
{
    public partial class s2c
    {
        public partial class system_notify_player_base_info
        {
            public partial class request : SprotoTypeBase
            {
                public partial class player_base_info : SprotoTypeBase
                {
                    /// <summary>
                    /// Reports whether tag 27 has been marked, either by assigning
                    /// matchmaking_ranked_max_energy or by decode meeting tag 27; encode checks the
                    /// same bit before writing that value.
                    /// </summary>
                    public bool HasMatchmaking_ranked_max_energy
                    {
                        get
                        {
                            return has_field.has_field(27);
                        }
                    }

                    /// <summary>
                    /// Assigning marks tag 28 even when the value is 0, so an explicit zero still
                    /// reaches the wire; the number 28 must agree across this setter,
                    /// HasMatchmaking_ranked_energy, the decode case and the encode check, or the
                    /// value would be read or written under the wrong tag.
                    /// </summary>
                    public long matchmaking_ranked_energy
                    {
                        get
                        {
                            return _matchmaking_ranked_energy;
                        }
                        set
                        {
                            has_field.set_field(28, true);
                            _matchmaking_ranked_energy = value;
                        }
                    }

                    /// <summary>
                    /// False means tag 28 was never assigned locally and was not present in a
                    /// decoded buffer; the energy property then holds its default rather than a
                    /// received value.
                    /// </summary>
                    public bool HasMatchmaking_ranked_energy
                    {
                        get
                        {
                            return has_field.has_field(28);
                        }
                    }

                    /// <summary>
                    /// Presence is tracked apart from the value in bit 29, so guide_enable false
                    /// with HasGuide_enable true is an explicit false, while HasGuide_enable false
                    /// means the field was never set or sent.
                    /// </summary>
                    public bool guide_enable
                    {
                        get
                        {
                            return _guide_enable;
                        }
                        set
                        {
                            has_field.set_field(29, true);
                            _guide_enable = value;
                        }
                    }

                    public bool HasGuide_enable
                    {
                        get
                        {
                            return has_field.has_field(29);
                        }
                    }

                    /// <summary>
                    /// Same presence rule as guide_enable, on tag 30: a false value alone does not
                    /// tell whether the field was sent, so callers that care must check
                    /// HasGuide_all_finished.
                    /// </summary>
                    public bool guide_all_finished
                    {
                        get
                        {
                            return _guide_all_finished;
                        }
                        set
                        {
                            has_field.set_field(30, true);
                            _guide_all_finished = value;
                        }
                    }

                    public bool HasGuide_all_finished
                    {
                        get
                        {
                            return has_field.has_field(30);
                        }
                    }

                    /// <summary>
                    /// Tag 31, carried as a Sproto integer and stored as long; decode fills it from
                    /// read_integer and encode writes it with write_integer.
                    /// </summary>
                    public long guide_current_index
                    {
                        get
                        {
                            return _guide_current_index;
                        }
                        set
                        {
                            has_field.set_field(31, true);
                            _guide_current_index = value;
                        }
                    }

                    public bool HasGuide_current_index
                    {
                        get
                        {
                            return has_field.has_field(31);
                        }
                    }

                    /// <summary>
                    /// Tag 32; like the other long fields, any value including negatives is stored
                    /// as given, and only the presence bit decides whether encode writes it.
                    /// </summary>
                    public long matchmaking_ranked_game_ranking
                    {
                        get
                        {
                            return _matchmaking_ranked_game_ranking;
                        }
                        set
                        {
                            has_field.set_field(32, true);
                            _matchmaking_ranked_game_ranking = value;
                        }
                    }

                    public bool HasMatchmaking_ranked_game_ranking
                    {
                        get
                        {
                            return has_field.has_field(32);
                        }
                    }

                    /// <summary>
                    /// Stores the list reference as given and marks tag 33, including when null is
                    /// assigned; since no copy is made, edits to the list after assignment are what
                    /// the next encode writes.
                    /// </summary>
                    public List<mission_exp_info> mission_faction_exp
                    {
                        get
                        {
                            return _mission_faction_exp;
                        }
                        set
                        {
                            // Marking before storing is harmless here because both happen
                            // together; what matters is that every assignment path, decode
                            // included, goes through this setter so the bit is never left clear
                            // for a held value.
                            has_field.set_field(33, true);
                            _mission_faction_exp = value;
                        }
                    }

                    public bool HasMission_faction_exp
                    {
                        get
                        {
                            return has_field.has_field(33);
                        }
                    }

                    /// <summary>
                    /// Tag 34, a plain integer field following the same set-marks-bit rule as the
                    /// others.
                    /// </summary>
                    public long mission_max_exp
                    {
                        get
                        {
                            return _mission_max_exp;
                        }
                        set
                        {
                            has_field.set_field(34, true);
                            _mission_max_exp = value;
                        }
                    }

                    public bool HasMission_max_exp
                    {
                        get
                        {
                            return has_field.has_field(34);
                        }
                    }

                    public long mission_free_faction
                    {
                        get
                        {
                            return _mission_free_faction;
                        }
                        set
                        {
                            has_field.set_field(35, true);
                            _mission_free_faction = value;
                        }
                    }

                    public bool HasMission_free_faction
                    {
                        get
                        {
                            return has_field.has_field(35);
                        }
                    }

                    /// <summary>
                    /// A list of integers on tag 36; decode reads it with read_integer_list and
                    /// encode writes it through the list overload of write_integer, so element
                    /// order is kept as stored.
                    /// </summary>
                    public List<long> unlock_system
                    {
                        get
                        {
                            return _unlock_system;
                        }
                        set
                        {
                            // The reference is kept, not copied, so the caller and this object
                            // share the same List<long> instance after assignment.
                            has_field.set_field(36, true);
                            _unlock_system = value;
                        }
                    }

                    public bool HasUnlock_system
                    {
                        get
                        {
                            return has_field.has_field(36);
                        }
                    }

                    /// <summary>
                    /// Tag 37; tags 37 to 40 are all long fields handled by read_integer on decode
                    /// and write_integer on encode.
                    /// </summary>
                    public long game_exp
                    {
                        get
                        {
                            return _game_exp;
                        }
                        set
                        {
                            has_field.set_field(37, true);
                            _game_exp = value;
                        }
                    }

                    public bool HasGame_exp
                    {
                        get
                        {
                            return has_field.has_field(37);
                        }
                    }

                    public long card_fragment
                    {
                        get
                        {
                            return _card_fragment;
                        }
                        set
                        {
                            has_field.set_field(38, true);
                            _card_fragment = value;
                        }
                    }

                    public bool HasCard_fragment
                    {
                        get
                        {
                            return has_field.has_field(38);
                        }
                    }

                    /// <summary>
                    /// Tag 39; encode and decode treat this like any other integer, with no range
                    /// check on the value.
                    /// </summary>
                    public long faction_war_faction
                    {
                        get
                        {
                            return _faction_war_faction;
                        }
                        set
                        {
                            has_field.set_field(39, true);
                            _faction_war_faction = value;
                        }
                    }

                    public bool HasFaction_war_faction
                    {
                        get
                        {
                            return has_field.has_field(39);
                        }
                    }

                    /// <summary>
                    /// Tag 40 is the highest tag this record handles, which is why max_field_count
                    /// below is 41.
                    /// </summary>
                    public long faction_war_loyalpoint
                    {
                        get
                        {
                            return _faction_war_loyalpoint;
                        }
                        set
                        {
                            has_field.set_field(40, true);
                            _faction_war_loyalpoint = value;
                        }
                    }

                    public bool HasFaction_war_loyalpoint
                    {
                        get
                        {
                            return has_field.has_field(40);
                        }
                    }

                    /// <summary>
                    /// Reads fields one tag at a time until the deserializer reports -1, assigning
                    /// each through its property so the matching presence bit is set; tags may
                    /// arrive in any order and absent tags simply leave their property unset.
                    /// </summary>
                    protected override void decode()
                    {
                        while (true)
                        {
                            // read_tag yields the tag of the next field in the buffer, or -1 once
                            // the fields are used up.
                            int tag = deserialize.read_tag();
                            switch (tag)
                            {
                                // Assigning through the property, not the backing field, is what
                                // marks has_field; after decoding, the Has properties report
                                // exactly which tags were in the buffer, and re-encoding writes
                                // those same tags back.
                                case 0:
                                    this.name = deserialize.read_string();
                                    continue;
                                case 1:
                                    this.player_id = deserialize.read_integer();
                                    continue;
                                case 2:
                                    // Lists of nested Sproto objects are rebuilt with
                                    // read_obj_list, which needs the element type to construct
                                    // each entry.
                                    this.personal_card_set = deserialize.read_obj_list<s2c.system_card_set>();
                                    continue;
                                case 3:
                                    // Integer lists use read_integer_list, not read_obj_list; the
                                    // reader chosen for each case must match how encode writes
                                    // that tag.
                                    this.package_selecting_card = deserialize.read_integer_list();
                                    continue;
                                case 4:
                                    this.card_package_num_list = deserialize.read_obj_list<s2c.card_package_num_info>();
                                    continue;
                                case 5:
                                    this.copper = deserialize.read_integer();
                                    continue;
                                case 6:
                                    this.gold = deserialize.read_integer();
                                    continue;
                                case 7:
                                    this.avilable_card = deserialize.read_obj_list<s2c.card_num_list_info>();
                                    continue;
                                case 8:
                                    this.daily_task_level = deserialize.read_integer();
                                    continue;
                                case 9:
                                    this.daily_task_point = deserialize.read_integer();
                                    continue;
                                case 10:
                                    this.daily_avilable_task_point = deserialize.read_integer();
                                    continue;
                                case 11:
                                    this.daily_task_max_point = deserialize.read_integer();
                                    continue;
                                case 12:
                                    this.daily_next_card_reward_cost = deserialize.read_integer();
                                    continue;
                                case 13:
                                    this.daily_card_reward_pool = deserialize.read_integer_list();
                                    continue;
                                case 14:
                                    this.dust = deserialize.read_integer();
                                    continue;
                                case 15:
                                    this.stone = deserialize.read_integer();
                                    continue;
                                case 16:
                                    this.sign_reward_count = deserialize.read_integer();
                                    continue;
                                case 17:
                                    this.sign_max_reward_count = deserialize.read_integer();
                                    continue;
                                case 18:
                                    this.continuity_login_count = deserialize.read_integer();
                                    continue;
                                case 19:
                                    this.player_title_id = deserialize.read_integer();
                                    continue;
                                case 20:
                                    this.player_icon_id = deserialize.read_integer();
                                    continue;
                                case 21:
                                    this.vip = deserialize.read_integer();
                                    continue;
                                case 22:
                                    this.vip_end_time = deserialize.read_integer();
                                    continue;
                                case 23:
                                    this.unlock_mission_level = deserialize.read_integer_list();
                                    continue;
                                case 24:
                                    this.rewardable_mission_level = deserialize.read_integer_list();
                                    continue;
                                case 25:
                                    this.matchmaking_ranked_mark = deserialize.read_integer();
                                    continue;
                                case 26:
                                    this.matchmaking_ranked_highest_mark = deserialize.read_integer();
                                    continue;
                                case 27:
                                    this.matchmaking_ranked_max_energy = deserialize.read_integer();
                                    continue;
                                case 28:
                                    this.matchmaking_ranked_energy = deserialize.read_integer();
                                    continue;
                                case 29:
                                    // Booleans on tags 29 and 30 use read_boolean, matching the
                                    // write_boolean calls in encode.
                                    this.guide_enable = deserialize.read_boolean();
                                    continue;
                                case 30:
                                    this.guide_all_finished = deserialize.read_boolean();
                                    continue;
                                case 31:
                                    this.guide_current_index = deserialize.read_integer();
                                    continue;
                                case 32:
                                    this.matchmaking_ranked_game_ranking = deserialize.read_integer();
                                    continue;
                                case 33:
                                    // mission_exp_info is named here without an s2c prefix, unlike
                                    // the other nested list types, but it is read with
                                    // read_obj_list the same way.
                                    this.mission_faction_exp = deserialize.read_obj_list<mission_exp_info>();
                                    continue;
                                case 34:
                                    this.mission_max_exp = deserialize.read_integer();
                                    continue;
                                case 35:
                                    this.mission_free_faction = deserialize.read_integer();
                                    continue;
                                case 36:
                                    this.unlock_system = deserialize.read_integer_list();
                                    continue;
                                case 37:
                                    this.game_exp = deserialize.read_integer();
                                    continue;
                                case 38:
                                    this.card_fragment = deserialize.read_integer();
                                    continue;
                                case 39:
                                    this.faction_war_faction = deserialize.read_integer();
                                    continue;
                                case 40:
                                    this.faction_war_loyalpoint = deserialize.read_integer();
                                    continue;
                                // Any tag outside 0 to 40 is skipped with read_unknow_data so the
                                // rest of the buffer still decodes; its contents are discarded and
                                // no presence bit is set.
                                default:
                                    deserialize.read_unknow_data();
                                    continue;
                                // The case order does not matter to the switch: -1 still matches
                                // here, and its break leaves only the switch, so the break after
                                // the switch is what ends the while loop, whereas the other cases
                                // use continue to read the next tag.
                                case -1:
                                    break;
                            }
                            // Reached only from case -1, because every other case continues the
                            // loop.
                            break;
                        }
                    }

                    /// <summary>
                    /// Writes the marked fields in ascending tag order from 0 to 40 and returns
                    /// whatever serialize.close reports; a field whose bit is clear is left out
                    /// entirely, even if it holds a value.
                    /// </summary>
                    public override int encode(SprotoStream stream)
                    {
                        // open must run before any write call, because the writes below go to the
                        // stream given here.
                        serialize.open(stream);
                        // Each write is guarded by its presence bit, so a freshly constructed
                        // object with nothing assigned encodes with no fields.
                        if (has_field.has_field(0))
                        {
                            this.serialize.write_string(this.name, 0);
                        }
                        if (has_field.has_field(1))
                        {
                            this.serialize.write_integer(this.player_id, 1);
                        }
                        if (has_field.has_field(2))
                        {
                            // List-valued object fields go through write_obj with the element
                            // type, the counterpart of read_obj_list in decode.
                            this.serialize.write_obj<s2c.system_card_set>(this.personal_card_set, 2);
                        }
                        if (has_field.has_field(3))
                        {
                            // List<long> fields go through the list overload of write_integer,
                            // pairing with read_integer_list in decode.
                            this.serialize.write_integer(this.package_selecting_card, 3);
                        }
                        if (has_field.has_field(4))
                        {
                            this.serialize.write_obj<s2c.card_package_num_info>(this.card_package_num_list, 4);
                        }
                        if (has_field.has_field(5))
                        {
                            this.serialize.write_integer(this.copper, 5);
                        }
                        if (has_field.has_field(6))
                        {
                            this.serialize.write_integer(this.gold, 6);
                        }
                        if (has_field.has_field(7))
                        {
                            this.serialize.write_obj<s2c.card_num_list_info>(this.avilable_card, 7);
                        }
                        if (has_field.has_field(8))
                        {
                            this.serialize.write_integer(this.daily_task_level, 8);
                        }
                        if (has_field.has_field(9))
                        {
                            this.serialize.write_integer(this.daily_task_point, 9);
                        }
                        if (has_field.has_field(10))
                        {
                            this.serialize.write_integer(this.daily_avilable_task_point, 10);
                        }
                        if (has_field.has_field(11))
                        {
                            this.serialize.write_integer(this.daily_task_max_point, 11);
                        }
                        if (has_field.has_field(12))
                        {
                            this.serialize.write_integer(this.daily_next_card_reward_cost, 12);
                        }
                        if (has_field.has_field(13))
                        {
                            this.serialize.write_integer(this.daily_card_reward_pool, 13);
                        }
                        if (has_field.has_field(14))
                        {
                            this.serialize.write_integer(this.dust, 14);
                        }
                        if (has_field.has_field(15))
                        {
                            this.serialize.write_integer(this.stone, 15);
                        }
                        if (has_field.has_field(16))
                        {
                            this.serialize.write_integer(this.sign_reward_count, 16);
                        }
                        if (has_field.has_field(17))
                        {
                            this.serialize.write_integer(this.sign_max_reward_count, 17);
                        }
                        if (has_field.has_field(18))
                        {
                            this.serialize.write_integer(this.continuity_login_count, 18);
                        }
                        if (has_field.has_field(19))
                        {
                            this.serialize.write_integer(this.player_title_id, 19);
                        }
                        if (has_field.has_field(20))
                        {
                            this.serialize.write_integer(this.player_icon_id, 20);
                        }
                        if (has_field.has_field(21))
                        {
                            this.serialize.write_integer(this.vip, 21);
                        }
                        if (has_field.has_field(22))
                        {
                            this.serialize.write_integer(this.vip_end_time, 22);
                        }
                        if (has_field.has_field(23))
                        {
                            this.serialize.write_integer(this.unlock_mission_level, 23);
                        }
                        if (has_field.has_field(24))
                        {
                            this.serialize.write_integer(this.rewardable_mission_level, 24);
                        }
                        if (has_field.has_field(25))
                        {
                            this.serialize.write_integer(this.matchmaking_ranked_mark, 25);
                        }
                        if (has_field.has_field(26))
                        {
                            this.serialize.write_integer(this.matchmaking_ranked_highest_mark, 26);
                        }
                        if (has_field.has_field(27))
                        {
                            this.serialize.write_integer(this.matchmaking_ranked_max_energy, 27);
                        }
                        if (has_field.has_field(28))
                        {
                            this.serialize.write_integer(this.matchmaking_ranked_energy, 28);
                        }
                        if (has_field.has_field(29))
                        {
                            // Booleans are written with write_boolean on tags 29 and 30, mirroring
                            // decode.
                            this.serialize.write_boolean(this.guide_enable, 29);
                        }
                        if (has_field.has_field(30))
                        {
                            this.serialize.write_boolean(this.guide_all_finished, 30);
                        }
                        if (has_field.has_field(31))
                        {
                            this.serialize.write_integer(this.guide_current_index, 31);
                        }
                        if (has_field.has_field(32))
                        {
                            this.serialize.write_integer(this.matchmaking_ranked_game_ranking, 32);
                        }
                        if (has_field.has_field(33))
                        {
                            this.serialize.write_obj<mission_exp_info>(this.mission_faction_exp, 33);
                        }
                        if (has_field.has_field(34))
                        {
                            this.serialize.write_integer(this.mission_max_exp, 34);
                        }
                        if (has_field.has_field(35))
                        {
                            this.serialize.write_integer(this.mission_free_faction, 35);
                        }
                        if (has_field.has_field(36))
                        {
                            this.serialize.write_integer(this.unlock_system, 36);
                        }
                        if (has_field.has_field(37))
                        {
                            this.serialize.write_integer(this.game_exp, 37);
                        }
                        if (has_field.has_field(38))
                        {
                            this.serialize.write_integer(this.card_fragment, 38);
                        }
                        if (has_field.has_field(39))
                        {
                            this.serialize.write_integer(this.faction_war_faction, 39);
                        }
                        if (has_field.has_field(40))
                        {
                            this.serialize.write_integer(this.faction_war_loyalpoint, 40);
                        }
                        // close completes the encoding opened above; calling it without a prior
                        // open would have no stream to finish.
                        return serialize.close();
                    }

                    /// <summary>
                    /// One more than the highest tag, 40, so it covers the 41 tags handled by
                    /// decode and encode; adding a tag means raising this count and extending both
                    /// methods.
                    /// </summary>
                    private static int max_field_count = 41;
                }
            }
        }

        /// <summary>
        /// Holds only the nested request type; the empty constructor gives the outer class no state
        /// of its own.
        /// </summary>
        public class system_notify_player_evaluate_url
        {
            public system_notify_player_evaluate_url()
            {
            }

            /// <summary>
            /// Carries two optional strings on tags 0 and 1, each independently present or absent.
            /// </summary>
            public class request : SprotoTypeBase // S->C RPC
            {
                /// <summary>
                /// Backing storage for tag 0; null until assigned or decoded.
                /// </summary>
                private string _iOS;
                private string _Android;

                /// <summary>
                /// Builds an empty request for sending, with no fields marked, so encode would
                /// write nothing until properties are assigned.
                /// </summary>
                public request()
                    : base(max_field_count) { }

                /// <summary>
                /// Builds a request from received bytes; the base constructor takes the buffer
                /// first, and decode then fills the properties.
                /// </summary>
                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    // decode runs after the base constructor has accepted max_field_count and the
                    // buffer, which is why it is called here and not earlier.
                    decode();
                }

                public string iOS
                {
                    get
                    {
                        return _iOS;
                    }
                    set
                    {
                        // Marks tag 0 on every assignment, including null or an empty string, so
                        // encode will attempt to write whatever was assigned.
                        has_field.set_field(0, true);
                        _iOS = value;
                    }
                }

                public bool HasIOS
                {
                    get
                    {
                        return has_field.has_field(0);
                    }
                }

                public string Android
                {
                    get
                    {
                        return _Android;
                    }
                    set
                    {
                        has_field.set_field(1, true);
                        _Android = value;
                    }
                }

                public bool HasAndroid
                {
                    get
                    {
                        return has_field.has_field(1);
                    }
                }

                /// <summary>
                /// Same tag loop as the other decoders: tag 0 to iOS, tag 1 to Android, other tags
                /// skipped, -1 ends the loop.
                /// </summary>
                protected override void decode()
                {
                    while (true)
                    {
                        int tag = deserialize.read_tag();
                        switch (tag)
                        {
                            case 0:
                                this.iOS = deserialize.read_string();
                                continue;
                            case 1:
                                this.Android = deserialize.read_string();
                                continue;
                            default:
                                deserialize.read_unknow_data();
                                continue;
                            case -1:
                                // This break leaves only the switch; the break that follows ends
                                // the loop.
                                break;
                        }
                        break;
                    }
                }

                /// <summary>
                /// Writes iOS on tag 0 and Android on tag 1 only if each was marked, so a request
                /// with only one string set encodes just that one.
                /// </summary>
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);
                    if (has_field.has_field(0))
                    {
                        this.serialize.write_string(this.iOS, 0);
                    }
                    if (has_field.has_field(1))
                    {
                        this.serialize.write_string(this.Android, 1);
                    }
                    return this.serialize.close();
                }

                /// <summary>
                /// Two tags, 0 and 1, so the count is 2.
                /// </summary>
                private static int max_field_count = 2;
            }


        }

        /// <summary>
        /// Wrapper for the mail box request; as with the other notify classes, the outer class
        /// holds no data.
        /// </summary>
        public class system_notify_player_mail_box
        {
            public system_notify_player_mail_box()
            {
            }

            /// <summary>
            /// A single field on tag 0: the list of mail items.
            /// </summary>
            public class request : SprotoTypeBase // S->C RPC
            {
                /// <summary>
                /// Null until assigned or decoded; HasMail_box tells whether tag 0 was ever set.
                /// </summary>
                private List<system_notify_player_mail_box.request.mail_item> _mail_box;

                public request()
                    : base(max_field_count) { }

                /// <summary>
                /// Parses a received buffer at construction by running decode after the base
                /// constructor.
                /// </summary>
                public request(byte[] buffer)
                    : base(max_field_count, buffer)
                {
                    decode();
                }

                public List<system_notify_player_mail_box.request.mail_item> mail_box
                {
                    get
                    {
                        return this._mail_box;
                    }
                    set
                    {
                        // Stores the list reference and marks tag 0; the list is not copied, so
                        // the caller and this request share it.
                        has_field.set_field(0, true);
                        this._mail_box = value;
                    }
                }

                public bool HasMail_box
                {
                    get
                    {
                        return has_field.has_field(0);
                    }
                }

                /// <summary>
                /// Laid out differently from the other decoders but with the same effect: -1
                /// returns at once, tag 0 reads the list and continues, and any other tag breaks
                /// out of the switch to the skip call below.
                /// </summary>
                protected override void decode()
                {
                    while (true)
                    {
                        int tag = deserialize.read_tag();
                        switch (tag)
                        {
                            default:
                                // Only the end marker returns; every other unknown tag falls
                                // through to read_unknow_data after the switch.
                                if (tag == -1)
                                {
                                    return;
                                }
                                break;
                            case 0:
                                // Each element is built as a mail_item from its own nested data,
                                // so each item's decode runs during this call.
                                this.mail_box = deserialize.read_obj_list<system_notify_player_mail_box.request.mail_item>();
                                continue;
                        }
                        // Reached only for tags other than 0 and -1, because case 0 continues and
                        // -1 returns.
                        deserialize.read_unknow_data();
                    }
                }

                /// <summary>
                /// Writes the mail list on tag 0 when marked; an unmarked request encodes with no
                /// fields.
                /// </summary>
                public override int encode(SprotoStream stream)
                {
                    serialize.open(stream);
                    if (has_field.has_field(0))
                    {
                        // write_obj encodes each mail_item through that item's own encode, so what
                        // each item carries depends on its own presence bits.
                        this.serialize.write_obj<system_notify_player_mail_box.request.mail_item>(this.mail_box, 0);
                    }
                    return this.serialize.close();
                }

                /// <summary>
                /// One tag, 0, so the count is 1.
                /// </summary>
                private static int max_field_count = 1;

			    /// <summary>
			    /// One mail entry with seven optional fields on tags 0 to 6, each tracked by its
			    /// own presence bit.
			    /// </summary>
			    public class mail_item : SprotoTypeBase
			    {
				    /// <summary>
				    /// Backing fields for tags 0 to 6, in tag order; they keep default values until
				    /// a setter or decode assigns them.
				    /// </summary>
				    private long _mail_id;
				    private long _recv_time;
				    private bool _mail_read;
				    private string _mail_title;
				    private string _mail_content;
				    private string _mail_sender;
				    private List<s2c.system_item_info> _mail_reward_item;

				    /// <summary>
				    /// Used when building a mail item for sending; no fields are marked until
				    /// assigned.
				    /// </summary>
				    public mail_item() : base(max_field_count) { }

				    /// <summary>
				    /// Used when an item is rebuilt from its bytes; decode runs right after the
				    /// base constructor takes the buffer.
				    /// </summary>
				    public mail_item(byte[] buffer) : base(max_field_count, buffer)
				    {
					    this.decode();
				    }

				    public long mail_id
				    {
					    get
					    {
						    return this._mail_id;
					    }
					    set
					    {
						    // Tag 0; this item's own has_field is separate from the request's, so
						    // tag numbers restart at 0 inside each nested object.
						    this.has_field.set_field(0, true);
						    this._mail_id = value;
					    }
				    }

				    public bool HasMail_id
				    {
					    get
					    {
						    return this.has_field.has_field(0);
					    }
				    }

				    public long recv_time
				    {
					    get
					    {
						    return this._recv_time;
					    }
					    set
					    {
						    // Tag 1, a long carried as a Sproto integer like mail_id.
						    this.has_field.set_field(1, true);
						    this._recv_time = value;
					    }
				    }

				    public bool HasRecv_time
				    {
					    get
					    {
						    return this.has_field.has_field(1);
					    }
				    }

				    /// <summary>
				    /// Tag 2; as with the other booleans, a false value says nothing about
				    /// presence, so check HasMail_read.
				    /// </summary>
				    public bool mail_read
				    {
					    get
					    {
						    return this._mail_read;
					    }
					    set
					    {
						    this.has_field.set_field(2, true);
						    this._mail_read = value;
					    }
				    }

				    public bool HasMail_read
				    {
					    get
					    {
						    return this.has_field.has_field(2);
					    }
				    }

				    /// <summary>
				    /// Tags 3, 4 and 5 are strings; assigning null or an empty string still marks
				    /// the tag.
				    /// </summary>
				    public string mail_title
				    {
					    get
					    {
						    return this._mail_title;
					    }
					    set
					    {
						    this.has_field.set_field(3, true);
						    this._mail_title = value;
					    }
				    }

				    public bool HasMail_title
				    {
					    get
					    {
						    return this.has_field.has_field(3);
					    }
				    }

				    public string mail_content
				    {
					    get
					    {
						    return this._mail_content;
					    }
					    set
					    {
						    this.has_field.set_field(4, true);
						    this._mail_content = value;
					    }
				    }

				    public bool HasMail_content
				    {
					    get
					    {
						    return this.has_field.has_field(4);
					    }
				    }

				    public string mail_sender
				    {
					    get
					    {
						    return this._mail_sender;
					    }
					    set
					    {
						    this.has_field.set_field(5, true);
						    this._mail_sender = value;
					    }
				    }

				    public bool HasMail_sender
				    {
					    get
					    {
						    return this.has_field.has_field(5);
					    }
				    }

				    /// <summary>
				    /// Tag 6 holds a list of nested item objects; the reference is stored without
				    /// copying.
				    /// </summary>
				    public List<s2c.system_item_info> mail_reward_item
				    {
					    get
					    {
						    return this._mail_reward_item;
					    }
					    set
					    {
						    this.has_field.set_field(6, true);
						    this._mail_reward_item = value;
					    }
				    }

				    public bool HasMail_reward_item
				    {
					    get
					    {
						    return this.has_field.has_field(6);
					    }
				    }

				    /// <summary>
				    /// Assigns each of tags 0 to 6 through its property, skips any other tag, and
				    /// stops at -1.
				    /// </summary>
				    protected override void decode()
				    {
					    while (true)
					    {
						    int num = this.deserialize.read_tag();
						    switch (num)
						    {
						    case 0:
							    this.mail_id = this.deserialize.read_integer();
							    continue;
						    case 1:
							    this.recv_time = this.deserialize.read_integer();
							    continue;
						    case 2:
							    this.mail_read = this.deserialize.read_boolean();
							    continue;
						    case 3:
							    this.mail_title = this.deserialize.read_string();
							    continue;
						    case 4:
							    this.mail_content = this.deserialize.read_string();
							    continue;
						    case 5:
							    this.mail_sender = this.deserialize.read_string();
							    continue;
						    case 6:
							    // Rebuilds each reward entry as an s2c.system_item_info, the same
							    // element type encode writes on tag 6.
							    this.mail_reward_item = this.deserialize.read_obj_list<s2c.system_item_info>();
							    continue;
						    // Unknown tags are skipped so that the remaining known tags in this
						    // item still decode.
						    default:
							    this.deserialize.read_unknow_data();
							    continue;
						    case -1:
							    // This break leaves only the switch; the break after the switch
							    // ends the loop.
							    break;
						    }
						    break;
					    }
				    }

				    /// <summary>
				    /// Writes only the marked fields among tags 0 to 6, in ascending order, and
				    /// returns the result of close.
				    /// </summary>
				    public override int encode(SprotoStream stream)
				    {
					    this.serialize.open(stream);
					    if (this.has_field.has_field(0))
					    {
						    this.serialize.write_integer(this.mail_id, 0);
					    }
					    if (this.has_field.has_field(1))
					    {
						    this.serialize.write_integer(this.recv_time, 1);
					    }
					    if (this.has_field.has_field(2))
					    {
						    // The boolean on tag 2 uses write_boolean, matching read_boolean in
						    // decode.
						    this.serialize.write_boolean(this.mail_read, 2);
					    }
					    if (this.has_field.has_field(3))
					    {
						    this.serialize.write_string(this.mail_title, 3);
					    }
					    if (this.has_field.has_field(4))
					    {
						    this.serialize.write_string(this.mail_content, 4);
					    }
					    if (this.has_field.has_field(5))
					    {
						    this.serialize.write_string(this.mail_sender, 5);
					    }
					    if (this.has_field.has_field(6))
					    {
						    // The reward list goes through write_obj with its element type, the
						    // counterpart of read_obj_list in decode.
						    this.serialize.write_obj<s2c.system_item_info>(this.mail_reward_item, 6);
					    }
					    return this.serialize.close();
				    }

				    /// <summary>
				    /// Seven tags, 0 to 6, so the count is 7; a new field needs a higher count and
				    /// matching decode and encode cases.
				    /// </summary>
				    private static int max_field_count = 7;
			    }
            }
        }
    }
}
