public sealed partial class ProtocolV2Serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Turns a ClientShowType into protobuf output: a field header, then an int32 varint. Each case
    /// writes back the very integer it matched, so the number on the wire always equals the enum's
    /// underlying value. The switch works as an allow-list rather than a translation table: only
    /// the six listed values can be written, and any other value goes to the default branch. Read
    /// below accepts the same six numbers, so Write followed by Read returns the enum value that
    /// went in.
    /// </summary>
    private static void Write(protocol.v2.ClientShowType value, ProtoBuf.ProtoWriter dest)
        {
            // The header goes out before the switch, so it is written for every value, including
            // ones that later fail. Field 1 with the varint wire type encodes as the single tag
            // byte 0x08, that is (1 << 3) | 0. Read does not consume a header, so code reading
            // this value back must have read the field header itself before calling it.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // A switch on constants matches by value, not by position. Adding a ClientShowType
            // member needs a case here and a matching case in Read. Without the case here, writing
            // the new value throws; without the case in Read, the new number is rejected when
            // read.
            switch(value)
            {
                // The cast sits in an unchecked context, so the constant -1 converts to the enum
                // type without a compile-time range check.
                case unchecked((protocol.v2.ClientShowType)(-1)):
                    // WriteInt32 sign-extends a negative int32 to 64 bits before varint encoding.
                    // The value -1 therefore takes ten bytes on the wire (nine 0xFF bytes, then
                    // 0x01), while 0 to 3 take one byte each.
                    ProtoBuf.ProtoWriter.WriteInt32(-1, dest);
                    break;
                // Zero is still written explicitly, because the header was already emitted. A
                // default-valued ClientShowType produces two bytes, 0x08 0x00, not an empty field.
                case (protocol.v2.ClientShowType)0:
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case (protocol.v2.ClientShowType)1:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case (protocol.v2.ClientShowType)2:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case (protocol.v2.ClientShowType)3:
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                // The value 1000 is above 127, so it needs two varint bytes. 1000 = 7 * 128 + 104,
                // which gives 0xE8 (104 with the continuation bit set) followed by 0x07. No case
                // lies between 3 and 1000, so a value such as (ClientShowType)4 falls through to
                // default.
                case (protocol.v2.ClientShowType)1000:
                    ProtoBuf.ProtoWriter.WriteInt32(1000, dest);
                    break;
                // This branch catches every value not listed above. That includes numbers cast
                // straight from int, such as (ClientShowType)4, and combinations of members.
                default:
                    // The writer and the rejected value are passed to the library's enum error
                    // helper. By this point the field header from before the switch is already in
                    // dest.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    // The break is required because C# forbids falling out of a case and cannot
                    // see that the helper call does not return normally.
                    break;
            }
        }
    /// <summary>
    /// Maps one int32 read from the current field back to a ClientShowType. The incoming value is
    /// the caller's current value. Every listed number replaces it, and the method returns the
    /// result so the caller can store it. Because the switch repeats the allow-list from Write,
    /// only the six known numbers ever become enum values.
    /// </summary>
    private static protocol.v2.ClientShowType Read(protocol.v2.ClientShowType value, global::ProtoBuf.ProtoReader source)
        {
            // ReadInt32 decodes according to the wire type set by the field header the caller
            // already read. The ten-byte encoding that Write produces for -1 decodes back to -1
            // here.
            int number = source.ReadInt32();
            // The raw number is tested against the same six constants Write emits. That keeps the
            // round trip exact: whatever Write accepted, this switch accepts.
            switch(number)
            {
                // This pairs with the ten-byte negative encoding written above, so -1 survives the
                // round trip unchanged.
                case -1: value = unchecked((protocol.v2.ClientShowType)(-1)); break;
                case 0: value = (protocol.v2.ClientShowType)0; break;
                case 1: value = (protocol.v2.ClientShowType)1; break;
                case 2: value = (protocol.v2.ClientShowType)2; break;
                case 3: value = (protocol.v2.ClientShowType)3; break;
                // The bytes 0xE8 0x07 decode as 104 + 7 * 128 = 1000, which lands in this case.
                case 1000: value = (protocol.v2.ClientShowType)1000; break;
                // A number outside the list, such as 4 or 999, is reported with the enum type and
                // the raw number. An unknown value from the stream is never quietly cast into the
                // enum.
                default: source.ThrowEnumException(typeof(protocol.v2.ClientShowType), number); break;
            }
            // For any listed number, value now holds the freshly read enum, not the one passed in.
            return value;
        }
    /// <summary>
    /// Writes a CommandID the same way ClientShowType is written: the field 1 varint header, then
    /// the matched integer. Only the values named in the cases can be serialized, and each one is
    /// written as its own number. There is no remapping, so the wire value can be read straight off
    /// the case label.
    /// </summary>
    private static void Write(protocol.v2.CommandID value, ProtoBuf.ProtoWriter dest)
        {
            // This produces the same 0x08 tag byte as the ClientShowType writer, and it is emitted
            // before the value is checked against the list.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // The cases are not all in numeric order; for example, 4400 to 4409 come after 4466. A
            // C# switch on distinct constants matches regardless of order, and the compiler
            // rejects duplicate labels. A new CommandID can go anywhere in the list, but its label
            // must be unique.
            switch(value)
            {
                // Values 0 to 3 each fit in one varint byte, so header plus value is two bytes,
                // for example 0x08 0x01 for 1.
                case (protocol.v2.CommandID)0:
                    ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    break;
                case (protocol.v2.CommandID)1:
                    ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    break;
                case (protocol.v2.CommandID)2:
                    ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    break;
                case (protocol.v2.CommandID)3:
                    ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    break;
                // 16 is still below 128, so it is a single varint byte, 0x10.
                case (protocol.v2.CommandID)16:
                    ProtoBuf.ProtoWriter.WriteInt32(16, dest);
                    break;
                // The values from 257 through 267 form a contiguous run, and each takes two varint
                // bytes. For 258: 258 & 0x7F = 2, and with the continuation bit that gives 0x82;
                // 258 >> 7 = 2 gives 0x02, so the bytes are 0x82 0x02.
                case (protocol.v2.CommandID)257:
                    ProtoBuf.ProtoWriter.WriteInt32(257, dest);
                    break;
                case (protocol.v2.CommandID)258:
                    ProtoBuf.ProtoWriter.WriteInt32(258, dest);
                    break;
                case (protocol.v2.CommandID)259:
                    ProtoBuf.ProtoWriter.WriteInt32(259, dest);
                    break;
                case (protocol.v2.CommandID)260:
                    ProtoBuf.ProtoWriter.WriteInt32(260, dest);
                    break;
                case (protocol.v2.CommandID)261:
                    ProtoBuf.ProtoWriter.WriteInt32(261, dest);
                    break;
                case (protocol.v2.CommandID)262:
                    ProtoBuf.ProtoWriter.WriteInt32(262, dest);
                    break;
                case (protocol.v2.CommandID)263:
                    ProtoBuf.ProtoWriter.WriteInt32(263, dest);
                    break;
                case (protocol.v2.CommandID)264:
                    ProtoBuf.ProtoWriter.WriteInt32(264, dest);
                    break;
                case (protocol.v2.CommandID)265:
                    ProtoBuf.ProtoWriter.WriteInt32(265, dest);
                    break;
                case (protocol.v2.CommandID)266:
                    ProtoBuf.ProtoWriter.WriteInt32(266, dest);
                    break;
                case (protocol.v2.CommandID)267:
                    ProtoBuf.ProtoWriter.WriteInt32(267, dest);
                    break;
                // A contiguous run from 336 to 343. There is no case for 344, so (CommandID)344
                // reaches the default branch.
                case (protocol.v2.CommandID)336:
                    ProtoBuf.ProtoWriter.WriteInt32(336, dest);
                    break;
                case (protocol.v2.CommandID)337:
                    ProtoBuf.ProtoWriter.WriteInt32(337, dest);
                    break;
                case (protocol.v2.CommandID)338:
                    ProtoBuf.ProtoWriter.WriteInt32(338, dest);
                    break;
                case (protocol.v2.CommandID)339:
                    ProtoBuf.ProtoWriter.WriteInt32(339, dest);
                    break;
                case (protocol.v2.CommandID)340:
                    ProtoBuf.ProtoWriter.WriteInt32(340, dest);
                    break;
                case (protocol.v2.CommandID)341:
                    ProtoBuf.ProtoWriter.WriteInt32(341, dest);
                    break;
                case (protocol.v2.CommandID)342:
                    ProtoBuf.ProtoWriter.WriteInt32(342, dest);
                    break;
                case (protocol.v2.CommandID)343:
                    ProtoBuf.ProtoWriter.WriteInt32(343, dest);
                    break;
                // Only 345 and 346 are listed here; the next case label is 354, so numbers 347 to
                // 353 are rejected.
                case (protocol.v2.CommandID)345:
                    ProtoBuf.ProtoWriter.WriteInt32(345, dest);
                    break;
                case (protocol.v2.CommandID)346:
                    ProtoBuf.ProtoWriter.WriteInt32(346, dest);
                    break;
                // A contiguous run from 354 to 366. 367 has no case and is rejected.
                case (protocol.v2.CommandID)354:
                    ProtoBuf.ProtoWriter.WriteInt32(354, dest);
                    break;
                case (protocol.v2.CommandID)355:
                    ProtoBuf.ProtoWriter.WriteInt32(355, dest);
                    break;
                case (protocol.v2.CommandID)356:
                    ProtoBuf.ProtoWriter.WriteInt32(356, dest);
                    break;
                case (protocol.v2.CommandID)357:
                    ProtoBuf.ProtoWriter.WriteInt32(357, dest);
                    break;
                case (protocol.v2.CommandID)358:
                    ProtoBuf.ProtoWriter.WriteInt32(358, dest);
                    break;
                case (protocol.v2.CommandID)359:
                    ProtoBuf.ProtoWriter.WriteInt32(359, dest);
                    break;
                case (protocol.v2.CommandID)360:
                    ProtoBuf.ProtoWriter.WriteInt32(360, dest);
                    break;
                case (protocol.v2.CommandID)361:
                    ProtoBuf.ProtoWriter.WriteInt32(361, dest);
                    break;
                case (protocol.v2.CommandID)362:
                    ProtoBuf.ProtoWriter.WriteInt32(362, dest);
                    break;
                case (protocol.v2.CommandID)363:
                    ProtoBuf.ProtoWriter.WriteInt32(363, dest);
                    break;
                case (protocol.v2.CommandID)364:
                    ProtoBuf.ProtoWriter.WriteInt32(364, dest);
                    break;
                case (protocol.v2.CommandID)365:
                    ProtoBuf.ProtoWriter.WriteInt32(365, dest);
                    break;
                case (protocol.v2.CommandID)366:
                    ProtoBuf.ProtoWriter.WriteInt32(366, dest);
                    break;
                // A contiguous run from 368 to 382. 383 has no case.
                case (protocol.v2.CommandID)368:
                    ProtoBuf.ProtoWriter.WriteInt32(368, dest);
                    break;
                case (protocol.v2.CommandID)369:
                    ProtoBuf.ProtoWriter.WriteInt32(369, dest);
                    break;
                case (protocol.v2.CommandID)370:
                    ProtoBuf.ProtoWriter.WriteInt32(370, dest);
                    break;
                case (protocol.v2.CommandID)371:
                    ProtoBuf.ProtoWriter.WriteInt32(371, dest);
                    break;
                case (protocol.v2.CommandID)372:
                    ProtoBuf.ProtoWriter.WriteInt32(372, dest);
                    break;
                case (protocol.v2.CommandID)373:
                    ProtoBuf.ProtoWriter.WriteInt32(373, dest);
                    break;
                case (protocol.v2.CommandID)374:
                    ProtoBuf.ProtoWriter.WriteInt32(374, dest);
                    break;
                case (protocol.v2.CommandID)375:
                    ProtoBuf.ProtoWriter.WriteInt32(375, dest);
                    break;
                case (protocol.v2.CommandID)376:
                    ProtoBuf.ProtoWriter.WriteInt32(376, dest);
                    break;
                case (protocol.v2.CommandID)377:
                    ProtoBuf.ProtoWriter.WriteInt32(377, dest);
                    break;
                case (protocol.v2.CommandID)378:
                    ProtoBuf.ProtoWriter.WriteInt32(378, dest);
                    break;
                case (protocol.v2.CommandID)379:
                    ProtoBuf.ProtoWriter.WriteInt32(379, dest);
                    break;
                case (protocol.v2.CommandID)380:
                    ProtoBuf.ProtoWriter.WriteInt32(380, dest);
                    break;
                case (protocol.v2.CommandID)381:
                    ProtoBuf.ProtoWriter.WriteInt32(381, dest);
                    break;
                case (protocol.v2.CommandID)382:
                    ProtoBuf.ProtoWriter.WriteInt32(382, dest);
                    break;
                // A contiguous run from 384 to 393, the last of the values below 768.
                case (protocol.v2.CommandID)384:
                    ProtoBuf.ProtoWriter.WriteInt32(384, dest);
                    break;
                case (protocol.v2.CommandID)385:
                    ProtoBuf.ProtoWriter.WriteInt32(385, dest);
                    break;
                case (protocol.v2.CommandID)386:
                    ProtoBuf.ProtoWriter.WriteInt32(386, dest);
                    break;
                case (protocol.v2.CommandID)387:
                    ProtoBuf.ProtoWriter.WriteInt32(387, dest);
                    break;
                case (protocol.v2.CommandID)388:
                    ProtoBuf.ProtoWriter.WriteInt32(388, dest);
                    break;
                case (protocol.v2.CommandID)389:
                    ProtoBuf.ProtoWriter.WriteInt32(389, dest);
                    break;
                case (protocol.v2.CommandID)390:
                    ProtoBuf.ProtoWriter.WriteInt32(390, dest);
                    break;
                case (protocol.v2.CommandID)391:
                    ProtoBuf.ProtoWriter.WriteInt32(391, dest);
                    break;
                case (protocol.v2.CommandID)392:
                    ProtoBuf.ProtoWriter.WriteInt32(392, dest);
                    break;
                case (protocol.v2.CommandID)393:
                    ProtoBuf.ProtoWriter.WriteInt32(393, dest);
                    break;
                // 768 is exactly 6 * 128, so its varint is 0x80 0x06: a zero low group with the
                // continuation bit, then 6.
                case (protocol.v2.CommandID)768:
                    ProtoBuf.ProtoWriter.WriteInt32(768, dest);
                    break;
                // A contiguous run from 1024 to 1033.
                case (protocol.v2.CommandID)1024:
                    ProtoBuf.ProtoWriter.WriteInt32(1024, dest);
                    break;
                case (protocol.v2.CommandID)1025:
                    ProtoBuf.ProtoWriter.WriteInt32(1025, dest);
                    break;
                case (protocol.v2.CommandID)1026:
                    ProtoBuf.ProtoWriter.WriteInt32(1026, dest);
                    break;
                case (protocol.v2.CommandID)1027:
                    ProtoBuf.ProtoWriter.WriteInt32(1027, dest);
                    break;
                case (protocol.v2.CommandID)1028:
                    ProtoBuf.ProtoWriter.WriteInt32(1028, dest);
                    break;
                case (protocol.v2.CommandID)1029:
                    ProtoBuf.ProtoWriter.WriteInt32(1029, dest);
                    break;
                case (protocol.v2.CommandID)1030:
                    ProtoBuf.ProtoWriter.WriteInt32(1030, dest);
                    break;
                case (protocol.v2.CommandID)1031:
                    ProtoBuf.ProtoWriter.WriteInt32(1031, dest);
                    break;
                case (protocol.v2.CommandID)1032:
                    ProtoBuf.ProtoWriter.WriteInt32(1032, dest);
                    break;
                case (protocol.v2.CommandID)1033:
                    ProtoBuf.ProtoWriter.WriteInt32(1033, dest);
                    break;
                // 1792 is listed on its own, with no neighbours.
                case (protocol.v2.CommandID)1792:
                    ProtoBuf.ProtoWriter.WriteInt32(1792, dest);
                    break;
                // A contiguous run from 4387 to 4393.
                case (protocol.v2.CommandID)4387:
                    ProtoBuf.ProtoWriter.WriteInt32(4387, dest);
                    break;
                case (protocol.v2.CommandID)4388:
                    ProtoBuf.ProtoWriter.WriteInt32(4388, dest);
                    break;
                case (protocol.v2.CommandID)4389:
                    ProtoBuf.ProtoWriter.WriteInt32(4389, dest);
                    break;
                case (protocol.v2.CommandID)4390:
                    ProtoBuf.ProtoWriter.WriteInt32(4390, dest);
                    break;
                case (protocol.v2.CommandID)4391:
                    ProtoBuf.ProtoWriter.WriteInt32(4391, dest);
                    break;
                case (protocol.v2.CommandID)4392:
                    ProtoBuf.ProtoWriter.WriteInt32(4392, dest);
                    break;
                case (protocol.v2.CommandID)4393:
                    ProtoBuf.ProtoWriter.WriteInt32(4393, dest);
                    break;
                // The cases 4464 to 4466 here, together with 4467 to 4477 further down, make one
                // unbroken run split across two places in the switch. A value missing from that
                // range would need to be checked in both places.
                case (protocol.v2.CommandID)4464:
                    ProtoBuf.ProtoWriter.WriteInt32(4464, dest);
                    break;
                case (protocol.v2.CommandID)4465:
                    ProtoBuf.ProtoWriter.WriteInt32(4465, dest);
                    break;
                case (protocol.v2.CommandID)4466:
                    ProtoBuf.ProtoWriter.WriteInt32(4466, dest);
                    break;
                // These labels are listed out of order (4400, 4405, 4401, 4403, 4404), and 4402
                // has no case. Order does not matter for matching, but 4402 is rejected.
                case (protocol.v2.CommandID)4400:
                    ProtoBuf.ProtoWriter.WriteInt32(4400, dest);
                    break;
                case (protocol.v2.CommandID)4405:
                    ProtoBuf.ProtoWriter.WriteInt32(4405, dest);
                    break;
                case (protocol.v2.CommandID)4401:
                    ProtoBuf.ProtoWriter.WriteInt32(4401, dest);
                    break;
                case (protocol.v2.CommandID)4403:
                    ProtoBuf.ProtoWriter.WriteInt32(4403, dest);
                    break;
                case (protocol.v2.CommandID)4404:
                    ProtoBuf.ProtoWriter.WriteInt32(4404, dest);
                    break;
                case (protocol.v2.CommandID)4406:
                    ProtoBuf.ProtoWriter.WriteInt32(4406, dest);
                    break;
                case (protocol.v2.CommandID)4407:
                    ProtoBuf.ProtoWriter.WriteInt32(4407, dest);
                    break;
                case (protocol.v2.CommandID)4408:
                    ProtoBuf.ProtoWriter.WriteInt32(4408, dest);
                    break;
                case (protocol.v2.CommandID)4409:
                    ProtoBuf.ProtoWriter.WriteInt32(4409, dest);
                    break;
                // 4416 to 4419 are contiguous. 4425 follows alone, so 4420 to 4424 are rejected.
                case (protocol.v2.CommandID)4416:
                    ProtoBuf.ProtoWriter.WriteInt32(4416, dest);
                    break;
                case (protocol.v2.CommandID)4417:
                    ProtoBuf.ProtoWriter.WriteInt32(4417, dest);
                    break;
                case (protocol.v2.CommandID)4418:
                    ProtoBuf.ProtoWriter.WriteInt32(4418, dest);
                    break;
                case (protocol.v2.CommandID)4419:
                    ProtoBuf.ProtoWriter.WriteInt32(4419, dest);
                    break;
                case (protocol.v2.CommandID)4425:
                    ProtoBuf.ProtoWriter.WriteInt32(4425, dest);
                    break;
                // A contiguous run from 4432 to 4441.
                case (protocol.v2.CommandID)4432:
                    ProtoBuf.ProtoWriter.WriteInt32(4432, dest);
                    break;
                case (protocol.v2.CommandID)4433:
                    ProtoBuf.ProtoWriter.WriteInt32(4433, dest);
                    break;
                case (protocol.v2.CommandID)4434:
                    ProtoBuf.ProtoWriter.WriteInt32(4434, dest);
                    break;
                case (protocol.v2.CommandID)4435:
                    ProtoBuf.ProtoWriter.WriteInt32(4435, dest);
                    break;
                case (protocol.v2.CommandID)4436:
                    ProtoBuf.ProtoWriter.WriteInt32(4436, dest);
                    break;
                case (protocol.v2.CommandID)4437:
                    ProtoBuf.ProtoWriter.WriteInt32(4437, dest);
                    break;
                case (protocol.v2.CommandID)4438:
                    ProtoBuf.ProtoWriter.WriteInt32(4438, dest);
                    break;
                case (protocol.v2.CommandID)4439:
                    ProtoBuf.ProtoWriter.WriteInt32(4439, dest);
                    break;
                case (protocol.v2.CommandID)4440:
                    ProtoBuf.ProtoWriter.WriteInt32(4440, dest);
                    break;
                case (protocol.v2.CommandID)4441:
                    ProtoBuf.ProtoWriter.WriteInt32(4441, dest);
                    break;
                // 4448 to 4453 are listed, then 4455 to 4457. 4454 has no case and goes to
                // default.
                case (protocol.v2.CommandID)4448:
                    ProtoBuf.ProtoWriter.WriteInt32(4448, dest);
                    break;
                case (protocol.v2.CommandID)4449:
                    ProtoBuf.ProtoWriter.WriteInt32(4449, dest);
                    break;
                case (protocol.v2.CommandID)4450:
                    ProtoBuf.ProtoWriter.WriteInt32(4450, dest);
                    break;
                case (protocol.v2.CommandID)4451:
                    ProtoBuf.ProtoWriter.WriteInt32(4451, dest);
                    break;
                case (protocol.v2.CommandID)4452:
                    ProtoBuf.ProtoWriter.WriteInt32(4452, dest);
                    break;
                case (protocol.v2.CommandID)4453:
                    ProtoBuf.ProtoWriter.WriteInt32(4453, dest);
                    break;
                case (protocol.v2.CommandID)4455:
                    ProtoBuf.ProtoWriter.WriteInt32(4455, dest);
                    break;
                case (protocol.v2.CommandID)4456:
                    ProtoBuf.ProtoWriter.WriteInt32(4456, dest);
                    break;
                case (protocol.v2.CommandID)4457:
                    ProtoBuf.ProtoWriter.WriteInt32(4457, dest);
                    break;
                // These labels continue the run that began at 4464 above, reaching 4477.
                case (protocol.v2.CommandID)4467:
                    ProtoBuf.ProtoWriter.WriteInt32(4467, dest);
                    break;
                case (protocol.v2.CommandID)4468:
                    ProtoBuf.ProtoWriter.WriteInt32(4468, dest);
                    break;
                case (protocol.v2.CommandID)4469:
                    ProtoBuf.ProtoWriter.WriteInt32(4469, dest);
                    break;
                case (protocol.v2.CommandID)4470:
                    ProtoBuf.ProtoWriter.WriteInt32(4470, dest);
                    break;
                case (protocol.v2.CommandID)4471:
                    ProtoBuf.ProtoWriter.WriteInt32(4471, dest);
                    break;
                case (protocol.v2.CommandID)4472:
                    ProtoBuf.ProtoWriter.WriteInt32(4472, dest);
                    break;
                case (protocol.v2.CommandID)4473:
                    ProtoBuf.ProtoWriter.WriteInt32(4473, dest);
                    break;
                case (protocol.v2.CommandID)4474:
                    ProtoBuf.ProtoWriter.WriteInt32(4474, dest);
                    break;
                case (protocol.v2.CommandID)4475:
                    ProtoBuf.ProtoWriter.WriteInt32(4475, dest);
                    break;
                case (protocol.v2.CommandID)4476:
                    ProtoBuf.ProtoWriter.WriteInt32(4476, dest);
                    break;
                case (protocol.v2.CommandID)4477:
                    ProtoBuf.ProtoWriter.WriteInt32(4477, dest);
                    break;
                // A contiguous run from 4480 to 4494. 4495 has no case.
                case (protocol.v2.CommandID)4480:
                    ProtoBuf.ProtoWriter.WriteInt32(4480, dest);
                    break;
                case (protocol.v2.CommandID)4481:
                    ProtoBuf.ProtoWriter.WriteInt32(4481, dest);
                    break;
                case (protocol.v2.CommandID)4482:
                    ProtoBuf.ProtoWriter.WriteInt32(4482, dest);
                    break;
                case (protocol.v2.CommandID)4483:
                    ProtoBuf.ProtoWriter.WriteInt32(4483, dest);
                    break;
                case (protocol.v2.CommandID)4484:
                    ProtoBuf.ProtoWriter.WriteInt32(4484, dest);
                    break;
                case (protocol.v2.CommandID)4485:
                    ProtoBuf.ProtoWriter.WriteInt32(4485, dest);
                    break;
                case (protocol.v2.CommandID)4486:
                    ProtoBuf.ProtoWriter.WriteInt32(4486, dest);
                    break;
                case (protocol.v2.CommandID)4487:
                    ProtoBuf.ProtoWriter.WriteInt32(4487, dest);
                    break;
                case (protocol.v2.CommandID)4488:
                    ProtoBuf.ProtoWriter.WriteInt32(4488, dest);
                    break;
                case (protocol.v2.CommandID)4489:
                    ProtoBuf.ProtoWriter.WriteInt32(4489, dest);
                    break;
                case (protocol.v2.CommandID)4490:
                    ProtoBuf.ProtoWriter.WriteInt32(4490, dest);
                    break;
                case (protocol.v2.CommandID)4491:
                    ProtoBuf.ProtoWriter.WriteInt32(4491, dest);
                    break;
                case (protocol.v2.CommandID)4492:
                    ProtoBuf.ProtoWriter.WriteInt32(4492, dest);
                    break;
                case (protocol.v2.CommandID)4493:
                    ProtoBuf.ProtoWriter.WriteInt32(4493, dest);
                    break;
                case (protocol.v2.CommandID)4494:
                    ProtoBuf.ProtoWriter.WriteInt32(4494, dest);
                    break;
                // 4496 and 4497 are listed, then 4500 to 4502. 4498 and 4499 are rejected.
                case (protocol.v2.CommandID)4496:
                    ProtoBuf.ProtoWriter.WriteInt32(4496, dest);
                    break;
                case (protocol.v2.CommandID)4497:
                    ProtoBuf.ProtoWriter.WriteInt32(4497, dest);
                    break;
                case (protocol.v2.CommandID)4500:
                    ProtoBuf.ProtoWriter.WriteInt32(4500, dest);
                    break;
                case (protocol.v2.CommandID)4501:
                    ProtoBuf.ProtoWriter.WriteInt32(4501, dest);
                    break;
                case (protocol.v2.CommandID)4502:
                    ProtoBuf.ProtoWriter.WriteInt32(4502, dest);
                    break;
                // A contiguous run from 4864 to 4877.
                case (protocol.v2.CommandID)4864:
                    ProtoBuf.ProtoWriter.WriteInt32(4864, dest);
                    break;
                case (protocol.v2.CommandID)4865:
                    ProtoBuf.ProtoWriter.WriteInt32(4865, dest);
                    break;
                case (protocol.v2.CommandID)4866:
                    ProtoBuf.ProtoWriter.WriteInt32(4866, dest);
                    break;
                case (protocol.v2.CommandID)4867:
                    ProtoBuf.ProtoWriter.WriteInt32(4867, dest);
                    break;
                case (protocol.v2.CommandID)4868:
                    ProtoBuf.ProtoWriter.WriteInt32(4868, dest);
                    break;
                case (protocol.v2.CommandID)4869:
                    ProtoBuf.ProtoWriter.WriteInt32(4869, dest);
                    break;
                case (protocol.v2.CommandID)4870:
                    ProtoBuf.ProtoWriter.WriteInt32(4870, dest);
                    break;
                case (protocol.v2.CommandID)4871:
                    ProtoBuf.ProtoWriter.WriteInt32(4871, dest);
                    break;
                case (protocol.v2.CommandID)4872:
                    ProtoBuf.ProtoWriter.WriteInt32(4872, dest);
                    break;
                case (protocol.v2.CommandID)4873:
                    ProtoBuf.ProtoWriter.WriteInt32(4873, dest);
                    break;
                case (protocol.v2.CommandID)4874:
                    ProtoBuf.ProtoWriter.WriteInt32(4874, dest);
                    break;
                case (protocol.v2.CommandID)4875:
                    ProtoBuf.ProtoWriter.WriteInt32(4875, dest);
                    break;
                case (protocol.v2.CommandID)4876:
                    ProtoBuf.ProtoWriter.WriteInt32(4876, dest);
                    break;
                case (protocol.v2.CommandID)4877:
                    ProtoBuf.ProtoWriter.WriteInt32(4877, dest);
                    break;
                // A contiguous run from 5120 to 5123.
                case (protocol.v2.CommandID)5120:
                    ProtoBuf.ProtoWriter.WriteInt32(5120, dest);
                    break;
                case (protocol.v2.CommandID)5121:
                    ProtoBuf.ProtoWriter.WriteInt32(5121, dest);
                    break;
                case (protocol.v2.CommandID)5122:
                    ProtoBuf.ProtoWriter.WriteInt32(5122, dest);
                    break;
                case (protocol.v2.CommandID)5123:
                    ProtoBuf.ProtoWriter.WriteInt32(5123, dest);
                    break;
                // 5377 is the largest listed value: 5377 = 42 * 128 + 1, so its bytes are 0x81
                // 0x2A. Every listed CommandID lies between 0 and 5377, well under 16384, so none
                // needs more than two varint bytes after the tag.
                case (protocol.v2.CommandID)5376:
                    ProtoBuf.ProtoWriter.WriteInt32(5376, dest);
                    break;
                case (protocol.v2.CommandID)5377:
                    ProtoBuf.ProtoWriter.WriteInt32(5377, dest);
                    break;
                // This branch catches any CommandID not listed, including gaps inside the ranges
                // such as 344, 4402 or 4454, and values cast directly from int.
                default:
                    // The rejected value is passed to the library's enum error helper together
                    // with the writer. The tag byte from the header line has already gone to dest
                    // when this runs.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                    break;
            }
        }
}
