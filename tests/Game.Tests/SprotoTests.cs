/*
 * Checks the generated sproto message classes against the wire format. A nested player base-info
 * message must survive encode, zero-pack, unpack and decode unchanged. A small mail item must
 * encode to an exact byte layout and pack to exact bytes. The first test uses values picked for
 * encoding edge cases: a 64-bit id, negative numbers, zero, empty lists, a false boolean,
 * non-ASCII text and unset fields. The second pins the layout, so a change in tag numbering or
 * encoder output makes it fail.
 */
using System.Collections.Generic;
using Sproto;
using Xunit;
using BaseInfo = SprotoType.s2c.system_notify_player_base_info.request.player_base_info;
using MailBoxItem = SprotoType.s2c.system_notify_player_mail_box.request.mail_item;

public class SprotoTests
{
    [Fact]
    public void PlayerBaseInfoRoundTripsThroughPackAndDecode()
    {
        // The card set has one leader and an empty other list, which after decoding must come back
        // as a single item and as an empty list, not null.
        var cardSet = new SprotoType.s2c.system_card_set
        {
            card_set_id = 7,
            card_set_name = "牌组 A",
            card_set_avilable = true,
            leader = new List<SprotoType.s2c.card_num_list_info> { new SprotoType.s2c.card_num_list_info { card_tag = 30001, num = 1 } },
            other = new List<SprotoType.s2c.card_num_list_info>(),
        };
        // player_id exceeds int32 and needs 64 bits. copper is negative. gold 0x7fff is the first
        // value too large for sproto's inline small-integer slot, so it goes to the data part.
        var msg = new SprotoType.s2c.system_notify_player_base_info.request
        {
            base_info = new BaseInfo
            {
                name = "player",
                player_id = 5000000000L,
                personal_card_set = new List<SprotoType.s2c.system_card_set> { cardSet },
                package_selecting_card = new List<long> { 1, -2, 70000 },
                copper = -5,
                gold = 0x7fff,
                avilable_card = new List<SprotoType.s2c.card_num_list_info>
                {
                    new SprotoType.s2c.card_num_list_info { card_tag = 101, num = 3 },
                    new SprotoType.s2c.card_num_list_info { card_tag = 102, num = 0 },
                },
                unlock_system = new List<long>(),
                guide_enable = false,
                guide_all_finished = true,
                faction_war_loyalpoint = 12,
            },
        };

        byte[] raw = msg.encode();
        // Zero-packing works in 8-byte groups, so unpacking can leave padding; only the first
        // raw.Length bytes are compared.
        byte[] unpacked = SprotoPack.unpack(SprotoPack.pack(raw));
        Assert.Equal(raw, unpacked[..raw.Length]);

        var back = new SprotoType.s2c.system_notify_player_base_info.request();
        // init returns the bytes it consumed; this must equal the encoded length, so the padding
        // is ignored.
        Assert.Equal(raw.Length, back.init(unpacked));
        BaseInfo b = back.base_info;
        Assert.Equal("player", b.name);
        Assert.Equal(5000000000L, b.player_id);
        Assert.Equal(new List<long> { 1, -2, 70000 }, b.package_selecting_card);
        Assert.Equal(-5, b.copper);
        Assert.Equal(0x7fff, b.gold);
        Assert.Equal(new[] { 101L, 102L }, b.avilable_card.ConvertAll(c => c.card_tag));
        Assert.Equal(new[] { 3L, 0L }, b.avilable_card.ConvertAll(c => c.num));
        Assert.Empty(b.unlock_system);
        Assert.False(b.guide_enable);
        // A false boolean is still marked present, unlike the never-set stone. mission_faction_exp
        // was never set and decodes to null, not to an empty list.
        Assert.True(b.HasGuide_enable);
        Assert.True(b.guide_all_finished);
        Assert.Equal(12, b.faction_war_loyalpoint);
        Assert.False(b.HasStone);
        Assert.Null(b.mission_faction_exp);
        var set = Assert.Single(b.personal_card_set);
        Assert.Equal("牌组 A", set.card_set_name);
        Assert.True(set.card_set_avilable);
        Assert.Equal(30001, Assert.Single(set.leader).card_tag);
        Assert.Empty(set.other);

        // the generated (byte[]) constructor decodes as well
        Assert.Equal(5000000000L, new SprotoType.s2c.system_notify_player_base_info.request(raw).base_info.player_id);
        // Re-encoding the decoded message gives the same bytes, so decoding loses nothing this
        // message carries.
        Assert.Equal(raw, back.encode());
    }

    [Fact]
    public void MailItemHasTheSprotoByteLayout()
    {
        // recv_time is left unset, which produces the skip entry in the header.
        var mail = new MailBoxItem { mail_id = 100000, mail_read = true, mail_title = "hi" };

        byte[] expected =
        {
            4, 0,             // 4 slots
            0, 0,             // tag 0 mail_id: in data part
            1, 0,             // skip tag 1 (recv_time unset)
            4, 0,             // tag 2 mail_read: small int (1+1)*2
            0, 0,             // tag 3 mail_title: in data part
            4, 0, 0, 0, 0xa0, 0x86, 0x01, 0,   // 100000 as int32
            2, 0, 0, 0, (byte)'h', (byte)'i',
        };
        // The encoding must match byte for byte; header slots follow tag order, and data-part
        // items follow slot order.
        Assert.Equal(expected, mail.encode());

        // 0-packing: groups of 8 bytes -> non-zero bitmap + non-zero bytes
        Assert.Equal(new byte[] { 0x51, 4, 1, 4, 0xc4, 4, 0xa0, 0x86, 0xc5, 1, 2, (byte)'h', (byte)'i' },
            SprotoPack.pack(expected));
    }
}
