public sealed partial class ProtocolV2Serializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Turns a wire integer back into a CommandID through an explicit table rather than a cast, so
    /// only the numbers listed here are accepted. For example, wire 259 returns
    /// CREATE_ROLE_REQUEST, while 344 or 367, which fall in gaps between listed numbers, reach the
    /// default branch and throw.
    /// </summary>
    private static global::protocol.v2.CommandID Read(global::protocol.v2.CommandID value, global::ProtoBuf.ProtoReader source)
    {
        // ReadInt32 decodes the current field's varint as a signed 32-bit value; the field header
        // must already have been consumed by the caller, since only the value is read here.
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
            // Each enum member needs its own case here: a member whose number has no case is
            // rejected on read even if a writer produces it.
            case 0 : return global::protocol.v2.CommandID.ALERT_NOTIFY;
            case 1 : return global::protocol.v2.CommandID.WELCOME_NOTIFY;
            case 2 : return global::protocol.v2.CommandID.LOGIN_REQUEST;
            case 3 : return global::protocol.v2.CommandID.LOGIN_ANSWER;
            case 16 : return global::protocol.v2.CommandID.SYSTEM_TIME_NOTIFY;
            case 257 : return global::protocol.v2.CommandID.WORLD_LOGIN_REQUEST;
            case 258 : return global::protocol.v2.CommandID.WORLD_LOGIN_ANSWER;
            case 259 : return global::protocol.v2.CommandID.CREATE_ROLE_REQUEST;
            case 260 : return global::protocol.v2.CommandID.CREATE_ROLE_ANSWER;
            case 261 : return global::protocol.v2.CommandID.ENTER_WORLD_REQUEST;
            case 262 : return global::protocol.v2.CommandID.ENTER_WORLD_ANSWER;
            case 263 : return global::protocol.v2.CommandID.WORLD_LOGOUT_REQUEST;
            case 264 : return global::protocol.v2.CommandID.WORLD_LOGOUT_NOTIFY;
            case 265 : return global::protocol.v2.CommandID.MARQUEE_INFO_NOTIFY;
            case 266 : return global::protocol.v2.CommandID.PLAYER_BOUND_ACOUNT_REQUST;
            case 267 : return global::protocol.v2.CommandID.PLAYER_BOUND_ACOUNT_ANSWER;
            case 336 : return global::protocol.v2.CommandID.PLAYER_MODIFY_ATTRIB;
            case 337 : return global::protocol.v2.CommandID.PLAYER_VAR_CHANGE_NOTIFY;
            case 338 : return global::protocol.v2.CommandID.PLAYER_VAR_CLEAR_NOTIFY;
            case 339 : return global::protocol.v2.CommandID.PLAYER_COUNTER_CHANGE_NOTIFY;
            case 340 : return global::protocol.v2.CommandID.CLIENT_SETTING_SAVE_REQUEST;
            case 341 : return global::protocol.v2.CommandID.CLIENT_SETTING_SAVE_ANSWER;
            case 342 : return global::protocol.v2.CommandID.SHOW_GAIN_NOTIFY;
            case 343 : return global::protocol.v2.CommandID.UPDATE_GPS_POST_REQUEST;
            case 345 : return global::protocol.v2.CommandID.PLAYER_LOSE_ITEM_REQUEST;
            case 346 : return global::protocol.v2.CommandID.PLAYER_LOSE_ITEM_ANSWER;
            case 354 : return global::protocol.v2.CommandID.PLAYER_SEED_DRAW_REQUEST;
            case 355 : return global::protocol.v2.CommandID.PLAYER_SEED_DRAW_ANSWER;
            case 356 : return global::protocol.v2.CommandID.PLAYER_USE_ITEM_REQUEST;
            case 357 : return global::protocol.v2.CommandID.PLAYER_USE_ITEM_ANSWER;
            case 358 : return global::protocol.v2.CommandID.PLAYER_BUY_ITEM_REQUEST;
            case 359 : return global::protocol.v2.CommandID.PLAYER_BUY_ITEM_ANSWER;
            case 360 : return global::protocol.v2.CommandID.PLAYER_MODIFY_NAME_REQUEST;
            case 361 : return global::protocol.v2.CommandID.PLAYER_MODIFY_NAME_ANSWER;
            case 362 : return global::protocol.v2.CommandID.PLAYER_CHANGE_ROLE_CD_INFO_NOTIFY;
            case 363 : return global::protocol.v2.CommandID.PLAYER_ROLE_CD_INFO_SYNC;
            case 364 : return global::protocol.v2.CommandID.PLAYER_CHANGE_EQUIP_REQUEST;
            case 365 : return global::protocol.v2.CommandID.PLAYER_CHANGE_EQUIP_ANSWER;
            case 366 : return global::protocol.v2.CommandID.PLAYER_CHANGE_EQUIP_NOTIFY;
            case 368 : return global::protocol.v2.CommandID.PLAYER_PERSONAL_DETAILS_REQUST;
            case 369 : return global::protocol.v2.CommandID.PLAYER_PERSONAL_DETAILS_ANSWER;
            case 370 : return global::protocol.v2.CommandID.PLAYER_EXCHANGE_GIFT_BAG_REQUST;
            case 371 : return global::protocol.v2.CommandID.PLAYER_EXCHANGE_GIFT_BAG_ANSWER;
            case 372 : return global::protocol.v2.CommandID.PLAYER_CHECK_FINISH_PAY_REQUEST;
            case 373 : return global::protocol.v2.CommandID.NEW_MSG_TYPE_COUNT_NOTIFY;
            case 374 : return global::protocol.v2.CommandID.PLAYER_RECYCLE_ITEM_REQUEST;
            case 375 : return global::protocol.v2.CommandID.PLAYER_RECYCLE_ITEM_ANSWER;
            case 376 : return global::protocol.v2.CommandID.PLAYER_GAME_RONDA_DATA_NOTIFY;
            case 377 : return global::protocol.v2.CommandID.PLAYER_FINISH_TASK_NOTIFY;
            case 378 : return global::protocol.v2.CommandID.PLAYER_FINISH_TASK_REQUST;
            case 379 : return global::protocol.v2.CommandID.PLAYER_FINISH_TASK_ANSWER;
            case 380 : return global::protocol.v2.CommandID.PLAYER_SEND_ALL_SERVER_MSG_REQUEST;
            case 381 : return global::protocol.v2.CommandID.PLAYER_SEND_ALL_SERVER_MSG_ANSWER;
            case 382 : return global::protocol.v2.CommandID.PLAYER_SEND_ALL_SERVER_MSG_NOTIFY;
            case 384 : return global::protocol.v2.CommandID.PLAYER_EDIT_INFORMATION_REQUEST;
            case 385 : return global::protocol.v2.CommandID.PLAYER_EDIT_INFORMATION_ANSWER;
            case 386 : return global::protocol.v2.CommandID.PLAYER_RECYCLE_SINGLE_ITEM_REQUEST;
            case 387 : return global::protocol.v2.CommandID.PLAYER_RECYCLE_SINGLE_ITEM_ANSWER;
            case 388 : return global::protocol.v2.CommandID.PLAYER_GET_COMPETITION_AWARD_REQUST;
            case 389 : return global::protocol.v2.CommandID.PLAYER_GET_COMPETITION_AWARD_ANSWER;
            case 390 : return global::protocol.v2.CommandID.PLAYER_CLIENT_OPERATE_REQUST;
            case 391 : return global::protocol.v2.CommandID.PLAYER_WITHDRAW_DEPOSIT_REQUST;
            case 392 : return global::protocol.v2.CommandID.PLAYER_WITHDRAW_DEPOSIT_ANSWER;
            case 393 : return global::protocol.v2.CommandID.PLAYER_CHANGE_MY_PHOTO_STATE_REQUST;
            case 768 : return global::protocol.v2.CommandID.DO_CLIENT_MACROS_NOTIFY;
            case 1024 : return global::protocol.v2.CommandID.GET_MAIL_LIST_REQUEST;
            case 1025 : return global::protocol.v2.CommandID.GET_MAIL_LIST_ANSWER;
            case 1026 : return global::protocol.v2.CommandID.READ_MAIL_REQUEST;
            case 1027 : return global::protocol.v2.CommandID.READ_MAIL_ANSWER;
            case 1028 : return global::protocol.v2.CommandID.GET_MAIL_ITEM_REQUEST;
            case 1029 : return global::protocol.v2.CommandID.GET_MAIL_ITEM_ANSWER;
            case 1030 : return global::protocol.v2.CommandID.DELETE_MAIL_REQUEST;
            case 1031 : return global::protocol.v2.CommandID.DELETE_MAIL_ANSWER;
            case 1032 : return global::protocol.v2.CommandID.GET_ALL_MAIL_ITEM_REQUEST;
            case 1033 : return global::protocol.v2.CommandID.GET_ALL_MAIL_ITEM_ANSWER;
            case 1792 : return global::protocol.v2.CommandID.UPDATE_REPOSITORY_NOTIFY;
            case 4387 : return global::protocol.v2.CommandID.GET_ROOM_REQUEST;
            case 4388 : return global::protocol.v2.CommandID.GET_ROOM_ANSWER;
            case 4389 : return global::protocol.v2.CommandID.CREATE_ROOM_REQUEST;
            case 4390 : return global::protocol.v2.CommandID.CREATE_ROOM_ANSWER;
            case 4391 : return global::protocol.v2.CommandID.ENTER_ROOM_REQUEST;
            case 4392 : return global::protocol.v2.CommandID.ENTER_ROOM_ANSWER;
            case 4393 : return global::protocol.v2.CommandID.ENTER_ROOM_NOTIFY;
            // Case labels are matched by value, so the 4464–4466 group sitting ahead of 4400 does
            // not change which member a number maps to; the numbers must stay unique or the switch
            // does not compile.
            case 4464 : return global::protocol.v2.CommandID.EXIT_ROOM_REQUEST;
            case 4465 : return global::protocol.v2.CommandID.EXIT_ROOM_ANSWER;
            case 4466 : return global::protocol.v2.CommandID.EXIT_ROOM_NOTIFY;
            case 4400 : return global::protocol.v2.CommandID.CHANGE_READY_REQUEST;
            case 4405 : return global::protocol.v2.CommandID.CHANGE_READY_NOTIFY;
            case 4401 : return global::protocol.v2.CommandID.SIT_REQUEST;
            case 4403 : return global::protocol.v2.CommandID.SIT_NOTIFY;
            case 4404 : return global::protocol.v2.CommandID.LEAVE_SIT_REQUEST;
            case 4406 : return global::protocol.v2.CommandID.LEAVE_SIT_NOTIFY;
            case 4407 : return global::protocol.v2.CommandID.END_BEGIN_GAME_NOTIFY;
            case 4408 : return global::protocol.v2.CommandID.SHIFTS_MIC_REQUEST;
            case 4409 : return global::protocol.v2.CommandID.SHIFTS_MIC_ANSWER;
            case 4416 : return global::protocol.v2.CommandID.GET_SHIFTS_MIC_REQUEST;
            case 4417 : return global::protocol.v2.CommandID.GET_SHIFTS_MIC_ANSWER;
            case 4418 : return global::protocol.v2.CommandID.GET_SPECTATOR_REQUEST;
            case 4419 : return global::protocol.v2.CommandID.GET_SPECTATOR_ANSWER;
            case 4425 : return global::protocol.v2.CommandID.GET_ROOMS_REQUEST;
            case 4432 : return global::protocol.v2.CommandID.GET_ROOMS_ANSWER;
            case 4433 : return global::protocol.v2.CommandID.READY_FINISH_NOTIFY;
            case 4434 : return global::protocol.v2.CommandID.END_READY_FINISH_NOTIFY;
            case 4435 : return global::protocol.v2.CommandID.BEGIN_GAME_NOTIFY;
            case 4436 : return global::protocol.v2.CommandID.EXEC_GAME_NOTIFY;
            case 4437 : return global::protocol.v2.CommandID.PLAYER_SPEAK_NOTIFY;
            case 4438 : return global::protocol.v2.CommandID.PLAYER_EXEC_REQUEST;
            case 4439 : return global::protocol.v2.CommandID.PLAYER_EXEC_ANSWER;
            case 4440 : return global::protocol.v2.CommandID.PLAYER_EXEC_NOTIFY;
            case 4441 : return global::protocol.v2.CommandID.END_GAME_NOTIFY;
            case 4448 : return global::protocol.v2.CommandID.PLAYER_END_SPEAK_NOTIFY;
            case 4449 : return global::protocol.v2.CommandID.STAND_NOTIFY;
            case 4450 : return global::protocol.v2.CommandID.PLAYER_END_SPEAK_REQUEST;
            case 4451 : return global::protocol.v2.CommandID.VOTE_NOTIFY;
            case 4452 : return global::protocol.v2.CommandID.JOB_DATA_NOTIFY;
            case 4453 : return global::protocol.v2.CommandID.CHANGE_PROCESS_TIME_NOFIFY;
            case 4455 : return global::protocol.v2.CommandID.PLAYER_SEND_MESSAGE_REQUEST;
            case 4456 : return global::protocol.v2.CommandID.PLAYER_SEND_MESSAGE_ANSWER;
            case 4457 : return global::protocol.v2.CommandID.PLAYER_SEND_MESSAGE_NOTIFY;
            case 4467 : return global::protocol.v2.CommandID.GET_ROOM_INFO_REQUEST;
            case 4468 : return global::protocol.v2.CommandID.GET_ROOM_INFO_ANSWER;
            case 4469 : return global::protocol.v2.CommandID.GET_LAST_ROOM_REQUEST;
            case 4470 : return global::protocol.v2.CommandID.GET_LAST_ROOM_ANSWER;
            case 4471 : return global::protocol.v2.CommandID.GET_ROOMS_BY_IDS_REQUEST;
            case 4472 : return global::protocol.v2.CommandID.GET_ROOMS_BY_IDS_ANSWER;
            case 4473 : return global::protocol.v2.CommandID.UPDATE_ROOMS_BY_IDS_REQUEST;
            case 4474 : return global::protocol.v2.CommandID.UPDATE_ROOMS_BY_IDS_ANSWER;
            case 4475 : return global::protocol.v2.CommandID.GET_NOW_PROCESS_INFO_REQUEST;
            case 4476 : return global::protocol.v2.CommandID.PLAYER_IN_BACKGROUND_REQUEST;
            case 4477 : return global::protocol.v2.CommandID.PLAYER_IN_BACKGROUND_NOTIFY;
            case 4480 : return global::protocol.v2.CommandID.GET_REMOTE_PLAYER_INFOS_REQUEST;
            case 4481 : return global::protocol.v2.CommandID.GET_REMOTE_PLAYER_INFOS_ANSWER;
            case 4482 : return global::protocol.v2.CommandID.ROOM_GAME_READY_NOTIFY;
            case 4483 : return global::protocol.v2.CommandID.GET_REPORT_LIST_REQUEST;
            case 4484 : return global::protocol.v2.CommandID.GET_REPORT_LIST_ANSWER;
            case 4485 : return global::protocol.v2.CommandID.GET_DETAIL_REPORT_REQUEST;
            case 4486 : return global::protocol.v2.CommandID.GET_DETAIL_REPORT_ANSWER;
            case 4487 : return global::protocol.v2.CommandID.VIP_KICKING_PLAYER_REQUEST;
            case 4488 : return global::protocol.v2.CommandID.VIP_KICKING_PLAYER_ANSWER;
            case 4489 : return global::protocol.v2.CommandID.VIP_KICKING_PLAYER_NOTIFY;
            case 4490 : return global::protocol.v2.CommandID.WILL_END_GAME_NOTIFY;
            case 4491 : return global::protocol.v2.CommandID.MATCHING_ROOM_REQUEST;
            case 4492 : return global::protocol.v2.CommandID.MATCHING_ROOM_NOTIFY;
            case 4493 : return global::protocol.v2.CommandID.MATCHING_STATE_CHANGE_REQUEST;
            case 4494 : return global::protocol.v2.CommandID.MATCHING_STATE_CHANGE_NOTIFY;
            case 4496 : return global::protocol.v2.CommandID.MATCHING_SUCCESS_NOTIFY;
            case 4497 : return global::protocol.v2.CommandID.REMATCHING_ROOM_NOTIFY;
            case 4500 : return global::protocol.v2.CommandID.QUIK_ENTER_ROOM_REQUEST;
            case 4501 : return global::protocol.v2.CommandID.RECORD_IDENTITY_REQUEST;
            case 4502 : return global::protocol.v2.CommandID.RECORD_IDENTITY_ANSWER;
            case 4864 : return global::protocol.v2.CommandID.PLAYER_FREIND_INFO_SYNC;
            case 4865 : return global::protocol.v2.CommandID.NEW_FREIND_INFO_NOTIFY;
            case 4866 : return global::protocol.v2.CommandID.PLAYER_APPLY_FREIND_INFO_SYNC;
            case 4867 : return global::protocol.v2.CommandID.NEW_APPLY_FREIND_INFO_NOTIFY;
            case 4868 : return global::protocol.v2.CommandID.DELETE_FREIND_INFO_NOTIFY;
            case 4869 : return global::protocol.v2.CommandID.APPLY_FRIEND_REQUST;
            case 4870 : return global::protocol.v2.CommandID.APPLY_FRIEND_ANSWER;
            case 4871 : return global::protocol.v2.CommandID.HANDLE_APPLY_FRIEND_REQUST;
            case 4872 : return global::protocol.v2.CommandID.HANDLE_APPLY_FRIEND_ANSWER;
            case 4873 : return global::protocol.v2.CommandID.DELETE_FRIEND_REQUST;
            case 4874 : return global::protocol.v2.CommandID.DELETE_FRIEND_ANSWER;
            case 4875 : return global::protocol.v2.CommandID.ONLINE_SYNC_NOTIFY;
            case 4876 : return global::protocol.v2.CommandID.FRIEND_EXEC_REQUEST;
            case 4877 : return global::protocol.v2.CommandID.FRIEND_ATTRI_CHANGE_NOTIFY;
            case 5120 : return global::protocol.v2.CommandID.INVITE_FRIEND_TO_ROOM_REQUST;
            case 5121 : return global::protocol.v2.CommandID.INVITE_FRIEND_TO_ROOM_ANSWER;
            case 5122 : return global::protocol.v2.CommandID.INVITE_FRIEND_TO_ROOM_NOTIFY;
            case 5123 : return global::protocol.v2.CommandID.REMOVE_APPLY_FREIND_INFO_NOTIFY;
            case 5376 : return global::protocol.v2.CommandID.GET_RANK_BY_PAGE_REQUEST;
            case 5377 : return global::protocol.v2.CommandID.GET_RANK_BY_PAGE_ANSWER;
            // Unlisted numbers are reported through ThrowEnumException with the offending value;
            // the return after it only gives every path a value for the compiler.
            default: source.ThrowEnumException(typeof(global::protocol.v2.CommandID), wireValue); return default(global::protocol.v2.CommandID);
        }
    }

    /// <summary>
    /// Writes lat as field 1 and lon as field 2, both as 8-byte fixed64 doubles and both
    /// unconditionally, so a coordinate of 0.0 still costs two 9-byte fields (one tag byte plus
    /// eight bytes). Anything captured as extension data on read is appended afterwards, which lets
    /// unknown fields survive a read-write round trip.
    /// </summary>
    private static void Write(global::protocol.v2.CoordinateInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact CoordinateInfo type is accepted; a derived instance is rejected through
        // ThrowUnexpectedSubtype instead of being written as its base type with its extra members
        // dropped.
        if(instance.GetType() != typeof(global::protocol.v2.CoordinateInfo)) ThrowUnexpectedSubtype(typeof(global::protocol.v2.CoordinateInfo), instance.GetType());
        double __lat = instance.lat;
        // Field 1 with wire type Fixed64 gives the tag byte (1 << 3) | 1 = 9; lon's tag below is
        // (2 << 3) | 1 = 17.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(__lat, dest);
        double __lon = instance.lon;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(__lon, dest);
        // Extension data is written after the known fields; on read it is gathered by the
        // AppendExtensionData call in the matching Read.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads field headers until ReadFieldHeader returns zero at the end of the message, assigning
    /// lat and lon as they appear; a repeated field overwrites the earlier value, so the last
    /// occurrence wins. When instance is non-null the fields are merged into it; otherwise an
    /// object is created on the first field seen. Field numbers other than 1 and 2 are not dropped
    /// but stored as extension data on the object.
    /// </summary>
    private static global::protocol.v2.CoordinateInfo Read(global::protocol.v2.CoordinateInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // tmp only carries the decoded double from the reader to the property.
            double tmp;
            switch (num)
            {
                case 1: {
                    // The object is created lazily and registered with the reader through
                    // NoteObject at the moment it is created, before any value is assigned; each
                    // case repeats this check because any field can arrive first.
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CoordinateInfo(), source);
                    tmp = source.ReadDouble(); instance.lat = tmp;
                    // continue goes straight to the next header, bypassing the extension-data path
                    // below, which is meant only for unrecognised fields.
                    continue; }
                case 2: {
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CoordinateInfo(), source);
                    tmp = source.ReadDouble(); instance.lon = tmp;
                    continue; }
            }
            // Reached only for a field number the switch does not handle; AppendExtensionData
            // consumes that field from the stream and keeps it on the instance, so the Write above
            // can emit it again.
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CoordinateInfo(), source);
            source.AppendExtensionData(instance);
        }
        // An empty message, with no fields at all, still yields a new CoordinateInfo holding its
        // initial values instead of null.
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CoordinateInfo(), source);
        return instance;
    }
    /// <summary>
    /// Writes roomType (field 1) and speakTime (field 2) as varints even when they are zero, then
    /// each entry of jobs as its own field 3, in list order. The list is written in unpacked form:
    /// jobs [2, 5] becomes 0x18 0x02 0x18 0x05, with 0x18 = (3 &lt;&lt; 3) | 0 as the tag before
    /// every element. A null list and an empty list both write nothing for field 3. Negative ints
    /// take ten bytes each, as int32 varints are sign-extended to 64 bits.
    /// </summary>
    private static void Write(global::protocol.v2.CreateMatchRoomInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Same exact-type rule as for CoordinateInfo: subclasses are refused rather than partially
        // written.
        if(instance.GetType() != typeof(global::protocol.v2.CreateMatchRoomInfo)) ThrowUnexpectedSubtype(typeof(global::protocol.v2.CreateMatchRoomInfo), instance.GetType());
        int __roomType = instance.roomType;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__roomType, dest);
        int __speakTime = instance.speakTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__speakTime, dest);
        // The list is read once into a local and enumerated; changing it while this loop runs
        // makes the List enumerator throw.
        global::System.Collections.Generic.List<int> __jobs = instance.jobs;
        if(__jobs != null) {
            foreach (int __job in __jobs) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(__job, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Same header loop and lazy creation as the CoordinateInfo reader, with one addition: field 3
    /// accepts both encodings of a repeated int, one header per element or a single
    /// length-delimited packed block, so data from writers using either form decodes into jobs in
    /// arrival order.
    /// </summary>
    private static global::protocol.v2.CreateMatchRoomInfo Read(global::protocol.v2.CreateMatchRoomInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int tmp;
            switch (num)
            {
                case 1: {
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CreateMatchRoomInfo(), source);
                    tmp = source.ReadInt32(); instance.roomType = tmp;
                    continue; }
                case 2: {
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CreateMatchRoomInfo(), source);
                    tmp = source.ReadInt32(); instance.speakTime = tmp;
                    continue; }
                case 3: {
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CreateMatchRoomInfo(), source);
                    // When the instance already has a jobs list, elements are appended to it, so
                    // merging into an existing object extends that list rather than replacing it.
                    global::System.Collections.Generic.List<int> __jobs = instance.jobs;
                    if(__jobs == null) __jobs = new global::System.Collections.Generic.List<int>();
                    // A wire type other than String means the unpacked form: the header just read
                    // belongs to a single element.
                    if(source.WireType != global::ProtoBuf.WireType.String) {
                        // tmp is reused here to remember the field number (3), not a decoded
                        // value.
                        tmp = source.FieldNumber;
                        // TryReadFieldHeader(tmp) consumes the next header only when it carries
                        // the same field number, so a run of consecutive field-3 entries is read
                        // in this inner loop and any other header is left for the outer
                        // ReadFieldHeader. For 0x18 0x02 0x18 0x05 0x08 0x01 the loop adds 2 and 5
                        // and stops before field 1.
                        do {
                            __jobs.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(tmp));
                    } else {
                        // Packed form: StartSubItem bounds reading to the length prefix, and
                        // HasSubValue reports whether varint bytes remain inside that bound. A
                        // block 0x1A 0x02 0x02 0x05, where 0x1A = (3 << 3) | 2 and 0x02 is the
                        // byte length, adds 2 and 5.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                            __jobs.Add(source.ReadInt32());
                        }
                        // The token from StartSubItem is handed back here to return to the
                        // enclosing message before the outer loop reads its next header.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    continue; }
            }
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CreateMatchRoomInfo(), source);
            source.AppendExtensionData(instance);
        }
        // As in the other readers, an empty message still returns a new object rather than null.
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CreateMatchRoomInfo(), source);
        return instance;
    }
    /// <summary>
    /// uid is written as field 1 only when non-zero; a uid of 0 leaves the body empty apart from
    /// any extension data, and the reader then leaves uid as the newly created object has it. A uid
    /// of 7 writes 0x08 0x07.
    /// </summary>
    private static void Write(global::protocol.v2.CreateRoleAnswer instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::protocol.v2.CreateRoleAnswer)) ThrowUnexpectedSubtype(typeof(global::protocol.v2.CreateRoleAnswer), instance.GetType());
        int __uid = instance.uid;
        // Comparing with default(int) is what makes zero the omitted value, unlike the
        // CoordinateInfo and CreateMatchRoomInfo writers, whose scalar fields are written
        // unconditionally.
        if(__uid != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__uid, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads field 1 into uid, keeping the last occurrence when it repeats, and sends every other
    /// field number to extension data; an empty message gives a new CreateRoleAnswer rather than
    /// null.
    /// </summary>
    private static global::protocol.v2.CreateRoleAnswer Read(global::protocol.v2.CreateRoleAnswer instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int tmp;
            switch (num)
            {
                case 1: {
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CreateRoleAnswer(), source);
                    tmp = source.ReadInt32(); instance.uid = tmp;
                    continue; }
            }
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CreateRoleAnswer(), source);
            source.AppendExtensionData(instance);
        }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CreateRoleAnswer(), source);
        return instance;
    }
    /// <summary>
    /// Writes field 1's header and then the fixed negative wire number of the member, e.g.
    /// ROLE_IS_HAVE as -3. Unlike the Read below, which consumes only a value, this emits its own
    /// header. Each of these negative numbers takes 10 bytes as a varint, because negative int32
    /// values are sign-extended.
    /// </summary>
    private static void Write(global::protocol.v2.CreateRoleErrorCode value, global::ProtoBuf.ProtoWriter dest)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch(value)
        {
            case global::protocol.v2.CreateRoleErrorCode.NAME_NOT_OK: global::ProtoBuf.ProtoWriter.WriteInt32(-1, dest); break;
            case global::protocol.v2.CreateRoleErrorCode.NAME_NOT_ONLY: global::ProtoBuf.ProtoWriter.WriteInt32(-2, dest); break;
            case global::protocol.v2.CreateRoleErrorCode.ROLE_IS_HAVE: global::ProtoBuf.ProtoWriter.WriteInt32(-3, dest); break;
            case global::protocol.v2.CreateRoleErrorCode.SYSTEM_ERROR: global::ProtoBuf.ProtoWriter.WriteInt32(-100, dest); break;
            // A value outside the four named members, such as one produced by casting an arbitrary
            // int, is reported through ThrowEnumException after the field header has already been
            // written.
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }
    /// <summary>
    /// Inverse of the Write above for the value part: -1, -2, -3 and -100 map back to the four
    /// members; any other number, including 0, throws through ThrowEnumException.
    /// </summary>
    private static global::protocol.v2.CreateRoleErrorCode Read(global::protocol.v2.CreateRoleErrorCode value, global::ProtoBuf.ProtoReader source)
    {
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
            case -1: return global::protocol.v2.CreateRoleErrorCode.NAME_NOT_OK;
            case -2: return global::protocol.v2.CreateRoleErrorCode.NAME_NOT_ONLY;
            case -3: return global::protocol.v2.CreateRoleErrorCode.ROLE_IS_HAVE;
            case -100: return global::protocol.v2.CreateRoleErrorCode.SYSTEM_ERROR;
            default: source.ThrowEnumException(typeof(global::protocol.v2.CreateRoleErrorCode), wireValue); return default(global::protocol.v2.CreateRoleErrorCode);
        }
    }

    /// <summary>
    /// Writes name (1) and portrait (3) when not null, so an empty string is still sent as a
    /// zero-length field; sex (2) is written even when zero; registerPlatform (4) is skipped when
    /// null or empty; each string in test becomes its own field 11 in list order. Extension data
    /// follows last.
    /// </summary>
    private static void Write(global::protocol.v2.CreateRoleRequest instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::protocol.v2.CreateRoleRequest)) ThrowUnexpectedSubtype(typeof(global::protocol.v2.CreateRoleRequest), instance.GetType());
        string __name = instance.name;
        if(__name != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(__name, dest);
        }
        // sex has no default check, so 0 is still sent as 0x10 0x00, with tag (2 << 3) | 0 = 16.
        int __sex = instance.sex;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__sex, dest);
        string __portrait = instance.portrait;
        if(__portrait != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(__portrait, dest);
        }
        // The single local holds registerPlatform so the property is read once for both checks and
        // for the write.
        string __;
        // Null and empty are treated alike here, so a reader cannot tell an empty registerPlatform
        // from an absent one, whereas an empty name or portrait is still transmitted.
        if((__ = instance.registerPlatform) != null
            && __ != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(__, dest);
        }
        // Field numbers jump from 4 to 11; the tag before each element is (11 << 3) | 2 = 90
        // (0x5A), followed by the string's length and UTF-8 bytes.
        global::System.Collections.Generic.List<string> __test = instance.test;
        if(__test != null) {
            foreach (string __item in __test) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(__item, dest);
            }
        }
        // Unknown fields captured on read are written back after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
