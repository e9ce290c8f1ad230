/*
 * Checks the protocol registry, which maps each message marker type to its numeric tag and each
 * tag to the request and response body types it decodes. It also checks that a zero-packed wire
 * packet splits into a package header and a body decoded by tag. The second test builds the packet
 * as header bytes followed by body bytes. After unpacking, it decodes the header first, because
 * the header's byte count tells where the body starts.
 */
using System.Linq;
using Sproto;
using Xunit;

public class ProtocolTests
{
    [Fact]
    public void RegistryMapsMarkersTagsAndPayloadTypes()
    {
        ProtocolFunctionDictionary p = Protocol.Instance.Protocol;
        // Indexing by marker type yields the tag: 101 for login, 1003 for the base-info push.
        Assert.Equal(101, p[typeof(Protocol.c2s.system_login)]);
        Assert.Equal(1003, p[typeof(Protocol.s2c.system_notify_player_base_info)]);

        var login = new SprotoType.c2s.system_login.request { account_id = "acc", version = "1.0" };
        var req = Assert.IsType<SprotoType.c2s.system_login.request>(p.GenRequest(101, login.encode()));
        Assert.Equal("acc", req.account_id);
        // uid was never set, so HasUid is false after decoding; an unset field stays distinct from
        // a default value.
        Assert.False(req.HasUid);

        var rsp = new SprotoType.c2s.system_login.response { result = 1, in_battle = true };
        var back = Assert.IsType<SprotoType.c2s.system_login.response>(p.GenResponse(101, rsp.encode()));
        Assert.True(back.in_battle);

        // tag-only entries carry no body type
        Assert.False(p.HasRequest(2));
        Assert.False(p.HasResponse(2));
        // For a tag with no request type, GenRequest returns null instead of decoding the given
        // bytes.
        Assert.Null(p.GenRequest(2, new byte[] { 0, 0 }));
        Assert.Null(p.GenRequest(1006, new byte[] { 0, 0 }));
        // Tag 1003 has only a request body, no response.
        Assert.True(p.HasRequest(1003));
        Assert.False(p.HasResponse(1003));
    }

    [Fact]
    public void PackedPacketSplitsIntoHeaderAndBody()
    {
        // one packet as the wire contract has it: pack(header ++ body)
        var header = new SprotoType.c2s.package { type = Protocol.c2s.system_login.Tag, session = 70000 };
        var body = new SprotoType.c2s.system_login.request { account_id = "acc", device_identify = "dev" };
        byte[] packet = SprotoPack.pack(header.encode().Concat(body.encode()).ToArray());

        byte[] data = SprotoPack.unpack(packet);
        var h = new SprotoType.c2s.package();
        // init returns the number of bytes the header used. Passing it as the offset makes
        // GenRequest decode the body right after the header. Session 70000 is above sproto's
        // inline small-integer range, so the header also has a data part.
        int used = h.init(data);
        Assert.Equal(101, h.type);
        Assert.Equal(70000, h.session);
        var r = (SprotoType.c2s.system_login.request)Protocol.Instance.Protocol.GenRequest((int)h.type, data, used);
        Assert.Equal("acc", r.account_id);
        Assert.Equal("dev", r.device_identify);
    }
}
