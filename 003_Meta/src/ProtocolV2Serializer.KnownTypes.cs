/*
 * Builds a fixed table that gives each of 225 protocol types a distinct integer, filled once when
 * the serializer type is first initialized. The class derives from protobuf-net's TypeModel, and
 * the table maps a CLR Type to its number, from 0 for the first entry to 224 for the last, with no
 * gaps. Entries are added in case-insensitive alphabetical order of type name, so a type's number
 * is simply its position in that sorted list. Adding, removing or reordering a type changes the
 * number of every type after it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using protocol.v2;

public sealed partial class ProtocolV2Serializer: TypeModel
{
	/// <summary>
	/// The runtime runs this static constructor once per type, before any static member is used or
	/// any instance is created, so the table is complete before any lookup. If any Add here throws,
	/// the type fails to initialize and every later use of the class raises
	/// TypeInitializationException.
	/// </summary>
	static ProtocolV2Serializer()
	{
		// The capacity of 225 equals the number of Add calls below, so the dictionary holds every
		// entry without resizing. It is only a sizing hint: adding more entries still works but
		// grows the table, so keep the number in step with the list.
		knownTypes = new Dictionary<Type, int>(225);
		// Dictionary.Add throws ArgumentException when a key is already present, so listing a type
		// twice breaks initialization rather than silently overwriting it. A repeated number would
		// be accepted, though, and would leave two types sharing one value. Looking up
		// typeof(AlertNotify) yields 0.
		knownTypes.Add(typeof(AlertNotify), 0);
		knownTypes.Add(typeof(AlertType), 1);
		knownTypes.Add(typeof(ApplyFriendAnswer), 2);
		knownTypes.Add(typeof(ApplyFriendInfo), 3);
		knownTypes.Add(typeof(ApplyFriendRequst), 4);
		knownTypes.Add(typeof(ApplyFriendType), 5);
		knownTypes.Add(typeof(AttribType), 6);
		knownTypes.Add(typeof(BaseRoomInfo), 7);
		knownTypes.Add(typeof(BeginGameNotify), 8);
		knownTypes.Add(typeof(BoundAcountType), 9);
		knownTypes.Add(typeof(CareerInfo), 10);
		knownTypes.Add(typeof(ChangeProcessTimeNofify), 11);
		knownTypes.Add(typeof(ChangeReadyNotify), 12);
		knownTypes.Add(typeof(ChangeReadyRequest), 13);
		knownTypes.Add(typeof(ClientSettingSaveAnswer), 14);
		knownTypes.Add(typeof(ClientSettingSaveRequest), 15);
		knownTypes.Add(typeof(ClientShowType), 16);
		knownTypes.Add(typeof(CommandID), 17);
		knownTypes.Add(typeof(CoordinateInfo), 18);
		knownTypes.Add(typeof(CreateMatchRoomInfo), 19);
		knownTypes.Add(typeof(CreateRoleAnswer), 20);
		knownTypes.Add(typeof(CreateRoleErrorCode), 21);
		knownTypes.Add(typeof(CreateRoleRequest), 22);
		knownTypes.Add(typeof(CreateRoomAnswer), 23);
		knownTypes.Add(typeof(CreateRoomRequest), 24);
		knownTypes.Add(typeof(DeleteFreindInfoNotify), 25);
		knownTypes.Add(typeof(DeleteFriendAnswer), 26);
		knownTypes.Add(typeof(DeleteFriendRequst), 27);
		knownTypes.Add(typeof(DeleteMailAnswer), 28);
		knownTypes.Add(typeof(DeleteMailRequest), 29);
		knownTypes.Add(typeof(DoClientMacrosNotify), 30);
		knownTypes.Add(typeof(DynamicRoomInfo), 31);
		knownTypes.Add(typeof(DynamicVars), 32);
		knownTypes.Add(typeof(EndGameNotify), 33);
		knownTypes.Add(typeof(EnterRoomAnswer), 34);
		knownTypes.Add(typeof(EnterRoomNotify), 35);
		knownTypes.Add(typeof(EnterRoomRequest), 36);
		knownTypes.Add(typeof(EnterWorldAnswer), 37);
		knownTypes.Add(typeof(EquipInfo), 38);
		// ExecGameNotify at 39 comes after EquipInfo at 38 because, comparing the second letters,
		// q sorts before x.
		knownTypes.Add(typeof(ExecGameNotify), 39);
		knownTypes.Add(typeof(ExitRoomAnswer), 40);
		knownTypes.Add(typeof(ExitRoomNotify), 41);
		knownTypes.Add(typeof(ExitRoomRequest), 42);
		knownTypes.Add(typeof(FriendAttribType), 43);
		knownTypes.Add(typeof(FriendAttriChangeNotify), 44);
		knownTypes.Add(typeof(FriendExecRequest), 45);
		knownTypes.Add(typeof(FriendInfo), 46);
		knownTypes.Add(typeof(GameBaseReportInfo), 47);
		knownTypes.Add(typeof(GameReportInfo), 48);
		knownTypes.Add(typeof(GameRondaData), 49);
		knownTypes.Add(typeof(GetAllMailItemAnswer), 50);
		knownTypes.Add(typeof(GetAllMailItemRequest), 51);
		knownTypes.Add(typeof(GetDetailReportAnswer), 52);
		knownTypes.Add(typeof(GetDetailReportRequest), 53);
		knownTypes.Add(typeof(GetLastRoomAnswer), 54);
		knownTypes.Add(typeof(GetLastRoomRequest), 55);
		knownTypes.Add(typeof(GetMailItemAnswer), 56);
		knownTypes.Add(typeof(GetMailItemRequest), 57);
		knownTypes.Add(typeof(GetMailListAnswer), 58);
		knownTypes.Add(typeof(GetMailListRequest), 59);
		knownTypes.Add(typeof(GetNowProcessInfoRequest), 60);
		knownTypes.Add(typeof(GetRankByPageAnswer), 61);
		knownTypes.Add(typeof(GetRankByPageRequest), 62);
		// Sorting ignores case. getRemotePlayerInfosAnswer, which starts with a lowercase letter,
		// sits at 63 between GetRankByPageRequest at 62 and GetReportListAnswer at 65. An ordinal
		// sort would have pushed it after every name beginning with an uppercase letter.
		knownTypes.Add(typeof(getRemotePlayerInfosAnswer), 63);
		knownTypes.Add(typeof(getRemotePlayerInfosRequest), 64);
		knownTypes.Add(typeof(GetReportListAnswer), 65);
		knownTypes.Add(typeof(GetReportListRequest), 66);
		knownTypes.Add(typeof(GetRoomAnswer), 67);
		knownTypes.Add(typeof(GetRoomInfoAnswer), 68);
		knownTypes.Add(typeof(GetRoomInfoRequest), 69);
		knownTypes.Add(typeof(GetRoomRequest), 70);
		knownTypes.Add(typeof(GetRoomsAnswer), 71);
		knownTypes.Add(typeof(GetRoomsByIdsAnswer), 72);
		knownTypes.Add(typeof(GetRoomsByIdsRequest), 73);
		knownTypes.Add(typeof(GetRoomsRequest), 74);
		knownTypes.Add(typeof(GetShiftsMICAnswer), 75);
		knownTypes.Add(typeof(GetShiftsMICRequest), 76);
		knownTypes.Add(typeof(GetSpectatorAnswer), 77);
		knownTypes.Add(typeof(GetSpectatorRequest), 78);
		knownTypes.Add(typeof(HandleApplyFriendAnswer), 79);
		knownTypes.Add(typeof(HandleApplyFriendRequst), 80);
		knownTypes.Add(typeof(HandleApplyFriendType), 81);
		// intBoolME likewise takes its case-insensitive place: intb sorts before inti, so it gets
		// 82 and IntIntME gets 83.
		knownTypes.Add(typeof(intBoolME), 82);
		knownTypes.Add(typeof(IntIntME), 83);
		knownTypes.Add(typeof(IntStrME), 84);
		knownTypes.Add(typeof(InviteFriendToRoomAnswer), 85);
		knownTypes.Add(typeof(InviteFriendToRoomNotify), 86);
		knownTypes.Add(typeof(InviteFriendToRoomRequst), 87);
		knownTypes.Add(typeof(InviteFriendType), 88);
		knownTypes.Add(typeof(JobDataNotify), 89);
		knownTypes.Add(typeof(LeaveSitNotify), 90);
		knownTypes.Add(typeof(LeaveSitRequest), 91);
		knownTypes.Add(typeof(LocalPlayerInfo), 92);
		knownTypes.Add(typeof(LoginAnswer), 93);
		// As a worked lookup, typeof(LoginRequest) yields 94: it is the 95th Add, counting
		// AlertNotify as the first at 0.
		knownTypes.Add(typeof(LoginRequest), 94);
		knownTypes.Add(typeof(LoginState), 95);
		knownTypes.Add(typeof(MailContentInfo), 96);
		knownTypes.Add(typeof(MailHeadInfo), 97);
		knownTypes.Add(typeof(MailInfo), 98);
		knownTypes.Add(typeof(MarqueeInfoNotify), 99);
		knownTypes.Add(typeof(MatchingRoomNotify), 100);
		knownTypes.Add(typeof(MatchingRoomRequest), 101);
		knownTypes.Add(typeof(MatchingStateChangeNotify), 102);
		knownTypes.Add(typeof(MatchingStateChangeRequest), 103);
		knownTypes.Add(typeof(MatchingSuccessNotify), 104);
		knownTypes.Add(typeof(MoldType), 105);
		knownTypes.Add(typeof(MsgType), 106);
		knownTypes.Add(typeof(NewApplyFreindInfoNotify), 107);
		knownTypes.Add(typeof(NewFreindInfoNotify), 108);
		knownTypes.Add(typeof(NewMsgTypeCountNotify), 109);
		knownTypes.Add(typeof(OnlineSyncNotify), 110);
		knownTypes.Add(typeof(OriginalItemInfo), 111);
		knownTypes.Add(typeof(PeriodCounterItemInfo), 112);
		knownTypes.Add(typeof(PlayerApplyFreindInfoSync), 113);
		knownTypes.Add(typeof(PlayerboundAcountAnswer), 114);
		// PlayerboundAcountAnswer gets 114, ahead of PlayerBuyItemAnswer at 116, because bo sorts
		// before bu once case is ignored.
		knownTypes.Add(typeof(PlayerboundAcountRequst), 115);
		knownTypes.Add(typeof(PlayerBuyItemAnswer), 116);
		knownTypes.Add(typeof(PlayerBuyItemRequest), 117);
		knownTypes.Add(typeof(PlayerChangeEquipAnswer), 118);
		knownTypes.Add(typeof(PlayerChangeEquipNotify), 119);
		knownTypes.Add(typeof(PlayerChangeEquipRequest), 120);
		knownTypes.Add(typeof(PlayerChangeMyPhotoStateRequst), 121);
		knownTypes.Add(typeof(PlayerChangeRoleCdInfoNotify), 122);
		knownTypes.Add(typeof(PlayerCheckFinishPayRequest), 123);
		knownTypes.Add(typeof(PlayerClientOperateRequst), 124);
		knownTypes.Add(typeof(PlayerCounterChangeNotify), 125);
		knownTypes.Add(typeof(PlayerEditInformationAnswer), 126);
		knownTypes.Add(typeof(PlayerEditInformationRequest), 127);
		knownTypes.Add(typeof(PlayerEndSpeakNotify), 128);
		knownTypes.Add(typeof(PlayerEndSpeakRequest), 129);
		knownTypes.Add(typeof(PlayerExchangeGiftBagAnswer), 130);
		knownTypes.Add(typeof(PlayerExchangeGiftBagRequst), 131);
		knownTypes.Add(typeof(PlayerExecAnswer), 132);
		knownTypes.Add(typeof(PlayerExecNotify), 133);
		// The numbers stay dense through the middle of the list: each Add uses the previous value
		// plus one. A type's value can be checked by counting its position from the first Add;
		// PlayerExecRequest at 134 is the 135th entry.
		knownTypes.Add(typeof(PlayerExecRequest), 134);
		knownTypes.Add(typeof(PlayerFinishTaskAnswer), 135);
		knownTypes.Add(typeof(PlayerFinishTaskNotify), 136);
		knownTypes.Add(typeof(PlayerFinishTaskRequst), 137);
		knownTypes.Add(typeof(PlayerFreindInfoSync), 138);
		knownTypes.Add(typeof(PlayerGameRondaDataNotify), 139);
		knownTypes.Add(typeof(PlayerGetCompetitionAwardAnswer), 140);
		knownTypes.Add(typeof(PlayerGetCompetitionAwardRequst), 141);
		knownTypes.Add(typeof(PlayerInBackgroundNotify), 142);
		knownTypes.Add(typeof(PlayerInBackgroundRequest), 143);
		knownTypes.Add(typeof(PlayerLoseItemAnswer), 144);
		knownTypes.Add(typeof(PlayerLoseItemRequest), 145);
		knownTypes.Add(typeof(PlayerModifyAttribAnswer), 146);
		knownTypes.Add(typeof(PlayerModifyNameAnswer), 147);
		knownTypes.Add(typeof(PlayerModifyNameRequest), 148);
		knownTypes.Add(typeof(PlayerPersonalDetailsAnswer), 149);
		knownTypes.Add(typeof(PlayerPersonalDetailsRequst), 150);
		knownTypes.Add(typeof(PlayerRecycleItemAnswer), 151);
		knownTypes.Add(typeof(PlayerRecycleItemRequest), 152);
		knownTypes.Add(typeof(PlayerRecycleSingleItemAnswer), 153);
		knownTypes.Add(typeof(PlayerRecycleSingleItemRequest), 154);
		knownTypes.Add(typeof(PlayerRoleCdInfoSync), 155);
		knownTypes.Add(typeof(PlayerSeedDrawAnswer), 156);
		knownTypes.Add(typeof(PlayerSeedDrawRequest), 157);
		knownTypes.Add(typeof(PlayerSendAllServerMsgAnswer), 158);
		knownTypes.Add(typeof(PlayerSendAllServerMsgNotify), 159);
		knownTypes.Add(typeof(PlayerSendAllServerMsgRequest), 160);
		knownTypes.Add(typeof(PlayerSendMessageAnswer), 161);
		knownTypes.Add(typeof(PlayerSendMessageNotify), 162);
		knownTypes.Add(typeof(PlayerSendMessageRequest), 163);
		knownTypes.Add(typeof(PlayerSpeakNotify), 164);
		knownTypes.Add(typeof(PlayerUseItemAnswer), 165);
		knownTypes.Add(typeof(PlayerUseItemRequest), 166);
		knownTypes.Add(typeof(PlayerVarChangeNotify), 167);
		knownTypes.Add(typeof(PlayerVarClearNotify), 168);
		knownTypes.Add(typeof(PlayerWithdrawDepositAnswer), 169);
		knownTypes.Add(typeof(PlayerWithdrawDepositRequst), 170);
		knownTypes.Add(typeof(Pot), 171);
		knownTypes.Add(typeof(ProcessData), 172);
		knownTypes.Add(typeof(QuikEnterRoomRequest), 173);
		knownTypes.Add(typeof(RankDataInfo), 174);
		knownTypes.Add(typeof(RankRoleInfo), 175);
		knownTypes.Add(typeof(ReadMailAnswer), 176);
		knownTypes.Add(typeof(ReadMailRequest), 177);
		knownTypes.Add(typeof(RealItemInfo), 178);
		knownTypes.Add(typeof(RecordIdentityAnswer), 179);
		knownTypes.Add(typeof(RecordIdentityRequest), 180);
		knownTypes.Add(typeof(RecycleType), 181);
		// ReMatchingRoomNotify follows RecycleType at 181 because rem sorts after rec once case is
		// ignored. A new type whose name falls between them would take 182 and push this and every
		// later entry up by one.
		knownTypes.Add(typeof(ReMatchingRoomNotify), 182);
		knownTypes.Add(typeof(RemotePlayerInfo), 183);
		knownTypes.Add(typeof(RemoveApplyFreindInfoNotify), 184);
		knownTypes.Add(typeof(ReportPlayerInfo), 185);
		knownTypes.Add(typeof(ReportPointInfo), 186);
		knownTypes.Add(typeof(RoomGameInfo), 187);
		knownTypes.Add(typeof(RoomGameReadyNotify), 188);
		knownTypes.Add(typeof(RoomInfo), 189);
		knownTypes.Add(typeof(SelfRankInfo), 190);
		knownTypes.Add(typeof(ServerPlayerInfo), 191);
		knownTypes.Add(typeof(ShiftsMICAnswer), 192);
		knownTypes.Add(typeof(ShiftsMICRequest), 193);
		knownTypes.Add(typeof(ShowGainNotify), 194);
		knownTypes.Add(typeof(ShowItemInfo), 195);
		knownTypes.Add(typeof(SitNotify), 196);
		knownTypes.Add(typeof(SitRequest), 197);
		knownTypes.Add(typeof(SkillTriggerData), 198);
		knownTypes.Add(typeof(StandNotify), 199);
		knownTypes.Add(typeof(StrBoolME), 200);
		knownTypes.Add(typeof(StrIntME), 201);
		knownTypes.Add(typeof(StrLongME), 202);
		// StrStrIntME comes before StrStrME since strstri sorts before strstrm, so the longer name
		// gets the lower number, 203.
		knownTypes.Add(typeof(StrStrIntME), 203);
		knownTypes.Add(typeof(StrStrME), 204);
		knownTypes.Add(typeof(SystemMsgNotify), 205);
		knownTypes.Add(typeof(SystemTimeNotify), 206);
		knownTypes.Add(typeof(TypeOfRankRoleInfo), 207);
		// UidGroupSid at 208 precedes UpdateGPSPost at 209 because ui sorts before up.
		knownTypes.Add(typeof(UidGroupSid), 208);
		knownTypes.Add(typeof(UpdateGPSPost), 209);
		knownTypes.Add(typeof(UpdateRepositoryNotify), 210);
		knownTypes.Add(typeof(UpdateRoomsByIdsAnswer), 211);
		knownTypes.Add(typeof(UpdateRoomsByIdsRequest), 212);
		knownTypes.Add(typeof(UserGameData), 213);
		knownTypes.Add(typeof(VipKickingPlayerAnswer), 214);
		knownTypes.Add(typeof(VipKickingPlayerNotify), 215);
		knownTypes.Add(typeof(VipKickingPlayerRequest), 216);
		knownTypes.Add(typeof(VoteNotify), 217);
		knownTypes.Add(typeof(WelcomeNotify), 218);
		knownTypes.Add(typeof(WillEndGameNotify), 219);
		knownTypes.Add(typeof(WorldInfoProto), 220);
		knownTypes.Add(typeof(WorldLoginAnswer), 221);
		knownTypes.Add(typeof(WorldLoginRequest), 222);
		knownTypes.Add(typeof(WorldLogoutNotify), 223);
		// The last entry takes 224, the capacity minus one. A type added after it in sort order
		// would get 225 and exceed the presized capacity, which triggers one resize of the
		// dictionary.
		knownTypes.Add(typeof(WorldLogoutRequest), 224);
	}
}
