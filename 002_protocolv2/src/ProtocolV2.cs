/*
 * Declares the enums that protobuf-net serializes for the v2 protocol. Each member's ProtoEnum
 * Name and Value repeat its C# name and number, so the number is what goes on the wire.
 * Renumbering or reusing a value breaks decoding for any peer still built on the old numbers. New
 * members should get unused values.
 */
using ProtoBuf;
namespace protocol.v2 {
    /// <summary>
    /// Every member is negative, and protobuf writes a negative int32 enum as a ten-byte varint.
    /// Zero is not a member, so default(CreateRoleErrorCode) is an unnamed value.
    /// </summary>
    [ProtoContract(Name = @"CreateRoleErrorCode")]
    public enum CreateRoleErrorCode {

            [ProtoEnum(Name = @"NAME_NOT_OK", Value = -1)]
            NAME_NOT_OK = -1,
            [ProtoEnum(Name = @"NAME_NOT_ONLY", Value = -2)]
            NAME_NOT_ONLY = -2,
            [ProtoEnum(Name = @"ROLE_IS_HAVE", Value = -3)]
            ROLE_IS_HAVE = -3,
            [ProtoEnum(Name = @"SYSTEM_ERROR", Value = -100)]
            SYSTEM_ERROR = -100
    }

    /// <summary>
    /// Values run 1 to 11 with no zero member, so an unset field of this type reads as 0, which
    /// matches no named attribute.
    /// </summary>
    [ProtoContract(Name = @"FriendAttribType")]
    public enum FriendAttribType {

            [ProtoEnum(Name = @"F_LEVEL", Value = 1)]
            F_LEVEL = 1,
            [ProtoEnum(Name = @"F_EXP", Value = 2)]
            F_EXP = 2,
            [ProtoEnum(Name = @"F_GOLD", Value = 3)]
            F_GOLD = 3,
            [ProtoEnum(Name = @"F_MONEY", Value = 4)]
            F_MONEY = 4,
            [ProtoEnum(Name = @"F_SP", Value = 5)]
            F_SP = 5,
            [ProtoEnum(Name = @"F_VIPLEVEL", Value = 6)]
            F_VIPLEVEL = 6,
            [ProtoEnum(Name = @"F_ROOM_ID", Value = 7)]
            F_ROOM_ID = 7,
            [ProtoEnum(Name = @"F_EQUIP", Value = 8)]
            F_EQUIP = 8,
            [ProtoEnum(Name = @"F_SEASON_S", Value = 9)]
            F_SEASON_S = 9,
            [ProtoEnum(Name = @"F_NAME", Value = 10)]
            F_NAME = 10,
            [ProtoEnum(Name = @"F_PHOTO", Value = 11)]
            F_PHOTO = 11
    }

    /// <summary>
    /// Zero is H_S_FOR_HANDLE, so a default or unset value of this type decodes as that member.
    /// Values 1 to 5 are the H_F_ members.
    /// </summary>
    [ProtoContract(Name = @"HandleApplyFriendType")]
    public enum HandleApplyFriendType {

            [ProtoEnum(Name = @"H_S_FOR_HANDLE", Value = 0)]
            H_S_FOR_HANDLE = 0,
            [ProtoEnum(Name = @"H_F_BY_NO_ONE", Value = 1)]
            H_F_BY_NO_ONE = 1,
            [ProtoEnum(Name = @"H_F_BY_SELF_FULL", Value = 2)]
            H_F_BY_SELF_FULL = 2,
            [ProtoEnum(Name = @"H_F_BY_OTHER_FULL", Value = 3)]
            H_F_BY_OTHER_FULL = 3,
            [ProtoEnum(Name = @"H_F_BY_UNKNOWN", Value = 4)]
            H_F_BY_UNKNOWN = 4,
            [ProtoEnum(Name = @"H_F_BY_OVERDUE", Value = 5)]
            H_F_BY_OVERDUE = 5
    }

	[ProtoContract(Name = @"InviteFriendType")]
	public enum InviteFriendType {
		
			[ProtoEnum(Name = @"I_S_FOR_HANDLE", Value = 0)]
			I_S_FOR_HANDLE = 0,
			[ProtoEnum(Name = @"I_F_BY_ILLEGALITY", Value = 1)]
			I_F_BY_ILLEGALITY = 1,
			[ProtoEnum(Name = @"I_F_BY_SAME_ROOM", Value = 2)]
			I_F_BY_SAME_ROOM = 2,
			[ProtoEnum(Name = @"I_F_BY_NOT_ONLINE", Value = 3)]
			I_F_BY_NOT_ONLINE = 3,
			[ProtoEnum(Name = @"I_F_BY_SET_LIMIT", Value = 4)]
			I_F_BY_SET_LIMIT = 4
	}

    /// <summary>
    /// SUCCEED is 0, so an unset field of this type reads as SUCCEED. The values 0 to 3 each fit a
    /// one-byte varint, while VERIFY_ERR_TIP at 1000 needs two bytes (1000 is at least 128 and
    /// below 16384).
    /// </summary>
    [ProtoContract(Name = @"LoginState")]
    public enum LoginState {

            [ProtoEnum(Name = @"SUCCEED", Value = 0)]
            SUCCEED = 0,
            [ProtoEnum(Name = @"VERIFY_ERR", Value = 1)]
            VERIFY_ERR = 1,
            [ProtoEnum(Name = @"SYSTEM_ERR", Value = 2)]
            SYSTEM_ERR = 2,
            [ProtoEnum(Name = @"MAINTENANCE", Value = 3)]
            MAINTENANCE = 3,
            [ProtoEnum(Name = @"VERIFY_ERR_TIP", Value = 1000)]
            VERIFY_ERR_TIP = 1000
    }

	/// <summary>
	/// The ten members are numbered 0 to 9 in declaration order. The digits inside each name do not
	/// set the wire value.
	/// </summary>
	[ProtoContract(Name = @"MoldType")]
	public enum MoldType {
		
			[ProtoEnum(Name = @"LIST_6_N", Value = 0)]
			LIST_6_N = 0,
			[ProtoEnum(Name = @"LIST_9_Q", Value = 1)]
			LIST_9_Q = 1,
			[ProtoEnum(Name = @"LIST_12_C", Value = 2)]
			LIST_12_C = 2,
			[ProtoEnum(Name = @"LIST_12_H", Value = 3)]
			LIST_12_H = 3,
			[ProtoEnum(Name = @"RANK", Value = 4)]
			RANK = 4,
			[ProtoEnum(Name = @"LIST_1_ACTIVITY", Value = 5)]
			LIST_1_ACTIVITY = 5,
			[ProtoEnum(Name = @"LIST_2_ACTIVITY", Value = 6)]
			LIST_2_ACTIVITY = 6,
			[ProtoEnum(Name = @"LIST_3_ACTIVITY", Value = 7)]
			LIST_3_ACTIVITY = 7,
			[ProtoEnum(Name = @"LIST_4_ACTIVITY", Value = 8)]
			LIST_4_ACTIVITY = 8,
			[ProtoEnum(Name = @"LIST_5_ACTIVITY", Value = 9)]
			LIST_5_ACTIVITY = 9
	}

    /// <summary>
    /// NOT_READ_MAIL is the only member and has value 1, so default(MsgType) is an unnamed 0.
    /// </summary>
    [ProtoContract(Name = @"MsgType")]
    public enum MsgType {

            [ProtoEnum(Name = @"NOT_READ_MAIL", Value = 1)]
            NOT_READ_MAIL = 1
    }

    /// <summary>
    /// Zero is RECYCLE_SUCCESS, so a default value of this type reads as success.
    /// </summary>
    [ProtoContract(Name = @"RecycleType")]
    public enum RecycleType {

            [ProtoEnum(Name = @"RECYCLE_SUCCESS", Value = 0)]
            RECYCLE_SUCCESS = 0,
            [ProtoEnum(Name = @"RECYCLE_NO_DRESS", Value = 1)]
            RECYCLE_NO_DRESS = 1
    }
}
