/*
 * Gives each message kind in the protocol its numeric command identifier, declared as a
 * protobuf-net enum contract so that a CommandID field inside a message is encoded by its number.
 * The values fall into numeric bands: 0 to 16 for login, 0x100 for world, 0x150 for player, 0x300,
 * 0x400 for mail, 0x700, 0x1123 onward for rooms and games, 0x1300 for friends, 0x1400 for invites
 * and 0x1500 for ranks. Within a band a REQUEST is often followed by its ANSWER at the next number
 * and then by a NOTIFY. What goes on the wire comes only from the explicit numbers, not from
 * declaration order or identifiers, so existing numbers must stay fixed for both ends to agree.
 */
namespace protocol.v2 {
	using sys = System;
	using pns = System.Collections.Generic;
	using pb = global::ProtoBuf;
	
	/// <summary>
	/// The Name given here is the contract name protobuf-net uses for this enum, separate from the
	/// C# type name, so renaming the type alone leaves the contract name unchanged.
	/// </summary>
	[pb::ProtoContract(Name=@"CommandID")]
	public enum CommandID {
				
		/// <summary>
		/// ALERT_NOTIFY holds 0, which is also default(CommandID), so a CommandID field that is
		/// never assigned reads as this member.
		/// </summary>
		[pb::ProtoEnum(Name=@"ALERT_NOTIFY", Value=0)]
		ALERT_NOTIFY = 0,
				
		[pb::ProtoEnum(Name=@"WELCOME_NOTIFY", Value=1)]
		WELCOME_NOTIFY = 1,
				
		/// <summary>
		/// Each ProtoEnum pairs a contract name with an explicit Value. The Name strings repeat the
		/// identifiers exactly, spelling included, so renaming a C# member alone leaves its
		/// contract name as it was, while changing Value changes the number sent.
		/// </summary>
		[pb::ProtoEnum(Name=@"LOGIN_REQUEST", Value=2)]
		LOGIN_REQUEST = 2,
				
		[pb::ProtoEnum(Name=@"LOGIN_ANSWER", Value=3)]
		LOGIN_ANSWER = 3,
				
		/// <summary>
		/// SYSTEM_TIME_NOTIFY at 16 (0x10) stands apart from the values 0 to 3, and 4 through 15
		/// are unused.
		/// </summary>
		[pb::ProtoEnum(Name=@"SYSTEM_TIME_NOTIFY", Value=16)]
		SYSTEM_TIME_NOTIFY = 16,
				
		/// <summary>
		/// The world band starts at 257 (0x101), not 256, and runs without gaps up to 267.
		/// </summary>
		[pb::ProtoEnum(Name=@"WORLD_LOGIN_REQUEST", Value=257)]
		WORLD_LOGIN_REQUEST = 257,
				
		[pb::ProtoEnum(Name=@"WORLD_LOGIN_ANSWER", Value=258)]
		WORLD_LOGIN_ANSWER = 258,
				
		[pb::ProtoEnum(Name=@"CREATE_ROLE_REQUEST", Value=259)]
		CREATE_ROLE_REQUEST = 259,
				
		[pb::ProtoEnum(Name=@"CREATE_ROLE_ANSWER", Value=260)]
		CREATE_ROLE_ANSWER = 260,
				
		[pb::ProtoEnum(Name=@"ENTER_WORLD_REQUEST", Value=261)]
		ENTER_WORLD_REQUEST = 261,
				
		[pb::ProtoEnum(Name=@"ENTER_WORLD_ANSWER", Value=262)]
		ENTER_WORLD_ANSWER = 262,
				
		[pb::ProtoEnum(Name=@"WORLD_LOGOUT_REQUEST", Value=263)]
		WORLD_LOGOUT_REQUEST = 263,
				
		[pb::ProtoEnum(Name=@"WORLD_LOGOUT_NOTIFY", Value=264)]
		WORLD_LOGOUT_NOTIFY = 264,
				
		[pb::ProtoEnum(Name=@"MARQUEE_INFO_NOTIFY", Value=265)]
		MARQUEE_INFO_NOTIFY = 265,
				
		[pb::ProtoEnum(Name=@"PLAYER_BOUND_ACOUNT_REQUST", Value=266)]
		PLAYER_BOUND_ACOUNT_REQUST = 266,
				
		[pb::ProtoEnum(Name=@"PLAYER_BOUND_ACOUNT_ANSWER", Value=267)]
		PLAYER_BOUND_ACOUNT_ANSWER = 267,
				
		/// <summary>
		/// The player band starts at 336 (0x150) and runs to 343 before its first gap.
		/// </summary>
		[pb::ProtoEnum(Name=@"PLAYER_MODIFY_ATTRIB", Value=336)]
		PLAYER_MODIFY_ATTRIB = 336,
				
		[pb::ProtoEnum(Name=@"PLAYER_VAR_CHANGE_NOTIFY", Value=337)]
		PLAYER_VAR_CHANGE_NOTIFY = 337,
				
		[pb::ProtoEnum(Name=@"PLAYER_VAR_CLEAR_NOTIFY", Value=338)]
		PLAYER_VAR_CLEAR_NOTIFY = 338,
				
		[pb::ProtoEnum(Name=@"PLAYER_COUNTER_CHANGE_NOTIFY", Value=339)]
		PLAYER_COUNTER_CHANGE_NOTIFY = 339,
				
		[pb::ProtoEnum(Name=@"CLIENT_SETTING_SAVE_REQUEST", Value=340)]
		CLIENT_SETTING_SAVE_REQUEST = 340,
				
		[pb::ProtoEnum(Name=@"CLIENT_SETTING_SAVE_ANSWER", Value=341)]
		CLIENT_SETTING_SAVE_ANSWER = 341,
				
		[pb::ProtoEnum(Name=@"SHOW_GAIN_NOTIFY", Value=342)]
		SHOW_GAIN_NOTIFY = 342,
				
		[pb::ProtoEnum(Name=@"UPDATE_GPS_POST_REQUEST", Value=343)]
		UPDATE_GPS_POST_REQUEST = 343,
				
		/// <summary>
		/// Here 344 is skipped, and 347 through 353 are skipped after 346. A new member must take a
		/// number not listed here, because two members sharing one value could not both be case
		/// labels in a switch over CommandID.
		/// </summary>
		[pb::ProtoEnum(Name=@"PLAYER_LOSE_ITEM_REQUEST", Value=345)]
		PLAYER_LOSE_ITEM_REQUEST = 345,
				
		[pb::ProtoEnum(Name=@"PLAYER_LOSE_ITEM_ANSWER", Value=346)]
		PLAYER_LOSE_ITEM_ANSWER = 346,
				
		[pb::ProtoEnum(Name=@"PLAYER_SEED_DRAW_REQUEST", Value=354)]
		PLAYER_SEED_DRAW_REQUEST = 354,
				
		[pb::ProtoEnum(Name=@"PLAYER_SEED_DRAW_ANSWER", Value=355)]
		PLAYER_SEED_DRAW_ANSWER = 355,
				
		[pb::ProtoEnum(Name=@"PLAYER_USE_ITEM_REQUEST", Value=356)]
		PLAYER_USE_ITEM_REQUEST = 356,
				
		[pb::ProtoEnum(Name=@"PLAYER_USE_ITEM_ANSWER", Value=357)]
		PLAYER_USE_ITEM_ANSWER = 357,
				
		[pb::ProtoEnum(Name=@"PLAYER_BUY_ITEM_REQUEST", Value=358)]
		PLAYER_BUY_ITEM_REQUEST = 358,
				
		[pb::ProtoEnum(Name=@"PLAYER_BUY_ITEM_ANSWER", Value=359)]
		PLAYER_BUY_ITEM_ANSWER = 359,
				
		[pb::ProtoEnum(Name=@"PLAYER_MODIFY_NAME_REQUEST", Value=360)]
		PLAYER_MODIFY_NAME_REQUEST = 360,
				
		[pb::ProtoEnum(Name=@"PLAYER_MODIFY_NAME_ANSWER", Value=361)]
		PLAYER_MODIFY_NAME_ANSWER = 361,
				
		[pb::ProtoEnum(Name=@"PLAYER_CHANGE_ROLE_CD_INFO_NOTIFY", Value=362)]
		PLAYER_CHANGE_ROLE_CD_INFO_NOTIFY = 362,
				
		[pb::ProtoEnum(Name=@"PLAYER_ROLE_CD_INFO_SYNC", Value=363)]
		PLAYER_ROLE_CD_INFO_SYNC = 363,
				
		[pb::ProtoEnum(Name=@"PLAYER_CHANGE_EQUIP_REQUEST", Value=364)]
		PLAYER_CHANGE_EQUIP_REQUEST = 364,
				
		[pb::ProtoEnum(Name=@"PLAYER_CHANGE_EQUIP_ANSWER", Value=365)]
		PLAYER_CHANGE_EQUIP_ANSWER = 365,
				
		[pb::ProtoEnum(Name=@"PLAYER_CHANGE_EQUIP_NOTIFY", Value=366)]
		PLAYER_CHANGE_EQUIP_NOTIFY = 366,
				
		/// <summary>
		/// 367 is unused, so this request and answer pair starts at 368.
		/// </summary>
		[pb::ProtoEnum(Name=@"PLAYER_PERSONAL_DETAILS_REQUST", Value=368)]
		PLAYER_PERSONAL_DETAILS_REQUST = 368,
				
		[pb::ProtoEnum(Name=@"PLAYER_PERSONAL_DETAILS_ANSWER", Value=369)]
		PLAYER_PERSONAL_DETAILS_ANSWER = 369,
				
		[pb::ProtoEnum(Name=@"PLAYER_EXCHANGE_GIFT_BAG_REQUST", Value=370)]
		PLAYER_EXCHANGE_GIFT_BAG_REQUST = 370,
				
		[pb::ProtoEnum(Name=@"PLAYER_EXCHANGE_GIFT_BAG_ANSWER", Value=371)]
		PLAYER_EXCHANGE_GIFT_BAG_ANSWER = 371,
				
		/// <summary>
		/// PLAYER_CHECK_FINISH_PAY_REQUEST has no ANSWER member, and 373 belongs to an unrelated
		/// notify. Taking an answer id as request + 1 would therefore turn 372 into
		/// NEW_MSG_TYPE_COUNT_NOTIFY rather than a reply.
		/// </summary>
		[pb::ProtoEnum(Name=@"PLAYER_CHECK_FINISH_PAY_REQUEST", Value=372)]
		PLAYER_CHECK_FINISH_PAY_REQUEST = 372,
				
		[pb::ProtoEnum(Name=@"NEW_MSG_TYPE_COUNT_NOTIFY", Value=373)]
		NEW_MSG_TYPE_COUNT_NOTIFY = 373,
				
		[pb::ProtoEnum(Name=@"PLAYER_RECYCLE_ITEM_REQUEST", Value=374)]
		PLAYER_RECYCLE_ITEM_REQUEST = 374,
				
		[pb::ProtoEnum(Name=@"PLAYER_RECYCLE_ITEM_ANSWER", Value=375)]
		PLAYER_RECYCLE_ITEM_ANSWER = 375,
				
		[pb::ProtoEnum(Name=@"PLAYER_GAME_RONDA_DATA_NOTIFY", Value=376)]
		PLAYER_GAME_RONDA_DATA_NOTIFY = 376,
				
		[pb::ProtoEnum(Name=@"PLAYER_FINISH_TASK_NOTIFY", Value=377)]
		PLAYER_FINISH_TASK_NOTIFY = 377,
				
		[pb::ProtoEnum(Name=@"PLAYER_FINISH_TASK_REQUST", Value=378)]
		PLAYER_FINISH_TASK_REQUST = 378,
				
		[pb::ProtoEnum(Name=@"PLAYER_FINISH_TASK_ANSWER", Value=379)]
		PLAYER_FINISH_TASK_ANSWER = 379,
				
		[pb::ProtoEnum(Name=@"PLAYER_SEND_ALL_SERVER_MSG_REQUEST", Value=380)]
		PLAYER_SEND_ALL_SERVER_MSG_REQUEST = 380,
				
		[pb::ProtoEnum(Name=@"PLAYER_SEND_ALL_SERVER_MSG_ANSWER", Value=381)]
		PLAYER_SEND_ALL_SERVER_MSG_ANSWER = 381,
				
		[pb::ProtoEnum(Name=@"PLAYER_SEND_ALL_SERVER_MSG_NOTIFY", Value=382)]
		PLAYER_SEND_ALL_SERVER_MSG_NOTIFY = 382,
				
		/// <summary>
		/// 383 is unused between the send-all-server notify at 382 and this request at 384.
		/// </summary>
		[pb::ProtoEnum(Name=@"PLAYER_EDIT_INFORMATION_REQUEST", Value=384)]
		PLAYER_EDIT_INFORMATION_REQUEST = 384,
				
		[pb::ProtoEnum(Name=@"PLAYER_EDIT_INFORMATION_ANSWER", Value=385)]
		PLAYER_EDIT_INFORMATION_ANSWER = 385,
				
		[pb::ProtoEnum(Name=@"PLAYER_RECYCLE_SINGLE_ITEM_REQUEST", Value=386)]
		PLAYER_RECYCLE_SINGLE_ITEM_REQUEST = 386,
				
		[pb::ProtoEnum(Name=@"PLAYER_RECYCLE_SINGLE_ITEM_ANSWER", Value=387)]
		PLAYER_RECYCLE_SINGLE_ITEM_ANSWER = 387,
				
		[pb::ProtoEnum(Name=@"PLAYER_GET_COMPETITION_AWARD_REQUST", Value=388)]
		PLAYER_GET_COMPETITION_AWARD_REQUST = 388,
				
		[pb::ProtoEnum(Name=@"PLAYER_GET_COMPETITION_AWARD_ANSWER", Value=389)]
		PLAYER_GET_COMPETITION_AWARD_ANSWER = 389,
				
		/// <summary>
		/// PLAYER_CLIENT_OPERATE_REQUST (390) has no answer member, because 391 starts the
		/// withdraw-deposit pair. PLAYER_CHANGE_MY_PHOTO_STATE_REQUST (393) below likewise has no
		/// answer.
		/// </summary>
		[pb::ProtoEnum(Name=@"PLAYER_CLIENT_OPERATE_REQUST", Value=390)]
		PLAYER_CLIENT_OPERATE_REQUST = 390,
				
		[pb::ProtoEnum(Name=@"PLAYER_WITHDRAW_DEPOSIT_REQUST", Value=391)]
		PLAYER_WITHDRAW_DEPOSIT_REQUST = 391,
				
		[pb::ProtoEnum(Name=@"PLAYER_WITHDRAW_DEPOSIT_ANSWER", Value=392)]
		PLAYER_WITHDRAW_DEPOSIT_ANSWER = 392,
				
		[pb::ProtoEnum(Name=@"PLAYER_CHANGE_MY_PHOTO_STATE_REQUST", Value=393)]
		PLAYER_CHANGE_MY_PHOTO_STATE_REQUST = 393,
				
		/// <summary>
		/// 768 (0x300) is the only member in its band.
		/// </summary>
		[pb::ProtoEnum(Name=@"DO_CLIENT_MACROS_NOTIFY", Value=768)]
		DO_CLIENT_MACROS_NOTIFY = 768,
				
		/// <summary>
		/// The mail band starts at 1024 (0x400) and strictly alternates: even values are requests
		/// and each following odd value is their answer, for example DELETE_MAIL_REQUEST 1030 and
		/// DELETE_MAIL_ANSWER 1031.
		/// </summary>
		[pb::ProtoEnum(Name=@"GET_MAIL_LIST_REQUEST", Value=1024)]
		GET_MAIL_LIST_REQUEST = 1024,
				
		[pb::ProtoEnum(Name=@"GET_MAIL_LIST_ANSWER", Value=1025)]
		GET_MAIL_LIST_ANSWER = 1025,
				
		[pb::ProtoEnum(Name=@"READ_MAIL_REQUEST", Value=1026)]
		READ_MAIL_REQUEST = 1026,
				
		[pb::ProtoEnum(Name=@"READ_MAIL_ANSWER", Value=1027)]
		READ_MAIL_ANSWER = 1027,
				
		[pb::ProtoEnum(Name=@"GET_MAIL_ITEM_REQUEST", Value=1028)]
		GET_MAIL_ITEM_REQUEST = 1028,
				
		[pb::ProtoEnum(Name=@"GET_MAIL_ITEM_ANSWER", Value=1029)]
		GET_MAIL_ITEM_ANSWER = 1029,
				
		[pb::ProtoEnum(Name=@"DELETE_MAIL_REQUEST", Value=1030)]
		DELETE_MAIL_REQUEST = 1030,
				
		[pb::ProtoEnum(Name=@"DELETE_MAIL_ANSWER", Value=1031)]
		DELETE_MAIL_ANSWER = 1031,
				
		[pb::ProtoEnum(Name=@"GET_ALL_MAIL_ITEM_REQUEST", Value=1032)]
		GET_ALL_MAIL_ITEM_REQUEST = 1032,
				
		[pb::ProtoEnum(Name=@"GET_ALL_MAIL_ITEM_ANSWER", Value=1033)]
		GET_ALL_MAIL_ITEM_ANSWER = 1033,
				
		/// <summary>
		/// 1792 (0x700) is the only member in its band.
		/// </summary>
		[pb::ProtoEnum(Name=@"UPDATE_REPOSITORY_NOTIFY", Value=1792)]
		UPDATE_REPOSITORY_NOTIFY = 1792,
				
		/// <summary>
		/// The room and game band starts at 4387 (0x1123), and 4387 to 4393 hold the get, create
		/// and enter-room messages without gaps.
		/// </summary>
		[pb::ProtoEnum(Name=@"GET_ROOM_REQUEST", Value=4387)]
		GET_ROOM_REQUEST = 4387,
				
		[pb::ProtoEnum(Name=@"GET_ROOM_ANSWER", Value=4388)]
		GET_ROOM_ANSWER = 4388,
				
		[pb::ProtoEnum(Name=@"CREATE_ROOM_REQUEST", Value=4389)]
		CREATE_ROOM_REQUEST = 4389,
				
		[pb::ProtoEnum(Name=@"CREATE_ROOM_ANSWER", Value=4390)]
		CREATE_ROOM_ANSWER = 4390,
				
		[pb::ProtoEnum(Name=@"ENTER_ROOM_REQUEST", Value=4391)]
		ENTER_ROOM_REQUEST = 4391,
				
		[pb::ProtoEnum(Name=@"ENTER_ROOM_ANSWER", Value=4392)]
		ENTER_ROOM_ANSWER = 4392,
				
		[pb::ProtoEnum(Name=@"ENTER_ROOM_NOTIFY", Value=4393)]
		ENTER_ROOM_NOTIFY = 4393,
				
		/// <summary>
		/// Declaration order departs from numeric order here: EXIT_ROOM at 4464 to 4466 is listed
		/// before CHANGE_READY at 4400. protobuf-net reads only the numbers, and Enum.GetValues
		/// returns members sorted by value, not in the order written.
		/// </summary>
		[pb::ProtoEnum(Name=@"EXIT_ROOM_REQUEST", Value=4464)]
		EXIT_ROOM_REQUEST = 4464,
				
		[pb::ProtoEnum(Name=@"EXIT_ROOM_ANSWER", Value=4465)]
		EXIT_ROOM_ANSWER = 4465,
				
		[pb::ProtoEnum(Name=@"EXIT_ROOM_NOTIFY", Value=4466)]
		EXIT_ROOM_NOTIFY = 4466,
				
		/// <summary>
		/// In this group requests (4400, 4401, 4404) and notifies (4403, 4405, 4406) are
		/// interleaved, with 4402 unused. Each notify therefore matches its request by name, not by
		/// an offset: CHANGE_READY_REQUEST 4400 goes with CHANGE_READY_NOTIFY 4405.
		/// </summary>
		[pb::ProtoEnum(Name=@"CHANGE_READY_REQUEST", Value=4400)]
		CHANGE_READY_REQUEST = 4400,
				
		[pb::ProtoEnum(Name=@"CHANGE_READY_NOTIFY", Value=4405)]
		CHANGE_READY_NOTIFY = 4405,
				
		[pb::ProtoEnum(Name=@"SIT_REQUEST", Value=4401)]
		SIT_REQUEST = 4401,
				
		[pb::ProtoEnum(Name=@"SIT_NOTIFY", Value=4403)]
		SIT_NOTIFY = 4403,
				
		[pb::ProtoEnum(Name=@"LEAVE_SIT_REQUEST", Value=4404)]
		LEAVE_SIT_REQUEST = 4404,
				
		[pb::ProtoEnum(Name=@"LEAVE_SIT_NOTIFY", Value=4406)]
		LEAVE_SIT_NOTIFY = 4406,
				
		[pb::ProtoEnum(Name=@"END_BEGIN_GAME_NOTIFY", Value=4407)]
		END_BEGIN_GAME_NOTIFY = 4407,
				
		[pb::ProtoEnum(Name=@"SHIFTS_MIC_REQUEST", Value=4408)]
		SHIFTS_MIC_REQUEST = 4408,
				
		[pb::ProtoEnum(Name=@"SHIFTS_MIC_ANSWER", Value=4409)]
		SHIFTS_MIC_ANSWER = 4409,
				
		/// <summary>
		/// After 4409 the next value is 4416; in hex these are 0x1139 and 0x1140. The same jump
		/// repeats from 4425 (0x1149) to 4432 (0x1150), so in this stretch numbers whose last hex
		/// digit is A to F are unused.
		/// </summary>
		[pb::ProtoEnum(Name=@"GET_SHIFTS_MIC_REQUEST", Value=4416)]
		GET_SHIFTS_MIC_REQUEST = 4416,
				
		[pb::ProtoEnum(Name=@"GET_SHIFTS_MIC_ANSWER", Value=4417)]
		GET_SHIFTS_MIC_ANSWER = 4417,
				
		[pb::ProtoEnum(Name=@"GET_SPECTATOR_REQUEST", Value=4418)]
		GET_SPECTATOR_REQUEST = 4418,
				
		[pb::ProtoEnum(Name=@"GET_SPECTATOR_ANSWER", Value=4419)]
		GET_SPECTATOR_ANSWER = 4419,
				
		/// <summary>
		/// GET_ROOMS_ANSWER (4432) is not GET_ROOMS_REQUEST + 1 (4425), because 4426 to 4431 are
		/// unused.
		/// </summary>
		[pb::ProtoEnum(Name=@"GET_ROOMS_REQUEST", Value=4425)]
		GET_ROOMS_REQUEST = 4425,
				
		[pb::ProtoEnum(Name=@"GET_ROOMS_ANSWER", Value=4432)]
		GET_ROOMS_ANSWER = 4432,
				
		[pb::ProtoEnum(Name=@"READY_FINISH_NOTIFY", Value=4433)]
		READY_FINISH_NOTIFY = 4433,
				
		[pb::ProtoEnum(Name=@"END_READY_FINISH_NOTIFY", Value=4434)]
		END_READY_FINISH_NOTIFY = 4434,
				
		[pb::ProtoEnum(Name=@"BEGIN_GAME_NOTIFY", Value=4435)]
		BEGIN_GAME_NOTIFY = 4435,
				
		[pb::ProtoEnum(Name=@"EXEC_GAME_NOTIFY", Value=4436)]
		EXEC_GAME_NOTIFY = 4436,
				
		[pb::ProtoEnum(Name=@"PLAYER_SPEAK_NOTIFY", Value=4437)]
		PLAYER_SPEAK_NOTIFY = 4437,
				
		[pb::ProtoEnum(Name=@"PLAYER_EXEC_REQUEST", Value=4438)]
		PLAYER_EXEC_REQUEST = 4438,
				
		[pb::ProtoEnum(Name=@"PLAYER_EXEC_ANSWER", Value=4439)]
		PLAYER_EXEC_ANSWER = 4439,
				
		[pb::ProtoEnum(Name=@"PLAYER_EXEC_NOTIFY", Value=4440)]
		PLAYER_EXEC_NOTIFY = 4440,
				
		[pb::ProtoEnum(Name=@"END_GAME_NOTIFY", Value=4441)]
		END_GAME_NOTIFY = 4441,
				
		/// <summary>
		/// 4442 to 4447 are unused, and this member resumes at 4448 (0x1160).
		/// </summary>
		[pb::ProtoEnum(Name=@"PLAYER_END_SPEAK_NOTIFY", Value=4448)]
		PLAYER_END_SPEAK_NOTIFY = 4448,
				
		[pb::ProtoEnum(Name=@"STAND_NOTIFY", Value=4449)]
		STAND_NOTIFY = 4449,
				
		[pb::ProtoEnum(Name=@"PLAYER_END_SPEAK_REQUEST", Value=4450)]
		PLAYER_END_SPEAK_REQUEST = 4450,
				
		[pb::ProtoEnum(Name=@"VOTE_NOTIFY", Value=4451)]
		VOTE_NOTIFY = 4451,
				
		[pb::ProtoEnum(Name=@"JOB_DATA_NOTIFY", Value=4452)]
		JOB_DATA_NOTIFY = 4452,
				
		/// <summary>
		/// CHANGE_PROCESS_TIME_NOFIFY keeps this identifier in both the C# name and the contract
		/// name. 4454 after it is unused, so the send-message triple starts at 4455.
		/// </summary>
		[pb::ProtoEnum(Name=@"CHANGE_PROCESS_TIME_NOFIFY", Value=4453)]
		CHANGE_PROCESS_TIME_NOFIFY = 4453,
				
		[pb::ProtoEnum(Name=@"PLAYER_SEND_MESSAGE_REQUEST", Value=4455)]
		PLAYER_SEND_MESSAGE_REQUEST = 4455,
				
		[pb::ProtoEnum(Name=@"PLAYER_SEND_MESSAGE_ANSWER", Value=4456)]
		PLAYER_SEND_MESSAGE_ANSWER = 4456,
				
		[pb::ProtoEnum(Name=@"PLAYER_SEND_MESSAGE_NOTIFY", Value=4457)]
		PLAYER_SEND_MESSAGE_NOTIFY = 4457,
				
		[pb::ProtoEnum(Name=@"GET_ROOM_INFO_REQUEST", Value=4467)]
		GET_ROOM_INFO_REQUEST = 4467,
				
		[pb::ProtoEnum(Name=@"GET_ROOM_INFO_ANSWER", Value=4468)]
		GET_ROOM_INFO_ANSWER = 4468,
				
		[pb::ProtoEnum(Name=@"GET_LAST_ROOM_REQUEST", Value=4469)]
		GET_LAST_ROOM_REQUEST = 4469,
				
		[pb::ProtoEnum(Name=@"GET_LAST_ROOM_ANSWER", Value=4470)]
		GET_LAST_ROOM_ANSWER = 4470,
				
		[pb::ProtoEnum(Name=@"GET_ROOMS_BY_IDS_REQUEST", Value=4471)]
		GET_ROOMS_BY_IDS_REQUEST = 4471,
				
		[pb::ProtoEnum(Name=@"GET_ROOMS_BY_IDS_ANSWER", Value=4472)]
		GET_ROOMS_BY_IDS_ANSWER = 4472,
				
		[pb::ProtoEnum(Name=@"UPDATE_ROOMS_BY_IDS_REQUEST", Value=4473)]
		UPDATE_ROOMS_BY_IDS_REQUEST = 4473,
				
		[pb::ProtoEnum(Name=@"UPDATE_ROOMS_BY_IDS_ANSWER", Value=4474)]
		UPDATE_ROOMS_BY_IDS_ANSWER = 4474,
				
		/// <summary>
		/// GET_NOW_PROCESS_INFO_REQUEST (4475) has no answer member, since 4476 and 4477 are the
		/// background request and notify. 4478 and 4479 are unused.
		/// </summary>
		[pb::ProtoEnum(Name=@"GET_NOW_PROCESS_INFO_REQUEST", Value=4475)]
		GET_NOW_PROCESS_INFO_REQUEST = 4475,
				
		[pb::ProtoEnum(Name=@"PLAYER_IN_BACKGROUND_REQUEST", Value=4476)]
		PLAYER_IN_BACKGROUND_REQUEST = 4476,
				
		[pb::ProtoEnum(Name=@"PLAYER_IN_BACKGROUND_NOTIFY", Value=4477)]
		PLAYER_IN_BACKGROUND_NOTIFY = 4477,
				
		[pb::ProtoEnum(Name=@"GET_REMOTE_PLAYER_INFOS_REQUEST", Value=4480)]
		GET_REMOTE_PLAYER_INFOS_REQUEST = 4480,
				
		[pb::ProtoEnum(Name=@"GET_REMOTE_PLAYER_INFOS_ANSWER", Value=4481)]
		GET_REMOTE_PLAYER_INFOS_ANSWER = 4481,
				
		[pb::ProtoEnum(Name=@"ROOM_GAME_READY_NOTIFY", Value=4482)]
		ROOM_GAME_READY_NOTIFY = 4482,
				
		[pb::ProtoEnum(Name=@"GET_REPORT_LIST_REQUEST", Value=4483)]
		GET_REPORT_LIST_REQUEST = 4483,
				
		[pb::ProtoEnum(Name=@"GET_REPORT_LIST_ANSWER", Value=4484)]
		GET_REPORT_LIST_ANSWER = 4484,
				
		[pb::ProtoEnum(Name=@"GET_DETAIL_REPORT_REQUEST", Value=4485)]
		GET_DETAIL_REPORT_REQUEST = 4485,
				
		[pb::ProtoEnum(Name=@"GET_DETAIL_REPORT_ANSWER", Value=4486)]
		GET_DETAIL_REPORT_ANSWER = 4486,
				
		/// <summary>
		/// The VIP kicking messages form a full REQUEST, ANSWER, NOTIFY triple at 4487, 4488 and
		/// 4489.
		/// </summary>
		[pb::ProtoEnum(Name=@"VIP_KICKING_PLAYER_REQUEST", Value=4487)]
		VIP_KICKING_PLAYER_REQUEST = 4487,
				
		[pb::ProtoEnum(Name=@"VIP_KICKING_PLAYER_ANSWER", Value=4488)]
		VIP_KICKING_PLAYER_ANSWER = 4488,
				
		[pb::ProtoEnum(Name=@"VIP_KICKING_PLAYER_NOTIFY", Value=4489)]
		VIP_KICKING_PLAYER_NOTIFY = 4489,
				
		[pb::ProtoEnum(Name=@"WILL_END_GAME_NOTIFY", Value=4490)]
		WILL_END_GAME_NOTIFY = 4490,
				
		/// <summary>
		/// The matching group pairs each request with a notify rather than an answer, for example
		/// 4491 with 4492. 4495 is unused before MATCHING_SUCCESS_NOTIFY.
		/// </summary>
		[pb::ProtoEnum(Name=@"MATCHING_ROOM_REQUEST", Value=4491)]
		MATCHING_ROOM_REQUEST = 4491,
				
		[pb::ProtoEnum(Name=@"MATCHING_ROOM_NOTIFY", Value=4492)]
		MATCHING_ROOM_NOTIFY = 4492,
				
		[pb::ProtoEnum(Name=@"MATCHING_STATE_CHANGE_REQUEST", Value=4493)]
		MATCHING_STATE_CHANGE_REQUEST = 4493,
				
		[pb::ProtoEnum(Name=@"MATCHING_STATE_CHANGE_NOTIFY", Value=4494)]
		MATCHING_STATE_CHANGE_NOTIFY = 4494,
				
		[pb::ProtoEnum(Name=@"MATCHING_SUCCESS_NOTIFY", Value=4496)]
		MATCHING_SUCCESS_NOTIFY = 4496,
				
		[pb::ProtoEnum(Name=@"REMATCHING_ROOM_NOTIFY", Value=4497)]
		REMATCHING_ROOM_NOTIFY = 4497,
				
		/// <summary>
		/// 4498 and 4499 are unused. QUIK_ENTER_ROOM_REQUEST (4500) has no answer member, and 4501
		/// starts the record-identity pair.
		/// </summary>
		[pb::ProtoEnum(Name=@"QUIK_ENTER_ROOM_REQUEST", Value=4500)]
		QUIK_ENTER_ROOM_REQUEST = 4500,
				
		[pb::ProtoEnum(Name=@"RECORD_IDENTITY_REQUEST", Value=4501)]
		RECORD_IDENTITY_REQUEST = 4501,
				
		[pb::ProtoEnum(Name=@"RECORD_IDENTITY_ANSWER", Value=4502)]
		RECORD_IDENTITY_ANSWER = 4502,
				
		/// <summary>
		/// The friend band starts at 4864 (0x1300) with sync and notify messages at 4864 to 4868,
		/// before request and answer pairs begin at 4869.
		/// </summary>
		[pb::ProtoEnum(Name=@"PLAYER_FREIND_INFO_SYNC", Value=4864)]
		PLAYER_FREIND_INFO_SYNC = 4864,
				
		[pb::ProtoEnum(Name=@"NEW_FREIND_INFO_NOTIFY", Value=4865)]
		NEW_FREIND_INFO_NOTIFY = 4865,
				
		[pb::ProtoEnum(Name=@"PLAYER_APPLY_FREIND_INFO_SYNC", Value=4866)]
		PLAYER_APPLY_FREIND_INFO_SYNC = 4866,
				
		[pb::ProtoEnum(Name=@"NEW_APPLY_FREIND_INFO_NOTIFY", Value=4867)]
		NEW_APPLY_FREIND_INFO_NOTIFY = 4867,
				
		[pb::ProtoEnum(Name=@"DELETE_FREIND_INFO_NOTIFY", Value=4868)]
		DELETE_FREIND_INFO_NOTIFY = 4868,
				
		[pb::ProtoEnum(Name=@"APPLY_FRIEND_REQUST", Value=4869)]
		APPLY_FRIEND_REQUST = 4869,
				
		[pb::ProtoEnum(Name=@"APPLY_FRIEND_ANSWER", Value=4870)]
		APPLY_FRIEND_ANSWER = 4870,
				
		[pb::ProtoEnum(Name=@"HANDLE_APPLY_FRIEND_REQUST", Value=4871)]
		HANDLE_APPLY_FRIEND_REQUST = 4871,
				
		[pb::ProtoEnum(Name=@"HANDLE_APPLY_FRIEND_ANSWER", Value=4872)]
		HANDLE_APPLY_FRIEND_ANSWER = 4872,
				
		[pb::ProtoEnum(Name=@"DELETE_FRIEND_REQUST", Value=4873)]
		DELETE_FRIEND_REQUST = 4873,
				
		[pb::ProtoEnum(Name=@"DELETE_FRIEND_ANSWER", Value=4874)]
		DELETE_FRIEND_ANSWER = 4874,
				
		[pb::ProtoEnum(Name=@"ONLINE_SYNC_NOTIFY", Value=4875)]
		ONLINE_SYNC_NOTIFY = 4875,
				
		/// <summary>
		/// FRIEND_EXEC_REQUEST (4876) has no answer member, and 4877 is a change notify.
		/// </summary>
		[pb::ProtoEnum(Name=@"FRIEND_EXEC_REQUEST", Value=4876)]
		FRIEND_EXEC_REQUEST = 4876,
				
		[pb::ProtoEnum(Name=@"FRIEND_ATTRI_CHANGE_NOTIFY", Value=4877)]
		FRIEND_ATTRI_CHANGE_NOTIFY = 4877,
				
		/// <summary>
		/// The band at 5120 (0x1400) holds an invite REQUST, ANSWER, NOTIFY triple.
		/// REMOVE_APPLY_FREIND_INFO_NOTIFY follows at 5123, so one friend-apply message sits
		/// outside the 0x1300 friend band.
		/// </summary>
		[pb::ProtoEnum(Name=@"INVITE_FRIEND_TO_ROOM_REQUST", Value=5120)]
		INVITE_FRIEND_TO_ROOM_REQUST = 5120,
				
		[pb::ProtoEnum(Name=@"INVITE_FRIEND_TO_ROOM_ANSWER", Value=5121)]
		INVITE_FRIEND_TO_ROOM_ANSWER = 5121,
				
		[pb::ProtoEnum(Name=@"INVITE_FRIEND_TO_ROOM_NOTIFY", Value=5122)]
		INVITE_FRIEND_TO_ROOM_NOTIFY = 5122,
				
		[pb::ProtoEnum(Name=@"REMOVE_APPLY_FREIND_INFO_NOTIFY", Value=5123)]
		REMOVE_APPLY_FREIND_INFO_NOTIFY = 5123,
				
		/// <summary>
		/// The rank pair at 5376 (0x1500) and 5377 holds the highest values in the enum, well
		/// within the range of the int type behind it.
		/// </summary>
		[pb::ProtoEnum(Name=@"GET_RANK_BY_PAGE_REQUEST", Value=5376)]
		GET_RANK_BY_PAGE_REQUEST = 5376,
				
		[pb::ProtoEnum(Name=@"GET_RANK_BY_PAGE_ANSWER", Value=5377)]
		GET_RANK_BY_PAGE_ANSWER = 5377,
	}
	
}
