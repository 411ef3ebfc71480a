/*
 * Checks that the ProtocolV2Serializer model round-trips nested messages, a long field and a bare
 * enum, and that it throws on values it cannot map. Bytes writes a value through the shared model
 * into a MemoryStream and returns the buffer, and Back reads a buffer as the requested type, so
 * each assertion sees a full write-then-read pass.
 */
using System;
using System.IO;
using ProtoBuf;
using protocol.v2;
using Xunit;

public class ProtocolSerializerTests
{
    static readonly ProtocolV2Serializer model = new ProtocolV2Serializer();

    static byte[] Bytes(object value)
    {
        var ms = new MemoryStream();
        model.Serialize(ms, value);
        return ms.ToArray();
    }

    /// <summary>
    /// Passing null as the existing value makes the model build a fresh T from the stream.
    /// </summary>
    static T Back<T>(byte[] data) => (T)model.Deserialize(new MemoryStream(data), null, typeof(T));

    /// <summary>
    /// A derived player type; writing one inside EnterWorldAnswer must fail with a sub-type error.
    /// </summary>
    class SubPlayer : LocalPlayerInfo { }

    [Fact]
    public void MessagesRoundTripAcrossPieces()
    {
        var answer = new EnterWorldAnswer { isWaiting = false, clientSetting = "{}", player = new LocalPlayerInfo { uid = 7, name = "ann", gold = -5, equips = new EquipInfo() } };
        answer.player.equips.equipMap.Add(new IntStrME { key = 3, value = "hat" });
        var back = Back<EnterWorldAnswer>(Bytes(answer));
        Assert.Equal("{}", back.clientSetting);
        Assert.Equal((7, "ann", -5), (back.player.uid, back.player.name, back.player.gold));
        Assert.Equal((3, "hat"), (back.player.equips.equipMap[0].key, back.player.equips.equipMap[0].value));

        // 1L << 40 is beyond the int range, so this checks that the long field keeps its upper
        // bits.
        var attrib = Back<PlayerModifyAttribAnswer>(Bytes(new PlayerModifyAttribAnswer { type = AttribType.WALLET, data = 1L << 40 }));
        Assert.Equal((AttribType.WALLET, 1L << 40), (attrib.type, attrib.data));

        Assert.Equal(CreateRoleErrorCode.SYSTEM_ERROR, Back<CreateRoleErrorCode>(Bytes(CreateRoleErrorCode.SYSTEM_ERROR)));
    }

    [Fact]
    public void SerializerRejectsWhatItDoesNotKnow()
    {
        Assert.Throws<ProtoException>(() => Bytes(new PlayerModifyAttribAnswer { type = (AttribType)99 }));
        Assert.Throws<ProtoException>(() => Back<PlayerModifyAttribAnswer>(new byte[] { 0x08, 99, 0x10, 0 }));
        Assert.Contains("sub-type", Assert.Throws<InvalidOperationException>(() => Bytes(new EnterWorldAnswer { player = new SubPlayer() })).Message);
        // Version is not a model type, so writing one and reading one, even from empty input, must
        // both throw.
        Assert.Contains("not expected", Assert.Throws<InvalidOperationException>(() => Bytes(new Version(1, 0))).Message);
        Assert.Contains("not expected", Assert.Throws<InvalidOperationException>(() => Back<Version>(new byte[0])).Message);
    }
}
