public sealed partial class ProtocolV2Serializer : global::ProtoBuf.Meta.TypeModel
{
    private static global::protocol.v2.CommandID Read(global::protocol.v2.CommandID value, global::ProtoBuf.ProtoReader source)
    {
        // The value is read as a varint int32 and mapped by explicit number. Any number without a
        // case, such as a gap in a range, ends in an enum exception rather than an unnamed enum
        // value.
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
            case 0 : return global::protocol.v2.CommandID.HEARTBEAT_REQ;
            case 1 : return global::protocol.v2.CommandID.HEARTBEAT_RSP;
            case 2 : return global::protocol.v2.CommandID.AUTH_REQ;
            case 3 : return global::protocol.v2.CommandID.AUTH_RSP;
            case 16 : return global::protocol.v2.CommandID.ROOM_BROADCAST;
            case 257 : return global::protocol.v2.CommandID.SYNC_TIME_REQ;
            case 258 : return global::protocol.v2.CommandID.SYNC_TIME_RSP;
            case 259 : return global::protocol.v2.CommandID.MY_LOCATION_REQ;
            case 260 : return global::protocol.v2.CommandID.MY_LOCATION_RSP;
            case 261 : return global::protocol.v2.CommandID.ADMIN_LOGIN_REQ;
            case 262 : return global::protocol.v2.CommandID.ADMIN_LOGIN_RSP;
            case 263 : return global::protocol.v2.CommandID.GET_DEV_TOKEN_REQ;
            case 264 : return global::protocol.v2.CommandID.GET_DEV_TOKEN_RSP;
            case 265 : return global::protocol.v2.CommandID.GET_TOKEN_REQ;
            case 266 : return global::protocol.v2.CommandID.GET_TOKEN_RSP;
            case 267 : return global::protocol.v2.CommandID.FETCH_PLAYER_COUNT_REQ;
            case 336 : return global::protocol.v2.CommandID.ROOM_LOGIN_REQ;
            case 337 : return global::protocol.v2.CommandID.ROOM_LOGIN_RSP;
            case 338 : return global::protocol.v2.CommandID.ROOM_LOGOUT_REQ;
            case 339 : return global::protocol.v2.CommandID.ROOM_LOGOUT_RSP;
            case 340 : return global::protocol.v2.CommandID.CREATE_ROOM_REQ;
            case 341 : return global::protocol.v2.CommandID.CREATE_ROOM_RSP;
            case 342 : return global::protocol.v2.CommandID.FETCH_ROOM_REQ;
            case 343 : return global::protocol.v2.CommandID.FETCH_ROOM_RSP;
            case 345 : return global::protocol.v2.CommandID.MATCH_MEMBER_CHANGE_NTF;
            case 346 : return global::protocol.v2.CommandID.PKG_RECV_CNT_NTF;
            case 354 : return global::protocol.v2.CommandID.HOT_GAME_LOGIN_REQ;
            case 355 : return global::protocol.v2.CommandID.HOT_GAME_LOGIN_RSP;
            case 356 : return global::protocol.v2.CommandID.HOT_GAME_LOGOUT_REQ;
            case 357 : return global::protocol.v2.CommandID.HOT_GAME_LOGOUT_RSP;
            case 358 : return global::protocol.v2.CommandID.HOT_GAME_JUMP_STAGE_REQ;
            case 359 : return global::protocol.v2.CommandID.HOT_GAME_JUMP_STAGE_RSP;
            case 360 : return global::protocol.v2.CommandID.HOT_GAME_START_TIMER_REQ;
            case 361 : return global::protocol.v2.CommandID.HOT_GAME_START_TIMER_RSP;
            case 362 : return global::protocol.v2.CommandID.HOT_GAME_STOP_TIMER_REQ;
            case 363 : return global::protocol.v2.CommandID.HOT_GAME_STOP_TIMER_RSP;
            case 364 : return global::protocol.v2.CommandID.HOT_GAME_TOPIC_REQ;
            case 365 : return global::protocol.v2.CommandID.HOT_GAME_TOPIC_RSP;
            case 366 : return global::protocol.v2.CommandID.HOT_GAME_TOPIC_NTF;
            case 368 : return global::protocol.v2.CommandID.HOT_GAME_ROLE_VIDEO_STATE_REQ;
            case 369 : return global::protocol.v2.CommandID.HOT_GAME_ROLE_VIDEO_STATE_RSP;
            case 370 : return global::protocol.v2.CommandID.HOT_GAME_ROLE_VIDEO_STATE_NTF;
            case 371 : return global::protocol.v2.CommandID.HOT_GAME_LOGIN_NTF;
            case 372 : return global::protocol.v2.CommandID.HOT_GAME_LOGOUT_NTF;
            case 373 : return global::protocol.v2.CommandID.HOT_GAME_JUMP_STAGE_NTF;
            case 374 : return global::protocol.v2.CommandID.HOT_GAME_START_TIMER_NTF;
            case 375 : return global::protocol.v2.CommandID.HOT_GAME_STOP_TIMER_NTF;
            case 376 : return global::protocol.v2.CommandID.HOT_GAME_JUMP_STAGE_CONFIRM_REQ;
            case 377 : return global::protocol.v2.CommandID.HOT_GAME_JUMP_STAGE_CONFIRM_RSP;
            case 378 : return global::protocol.v2.CommandID.HOT_GAME_JUMP_STAGE_CONFIRM_NTF;
            case 379 : return global::protocol.v2.CommandID.HOT_GAME_CREATE_VOTE_REQ;
            case 380 : return global::protocol.v2.CommandID.HOT_GAME_CREATE_VOTE_RSP;
            case 381 : return global::protocol.v2.CommandID.HOT_GAME_CREATE_VOTE_NTF;
            case 382 : return global::protocol.v2.CommandID.HOT_GAME_LOCATION_NTF;
            case 384 : return global::protocol.v2.CommandID.HOT_GAME_PRIVATE_CHAT_REQ;
            case 385 : return global::protocol.v2.CommandID.HOT_GAME_PRIVATE_CHAT_RSP;
            case 386 : return global::protocol.v2.CommandID.HOT_GAME_PRIVATE_CHAT_NTF;
            case 387 : return global::protocol.v2.CommandID.HOT_GAME_PRIVATE_CHAT_PUSH_STATE_NTF;
            case 388 : return global::protocol.v2.CommandID.HOT_GAME_GET_PRIVATE_CHAT_LOG_REQ;
            case 389 : return global::protocol.v2.CommandID.HOT_GAME_GET_PRIVATE_CHAT_LOG_RSP;
            case 390 : return global::protocol.v2.CommandID.HOT_GAME_READ_PRIVATE_CHAT_LOG_REQ;
            case 391 : return global::protocol.v2.CommandID.HOT_GAME_READ_PRIVATE_CHAT_LOG_RSP;
            case 392 : return global::protocol.v2.CommandID.HOT_GAME_READ_PRIVATE_CHAT_LOG;
            case 393 : return global::protocol.v2.CommandID.HOT_GAME_READ_PRIVATE_CHAT_LOG_NTF;
            case 768 : return global::protocol.v2.CommandID.HOT_GAME_DELETE_PLAYER_NTF;
            case 1024 : return global::protocol.v2.CommandID.MATCH_JOIN_REQ;
            case 1025 : return global::protocol.v2.CommandID.MATCH_JOIN_RSP;
            case 1026 : return global::protocol.v2.CommandID.MATCH_LEAVE_REQ;
            case 1027 : return global::protocol.v2.CommandID.MATCH_LEAVE_RSP;
            case 1028 : return global::protocol.v2.CommandID.MATCH_INFO_REQ;
            case 1029 : return global::protocol.v2.CommandID.MATCH_INFO_RSP;
            case 1030 : return global::protocol.v2.CommandID.MATCH_JUMP_STAGE_REQ;
            case 1031 : return global::protocol.v2.CommandID.MATCH_JUMP_STAGE_RSP;
            case 1032 : return global::protocol.v2.CommandID.HOT_GAME_START_MICRO_SHOW_CHAT_TIMER_REQ;
            case 1033 : return global::protocol.v2.CommandID.HOT_GAME_STOP_MICRO_SHOW_CHAT_TIMER_REQ;
            case 1792 : return global::protocol.v2.CommandID.GM_CHANGE_ROOM_ROLE_TYPE_CMD;
            case 4387 : return global::protocol.v2.CommandID.STRANGE_CHAT_GET_RECENTLY_CHAT_LIST_REQ;
            case 4388 : return global::protocol.v2.CommandID.STRANGE_CHAT_GET_RECENTLY_CHAT_LIST_RSP;
            case 4389 : return global::protocol.v2.CommandID.STRANGE_CHAT_PUSH_RECENTLY_CHAT_LIST_NTF;
            case 4390 : return global::protocol.v2.CommandID.STRANGE_CHAT_GET_RECENTLY_CHAT_LOG_REQ;
            case 4391 : return global::protocol.v2.CommandID.STRANGE_CHAT_GET_RECENTLY_CHAT_LOG_RSP;
            case 4392 : return global::protocol.v2.CommandID.STRANGE_CHAT_PRIVATE_CHAT_REQ;
            case 4393 : return global::protocol.v2.CommandID.STRANGE_CHAT_PRIVATE_CHAT_RSP;
            // Cases are matched by value, so their order in the switch has no effect. The
            // 4464–4466 entries sit ahead of the 4400 range without changing any mapping.
            case 4464 : return global::protocol.v2.CommandID.STRANGE_CHAT_PRIVATE_CHAT_NTF;
            case 4465 : return global::protocol.v2.CommandID.STRANGE_CHAT_NEW_CHAT_NTF;
            case 4466 : return global::protocol.v2.CommandID.STRANGE_CHAT_READ_NTF;
            // Error codes share this enum with the command identifiers. A reply carrying one of
            // these numbers decodes to a member of the same type as a normal command.
            case 4400 : return global::protocol.v2.CommandID.GL_ERR_TIME_EXCEED_SENDING_LIMIT;
            case 4405 : return global::protocol.v2.CommandID.GL_ERR_MSG_HAS_BAD_WORD;
            case 4401 : return global::protocol.v2.CommandID.GL_ERR_OTHER_READ_TIME_EXCEED;
            case 4403 : return global::protocol.v2.CommandID.GL_ERR_OTHER_RECEIVE_MSG_GO_WRONG;
            case 4404 : return global::protocol.v2.CommandID.GL_ERR_OTHER_IN_DYNAMIC_ICE_BAN;
            case 4406 : return global::protocol.v2.CommandID.GL_ERR_NO_PRIVATE_CHAT_PERMISSION;
            case 4407 : return global::protocol.v2.CommandID.GL_ERR_OFF_SHORTLY;
            case 4408 : return global::protocol.v2.CommandID.GL_ERR_OFFLINE;
            case 4409 : return global::protocol.v2.CommandID.GL_ERR_LOG_DOWN_FAILED;
            case 4416 : return global::protocol.v2.CommandID.GL_ERR_OTHER_NOT_IN_YOUR_CONTACTS;
            case 4417 : return global::protocol.v2.CommandID.GL_ERR_ALREADY_IN_YOUR_CONTACTS;
            case 4418 : return global::protocol.v2.CommandID.GL_ERR_OTHER_RECEIVE_MSG_FULL;
            case 4419 : return global::protocol.v2.CommandID.GL_ERR_BLOCK_IDENTITY;
            case 4425 : return global::protocol.v2.CommandID.GL_ERR_INVITATION_COUNT_EXCEED_LIMIT;
            case 4432 : return global::protocol.v2.CommandID.GL_ERR_OTHER_HAS_REJECTED_STANGER;
            case 4433 : return global::protocol.v2.CommandID.GL_ERR_OTHER_NEED_MORE_VITALITY_VALUE;
            case 4434 : return global::protocol.v2.CommandID.GL_ERR_OTHER_NEED_MORE_LEVEL;
            case 4435 : return global::protocol.v2.CommandID.GL_ERR_OTHER_SHIELD_FLOWER_JUDGE;
            case 4436 : return global::protocol.v2.CommandID.GL_ERR_OTHER_SHIELD_CHENNEL;
            case 4437 : return global::protocol.v2.CommandID.GL_ERR_OTHER_HAS_FOLLOWED;
            case 4438 : return global::protocol.v2.CommandID.GL_ERR_OTHER_IN_YOUR_GROUP_CHAT;
            case 4439 : return global::protocol.v2.CommandID.GL_ERR_OTHER_IN_YOUR_MIC_CHAT;
            case 4440 : return global::protocol.v2.CommandID.GL_ERR_ALREADY_INVITED_BY_SOMEONE;
            case 4441 : return global::protocol.v2.CommandID.GL_ERR_OTHER_IN_BLACKLIST;
            case 4448 : return global::protocol.v2.CommandID.STRANGER_ERR_NOT_IN_YOUR_CONTACTS;
            case 4449 : return global::protocol.v2.CommandID.STRANGER_ERR_YOU_REJECT;
            case 4450 : return global::protocol.v2.CommandID.STRANGER_ERR_VITALITY_EXCEED;
            case 4451 : return global::protocol.v2.CommandID.STRANGER_ERR_SEND_COUNT_EXCEED;
            case 4452 : return global::protocol.v2.CommandID.STRANGER_ERR_RECVCOUNT_EXCEED;
            case 4453 : return global::protocol.v2.CommandID.STRANGER_ERR_SEND_SAME_MSG;
            case 4455 : return global::protocol.v2.CommandID.STRANGER_ERR_BLACKLIST;
            case 4456 : return global::protocol.v2.CommandID.STRANGER_ERR_LEVEL_NOT_ENOUGH;
            case 4457 : return global::protocol.v2.CommandID.STRANGER_ERR_MSG_HAS_BAD_WORD;
            case 4467 : return global::protocol.v2.CommandID.STRANGER_ERR_SENDER_REJECT_TIP;
            case 4468 : return global::protocol.v2.CommandID.STRANGER_ERR_RECVVER_REJECT_TIP;
            case 4469 : return global::protocol.v2.CommandID.GL_ERR_IN_CATEGORY_DELETED_LIST;
            case 4470 : return global::protocol.v2.CommandID.FLOWER_ERR_UNFOLLOW_YET;
            case 4471 : return global::protocol.v2.CommandID.FLOWER_ERR_RECVER_ON_BLACKLIST;
            case 4472 : return global::protocol.v2.CommandID.FLOWER_ERR_ON_FLOWERS_BLACKLIST_CAN_NO_DEAL;
            case 4473 : return global::protocol.v2.CommandID.FLOWER_ERR_SENDER_ON_FLOWERS_BLACKLIST_CAN_NO_DEAL;
            case 4474 : return global::protocol.v2.CommandID.FLOWER_ERR_CANDEAL_FLOWER_NOT_ENOUGH;
            case 4475 : return global::protocol.v2.CommandID.FLOWER_ERR_LESS_FLOWER_TIPS;
            case 4476 : return global::protocol.v2.CommandID.FLOWER_ERR_LINMITED_TIPS_CANNOT_DEAL;
            case 4477 : return global::protocol.v2.CommandID.FLOWER_ERR_INVISIBLE_TIPS_CANNOT_DEAL;
            case 4480 : return global::protocol.v2.CommandID.GL_ERR_ALREADY_EXIST;
            case 4481 : return global::protocol.v2.CommandID.GL_ERR_NOT_EXIST;
            case 4482 : return global::protocol.v2.CommandID.GL_ERR_REACH_LIMIT_CNT;
            case 4483 : return global::protocol.v2.CommandID.GL_ERR_CANNT_INVITE_SELF;
            case 4484 : return global::protocol.v2.CommandID.GL_ERR_SERVICE_INTERNAL;
            case 4485 : return global::protocol.v2.CommandID.GL_REDIRECT_INVITE_NOT_EXIST;
            case 4486 : return global::protocol.v2.CommandID.GL_REDIRECT_BEEN_INVITED;
            case 4487 : return global::protocol.v2.CommandID.CHATROOM_ERR_BEEN_ADDED;
            case 4488 : return global::protocol.v2.CommandID.CHATROOM_ERR_IS_PUNISHED;
            case 4489 : return global::protocol.v2.CommandID.CHATROOM_ERR_INVENT_NOT_EXI;
            case 4490 : return global::protocol.v2.CommandID.CHATROOM_ERR_PWD_INCORRECT;
            case 4491 : return global::protocol.v2.CommandID.CHATROOM_ERR_ADDED_BEFORE;
            case 4492 : return global::protocol.v2.CommandID.GL_ERR_REQUEST_TOO_OFTEN;
            case 4493 : return global::protocol.v2.CommandID.GL_ERR_BACKUP_IS_NULL;
            case 4494 : return global::protocol.v2.CommandID.GL_PWD_ERROR;
            case 4496 : return global::protocol.v2.CommandID.GL_ERR_REELECT_OWNER_FAILED;
            case 4497 : return global::protocol.v2.CommandID.GL_ERR_TRANSFER_FAILED;
            case 4500 : return global::protocol.v2.CommandID.GL_ERR_INSUFFICIENT_CREDIT;
            case 4501 : return global::protocol.v2.CommandID.GL_ERR_INVENTORY_SIZE_LIMIT;
            case 4502 : return global::protocol.v2.CommandID.GL_ERR_MAXSPEED_SENDING;
            case 4864 : return global::protocol.v2.CommandID.ORG_ERR_TRANSFER_CORNER_FALSE;
            case 4865 : return global::protocol.v2.CommandID.ORG_ERR_REQUEST_INVALID;
            case 4866 : return global::protocol.v2.CommandID.ORG_ERR_DELETE_ORG;
            case 4867 : return global::protocol.v2.CommandID.ORG_ERR_MEMBER_DELETE;
            case 4868 : return global::protocol.v2.CommandID.ORG_ERR_MSG_ID_INVALID;
            case 4869 : return global::protocol.v2.CommandID.ORG_ERR_MSG_EXISTED;
            case 4870 : return global::protocol.v2.CommandID.ORG_ERR_ONE_CHANNEL_LIMIT;
            case 4871 : return global::protocol.v2.CommandID.ORG_ERR_NETWORK_EXCEPTION;
            case 4872 : return global::protocol.v2.CommandID.ORG_ERR_LACK_ENDORSEMT;
            case 4873 : return global::protocol.v2.CommandID.ORG_ERR_ORG_DISBANDED;
            case 4874 : return global::protocol.v2.CommandID.ORG_ERR_CHANNEL_LIMIT;
            case 4875 : return global::protocol.v2.CommandID.ORG_ERRNOT_IN_ORG;
            case 4876 : return global::protocol.v2.CommandID.ORG_ERR_CHANNEL_NOT_EXIST;
            case 4877 : return global::protocol.v2.CommandID.ORG_ERR_NO_ENDORSEMENT;
            case 5120 : return global::protocol.v2.CommandID.ERR_GAME_IN_PROGRESS;
            case 5121 : return global::protocol.v2.CommandID.ERR_GAME_NOT_STARTABLE;
            case 5122 : return global::protocol.v2.CommandID.ERR_GAME_UNREADY;
            case 5123 : return global::protocol.v2.CommandID.ERR_GAME_NOT_IN_PROGRESS;
            case 5376 : return global::protocol.v2.CommandID.GLCHAT_ERR_QUEST_PLEASE_TRY_AGAIN;
            case 5377 : return global::protocol.v2.CommandID.GLCHAT_ERR_QUEST_RULE_ERROR;
            // The return after ThrowEnumException exists only for the compiler, because that call
            // throws for every unmapped number.
            default: source.ThrowEnumException(typeof(global::protocol.v2.CommandID), wireValue); return default(global::protocol.v2.CommandID);
        }
    }

    private static void Write(global::protocol.v2.CoordinateInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted; a subclass instance throws here rather than being
        // written with this type's field layout.
        if(instance.GetType() != typeof(global::protocol.v2.CoordinateInfo)) ThrowUnexpectedSubtype(typeof(global::protocol.v2.CoordinateInfo), instance.GetType());
        double __lat = instance.lat;
        // Doubles use the Fixed64 wire type, so each coordinate always costs 1 header byte plus 8
        // data bytes, even when the value is 0.0.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(__lat, dest);
        double __lon = instance.lon;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed64, dest);
        global::ProtoBuf.ProtoWriter.WriteDouble(__lon, dest);
        // Unknown fields kept from an earlier read are appended after the known fields. A round
        // trip therefore keeps them but may move them after fields 1 and 2.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    private static global::protocol.v2.CoordinateInfo Read(global::protocol.v2.CoordinateInfo instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
        // Fields may arrive in any order, and a field that repeats overwrites the earlier value.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            double tmp;
            switch (num)
            {
                case 1: {
                    // The instance is created lazily on the first field seen. NoteObject registers
                    // it with the reader before any value is stored, so reference tracking sees
                    // the object that is filled in.
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CoordinateInfo(), source);
                    // A double read overwrites any earlier value for the same field, so the last
                    // occurrence on the wire wins.
                    tmp = source.ReadDouble(); instance.lat = tmp;
                    continue; }
                case 2: {
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CoordinateInfo(), source);
                    tmp = source.ReadDouble(); instance.lon = tmp;
                    continue; }
            }
            // Any field number other than 1 or 2 lands here. It is not skipped: its raw bytes are
            // stored on the instance so Write can emit them again.
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CoordinateInfo(), source);
            source.AppendExtensionData(instance);
        }
        // An empty message has no fields, so the loop never runs. A fresh default instance is
        // created here, so this method never returns null.
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CoordinateInfo(), source);
        return instance;
    }
    private static void Write(global::protocol.v2.CreateMatchRoomInfo instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::protocol.v2.CreateMatchRoomInfo)) ThrowUnexpectedSubtype(typeof(global::protocol.v2.CreateMatchRoomInfo), instance.GetType());
        int __roomType = instance.roomType;
        // roomType and speakTime are written even when 0, unlike uid in CreateRoleAnswer. A reader
        // therefore always sees fields 1 and 2 for this type.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__roomType, dest);
        int __speakTime = instance.speakTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__speakTime, dest);
        // The list is read once into a local, and a null list writes nothing for field 3.
        global::System.Collections.Generic.List<int> __jobs = instance.jobs;
        if(__jobs != null) {
            // Every list element gets its own field header (unpacked form). Three jobs cost three
            // headers, not one length-prefixed block. An empty or null list writes nothing for
            // field 3.
            foreach (int __job in __jobs) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(__job, dest);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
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
                    // An int32 field read is last-one-wins when the same field number appears more
                    // than once.
                    tmp = source.ReadInt32(); instance.roomType = tmp;
                    continue; }
                case 2: {
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CreateMatchRoomInfo(), source);
                    tmp = source.ReadInt32(); instance.speakTime = tmp;
                    continue; }
                case 3: {
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CreateMatchRoomInfo(), source);
                    global::System.Collections.Generic.List<int> __jobs = instance.jobs;
                    if(__jobs == null) __jobs = new global::System.Collections.Generic.List<int>();
                    // Field 3 is accepted in both encodings. Varint wire type means one element
                    // per header; String wire type means a packed, length-prefixed run of varints.
                    // Writers using either form are understood.
                    if(source.WireType != global::ProtoBuf.WireType.String) {
                        // tmp is reused to hold the current field number so TryReadFieldHeader
                        // only consumes the next header when it is field 3 again. This drains
                        // consecutive unpacked elements in one pass; any other header is left for
                        // the outer loop.
                        tmp = source.FieldNumber;
                        do {
                            __jobs.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(tmp));
                    } else {
                        // StartSubItem reads the length prefix and bounds the reader to it.
                        // HasSubValue returns false once that length is used up, and EndSubItem
                        // restores the outer limit. An empty packed block adds no elements.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                            __jobs.Add(source.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                    }
                    continue; }
            }
            // As with the other types, unrecognised field numbers are kept as extension data
            // rather than discarded.
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CreateMatchRoomInfo(), source);
            source.AppendExtensionData(instance);
        }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CreateMatchRoomInfo(), source);
        return instance;
    }
    private static void Write(global::protocol.v2.CreateRoleAnswer instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::protocol.v2.CreateRoleAnswer)) ThrowUnexpectedSubtype(typeof(global::protocol.v2.CreateRoleAnswer), instance.GetType());
        int __uid = instance.uid;
        // uid is omitted when it is 0. The reader leaves an absent uid at its default of 0, so the
        // value still survives a round trip.
        if(__uid != default(int)) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(__uid, dest);
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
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
                    // When field 1 is absent, uid keeps the value of the instance passed in, or 0
                    // on a newly created one.
                    tmp = source.ReadInt32(); instance.uid = tmp;
                    continue; }
            }
            if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CreateRoleAnswer(), source);
            source.AppendExtensionData(instance);
        }
        if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::protocol.v2.CreateRoleAnswer(), source);
        return instance;
    }
    private static void Write(global::protocol.v2.CreateRoleErrorCode value, global::ProtoBuf.ProtoWriter dest)
    {
        // The header for field 1 is written before the switch. An unmapped value still throws, but
        // only after the header bytes have gone to the writer.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch(value)
        {
            // Negative int32 values are sign-extended to 64 bits as varints. Each of these codes
            // therefore takes 10 bytes on the wire, for example -1 becomes nine 0xFF bytes
            // followed by 0x01.
            case global::protocol.v2.CreateRoleErrorCode.NICK_NAME_ILLEGAL: global::ProtoBuf.ProtoWriter.WriteInt32(-1, dest); break;
            case global::protocol.v2.CreateRoleErrorCode.NICK_NAME_EXISTED: global::ProtoBuf.ProtoWriter.WriteInt32(-2, dest); break;
            case global::protocol.v2.CreateRoleErrorCode.CLIENT_MUST_UPDATE: global::ProtoBuf.ProtoWriter.WriteInt32(-3, dest); break;
            case global::protocol.v2.CreateRoleErrorCode.INTERNET_ERROR: global::ProtoBuf.ProtoWriter.WriteInt32(-100, dest); break;
            // Only the four listed members can be written. Any other numeric value cast to this
            // enum throws instead of sending an unknown code.
            default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }
    }
    private static global::protocol.v2.CreateRoleErrorCode Read(global::protocol.v2.CreateRoleErrorCode value, global::ProtoBuf.ProtoReader source)
    {
        // Wire values map back by explicit number, not by the enum's underlying value. Only -1,
        // -2, -3 and -100 are recognised.
        int wireValue = source.ReadInt32();
        switch (wireValue)
        {
            case -1: return global::protocol.v2.CreateRoleErrorCode.NICK_NAME_ILLEGAL;
            case -2: return global::protocol.v2.CreateRoleErrorCode.NICK_NAME_EXISTED;
            case -3: return global::protocol.v2.CreateRoleErrorCode.CLIENT_MUST_UPDATE;
            case -100: return global::protocol.v2.CreateRoleErrorCode.INTERNET_ERROR;
            // The return after ThrowEnumException exists only to satisfy the compiler, because
            // that call throws.
            default: source.ThrowEnumException(typeof(global::protocol.v2.CreateRoleErrorCode), wireValue); return default(global::protocol.v2.CreateRoleErrorCode);
        }
    }

    private static void Write(global::protocol.v2.CreateRoleRequest instance, global::ProtoBuf.ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::protocol.v2.CreateRoleRequest)) ThrowUnexpectedSubtype(typeof(global::protocol.v2.CreateRoleRequest), instance.GetType());
        string __name = instance.name;
        // name is skipped only when null. An empty string is still written as field 1 with a zero
        // length.
        if(__name != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(__name, dest);
        }
        int __sex = instance.sex;
        // sex is always written, including 0, so the field is present in every encoded request.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(__sex, dest);
        string __portrait = instance.portrait;
        // portrait follows the same rule as name: null omits field 3, while an empty string is
        // sent as a zero-length field.
        if(__portrait != null) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(__portrait, dest);
        }
        string __;
        // registerPlatform is omitted when it is either null or empty. A reader of the message
        // cannot tell those two cases apart.
        if((__ = instance.registerPlatform) != null
            && __ != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(__, dest);
        }
        global::System.Collections.Generic.List<string> __test = instance.test;
        if(__test != null) {
            // Each string in test is sent as its own field 11 entry, in list order. A null or
            // empty list writes no field 11.
            foreach (string __item in __test) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(__item, dest);
            }
        }
        // Preserved unknown fields are written last, after field 11.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
