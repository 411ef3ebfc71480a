/*
 * Reads protobuf-encoded data for the protocol.v2 types through a model that dispatches on an
 * integer key, with no reflection involved. Deserialize maps each key from 0 to 224 to one type
 * and passes the reader to the Read overload for that type, along with the caller's existing
 * instance cast to it. For fourteen keys the cast goes through a small helper that swaps a null
 * value for the type's default, so the read can start without a prior instance. Keys outside the
 * switch yield null. The numbering has to agree with the keys the model hands out for its types.
 */
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtocolV2Serializer : TypeModel
{
	/// <summary>
	/// protobuf-net's TypeModel calls this with three things: the key of the type being read, the
	/// instance already held for it or null, and the reader positioned on that type's data. The
	/// result is whatever the matching Read overload returns, boxed as object.
	/// </summary>
	protected override object Deserialize(int key, object value, ProtoReader source) {
		// The keys follow the type names in alphabetical order, ignoring case, from AlertNotify at
		// 0 to WorldLogoutRequest at 224. A case's number is therefore its contract. Inserting or
		// renaming a type shifts every later key, and whatever issues the keys has to shift with
		// it.
		switch(key) {
			// Keys cast inline pass value straight to Read with no null handling at this level.
			// Compare key 1, where a helper decides what a null value turns into.
			case 0: return Read((protocol.v2.AlertNotify) value, source);
			// Key 1 goes through _1 instead of an inline cast because a null value needs its own
			// branch there. Keys 5, 6, 9, 16, 17, 21, 43, 81, 88, 95, 105, 106 and 181 use the
			// same pattern, each with its own helper.
			case 1: return _1(value, source);
			case 2: return Read((protocol.v2.ApplyFriendAnswer) value, source);
			case 3: return Read((protocol.v2.ApplyFriendInfo) value, source);
			case 4: return Read((protocol.v2.ApplyFriendRequst) value, source);
			case 5: return _5(value, source);
			case 6: return _6(value, source);
			case 7: return Read((protocol.v2.BaseRoomInfo) value, source);
			case 8: return Read((protocol.v2.BeginGameNotify) value, source);
			case 9: return _9(value, source);
			case 10: return Read((protocol.v2.CareerInfo) value, source);
			case 11: return Read((protocol.v2.ChangeProcessTimeNofify) value, source);
			case 12: return Read((protocol.v2.ChangeReadyNotify) value, source);
			case 13: return Read((protocol.v2.ChangeReadyRequest) value, source);
			case 14: return Read((protocol.v2.ClientSettingSaveAnswer) value, source);
			case 15: return Read((protocol.v2.ClientSettingSaveRequest) value, source);
			case 16: return _16(value, source);
			case 17: return _17(value, source);
			case 18: return Read((protocol.v2.CoordinateInfo) value, source);
			case 19: return Read((protocol.v2.CreateMatchRoomInfo) value, source);
			case 20: return Read((protocol.v2.CreateRoleAnswer) value, source);
			case 21: return _21(value, source);
			case 22: return Read((protocol.v2.CreateRoleRequest) value, source);
			case 23: return Read((protocol.v2.CreateRoomAnswer) value, source);
			case 24: return Read((protocol.v2.CreateRoomRequest) value, source);
			case 25: return Read((protocol.v2.DeleteFreindInfoNotify) value, source);
			case 26: return Read((protocol.v2.DeleteFriendAnswer) value, source);
			case 27: return Read((protocol.v2.DeleteFriendRequst) value, source);
			case 28: return Read((protocol.v2.DeleteMailAnswer) value, source);
			case 29: return Read((protocol.v2.DeleteMailRequest) value, source);
			case 30: return Read((protocol.v2.DoClientMacrosNotify) value, source);
			case 31: return Read((protocol.v2.DynamicRoomInfo) value, source);
			case 32: return Read((protocol.v2.DynamicVars) value, source);
			case 33: return Read((protocol.v2.EndGameNotify) value, source);
			case 34: return Read((protocol.v2.EnterRoomAnswer) value, source);
			case 35: return Read((protocol.v2.EnterRoomNotify) value, source);
			case 36: return Read((protocol.v2.EnterRoomRequest) value, source);
			case 37: return Read((protocol.v2.EnterWorldAnswer) value, source);
			case 38: return Read((protocol.v2.EquipInfo) value, source);
			case 39: return Read((protocol.v2.ExecGameNotify) value, source);
			case 40: return Read((protocol.v2.ExitRoomAnswer) value, source);
			case 41: return Read((protocol.v2.ExitRoomNotify) value, source);
			case 42: return Read((protocol.v2.ExitRoomRequest) value, source);
			case 43: return _43(value, source);
			case 44: return Read((protocol.v2.FriendAttriChangeNotify) value, source);
			case 45: return Read((protocol.v2.FriendExecRequest) value, source);
			case 46: return Read((protocol.v2.FriendInfo) value, source);
			case 47: return Read((protocol.v2.GameBaseReportInfo) value, source);
			case 48: return Read((protocol.v2.GameReportInfo) value, source);
			case 49: return Read((protocol.v2.GameRondaData) value, source);
			case 50: return Read((protocol.v2.GetAllMailItemAnswer) value, source);
			case 51: return Read((protocol.v2.GetAllMailItemRequest) value, source);
			case 52: return Read((protocol.v2.GetDetailReportAnswer) value, source);
			case 53: return Read((protocol.v2.GetDetailReportRequest) value, source);
			// getRemotePlayerInfosAnswer and the request at 64 keep their lower-case first letter.
			// The order ignores case, so they still sit between GetRankByPageRequest at 62 and
			// GetReportListAnswer at 65.
			case 54: return Read((protocol.v2.GetLastRoomAnswer) value, source);
			case 55: return Read((protocol.v2.GetLastRoomRequest) value, source);
			case 56: return Read((protocol.v2.GetMailItemAnswer) value, source);
			case 57: return Read((protocol.v2.GetMailItemRequest) value, source);
			case 58: return Read((protocol.v2.GetMailListAnswer) value, source);
			case 59: return Read((protocol.v2.GetMailListRequest) value, source);
			case 60: return Read((protocol.v2.GetNowProcessInfoRequest) value, source);
			case 61: return Read((protocol.v2.GetRankByPageAnswer) value, source);
			case 62: return Read((protocol.v2.GetRankByPageRequest) value, source);
			case 63: return Read((protocol.v2.getRemotePlayerInfosAnswer) value, source);
			case 64: return Read((protocol.v2.getRemotePlayerInfosRequest) value, source);
			case 65: return Read((protocol.v2.GetReportListAnswer) value, source);
			case 66: return Read((protocol.v2.GetReportListRequest) value, source);
			case 67: return Read((protocol.v2.GetRoomAnswer) value, source);
			case 68: return Read((protocol.v2.GetRoomInfoAnswer) value, source);
			case 69: return Read((protocol.v2.GetRoomInfoRequest) value, source);
			case 70: return Read((protocol.v2.GetRoomRequest) value, source);
			case 71: return Read((protocol.v2.GetRoomsAnswer) value, source);
			case 72: return Read((protocol.v2.GetRoomsByIdsAnswer) value, source);
			case 73: return Read((protocol.v2.GetRoomsByIdsRequest) value, source);
			case 74: return Read((protocol.v2.GetRoomsRequest) value, source);
			case 75: return Read((protocol.v2.GetShiftsMICAnswer) value, source);
			case 76: return Read((protocol.v2.GetShiftsMICRequest) value, source);
			case 77: return Read((protocol.v2.GetSpectatorAnswer) value, source);
			case 78: return Read((protocol.v2.GetSpectatorRequest) value, source);
			case 79: return Read((protocol.v2.HandleApplyFriendAnswer) value, source);
			case 80: return Read((protocol.v2.HandleApplyFriendRequst) value, source);
			case 81: return _81(value, source);
			// intBoolME is named exactly as declared. Ignoring case, it sorts before IntIntME, so
			// it takes key 82 right after HandleApplyFriendType at 81.
			case 82: return Read((protocol.v2.intBoolME) value, source);
			case 83: return Read((protocol.v2.IntIntME) value, source);
			case 84: return Read((protocol.v2.IntStrME) value, source);
			case 85: return Read((protocol.v2.InviteFriendToRoomAnswer) value, source);
			case 86: return Read((protocol.v2.InviteFriendToRoomNotify) value, source);
			case 87: return Read((protocol.v2.InviteFriendToRoomRequst) value, source);
			case 88: return _88(value, source);
			case 89: return Read((protocol.v2.JobDataNotify) value, source);
			case 90: return Read((protocol.v2.LeaveSitNotify) value, source);
			case 91: return Read((protocol.v2.LeaveSitRequest) value, source);
			case 92: return Read((protocol.v2.LocalPlayerInfo) value, source);
			case 93: return Read((protocol.v2.LoginAnswer) value, source);
			case 94: return Read((protocol.v2.LoginRequest) value, source);
			case 95: return _95(value, source);
			case 96: return Read((protocol.v2.MailContentInfo) value, source);
			case 97: return Read((protocol.v2.MailHeadInfo) value, source);
			case 98: return Read((protocol.v2.MailInfo) value, source);
			case 99: return Read((protocol.v2.MarqueeInfoNotify) value, source);
			case 100: return Read((protocol.v2.MatchingRoomNotify) value, source);
			case 101: return Read((protocol.v2.MatchingRoomRequest) value, source);
			case 102: return Read((protocol.v2.MatchingStateChangeNotify) value, source);
			case 103: return Read((protocol.v2.MatchingStateChangeRequest) value, source);
			case 104: return Read((protocol.v2.MatchingSuccessNotify) value, source);
			// PlayerboundAcountAnswer sorts under "playerb" with the case ignored. That puts it
			// after PlayerApplyFreindInfoSync and before PlayerBuyItemAnswer, not among the
			// entries after PlayerWithdrawDepositRequst.
			case 105: return _105(value, source);
			case 106: return _106(value, source);
			case 107: return Read((protocol.v2.NewApplyFreindInfoNotify) value, source);
			case 108: return Read((protocol.v2.NewFreindInfoNotify) value, source);
			case 109: return Read((protocol.v2.NewMsgTypeCountNotify) value, source);
			case 110: return Read((protocol.v2.OnlineSyncNotify) value, source);
			case 111: return Read((protocol.v2.OriginalItemInfo) value, source);
			case 112: return Read((protocol.v2.PeriodCounterItemInfo) value, source);
			case 113: return Read((protocol.v2.PlayerApplyFreindInfoSync) value, source);
			case 114: return Read((protocol.v2.PlayerboundAcountAnswer) value, source);
			case 115: return Read((protocol.v2.PlayerboundAcountRequst) value, source);
			case 116: return Read((protocol.v2.PlayerBuyItemAnswer) value, source);
			case 117: return Read((protocol.v2.PlayerBuyItemRequest) value, source);
			case 118: return Read((protocol.v2.PlayerChangeEquipAnswer) value, source);
			case 119: return Read((protocol.v2.PlayerChangeEquipNotify) value, source);
			case 120: return Read((protocol.v2.PlayerChangeEquipRequest) value, source);
			case 121: return Read((protocol.v2.PlayerChangeMyPhotoStateRequst) value, source);
			case 122: return Read((protocol.v2.PlayerChangeRoleCdInfoNotify) value, source);
			case 123: return Read((protocol.v2.PlayerCheckFinishPayRequest) value, source);
			case 124: return Read((protocol.v2.PlayerClientOperateRequst) value, source);
			case 125: return Read((protocol.v2.PlayerCounterChangeNotify) value, source);
			case 126: return Read((protocol.v2.PlayerEditInformationAnswer) value, source);
			case 127: return Read((protocol.v2.PlayerEditInformationRequest) value, source);
			case 128: return Read((protocol.v2.PlayerEndSpeakNotify) value, source);
			case 129: return Read((protocol.v2.PlayerEndSpeakRequest) value, source);
			case 130: return Read((protocol.v2.PlayerExchangeGiftBagAnswer) value, source);
			case 131: return Read((protocol.v2.PlayerExchangeGiftBagRequst) value, source);
			case 132: return Read((protocol.v2.PlayerExecAnswer) value, source);
			case 133: return Read((protocol.v2.PlayerExecNotify) value, source);
			case 134: return Read((protocol.v2.PlayerExecRequest) value, source);
			case 135: return Read((protocol.v2.PlayerFinishTaskAnswer) value, source);
			case 136: return Read((protocol.v2.PlayerFinishTaskNotify) value, source);
			case 137: return Read((protocol.v2.PlayerFinishTaskRequst) value, source);
			case 138: return Read((protocol.v2.PlayerFreindInfoSync) value, source);
			case 139: return Read((protocol.v2.PlayerGameRondaDataNotify) value, source);
			case 140: return Read((protocol.v2.PlayerGetCompetitionAwardAnswer) value, source);
			case 141: return Read((protocol.v2.PlayerGetCompetitionAwardRequst) value, source);
			case 142: return Read((protocol.v2.PlayerInBackgroundNotify) value, source);
			case 143: return Read((protocol.v2.PlayerInBackgroundRequest) value, source);
			case 144: return Read((protocol.v2.PlayerLoseItemAnswer) value, source);
			case 145: return Read((protocol.v2.PlayerLoseItemRequest) value, source);
			case 146: return Read((protocol.v2.PlayerModifyAttribAnswer) value, source);
			case 147: return Read((protocol.v2.PlayerModifyNameAnswer) value, source);
			case 148: return Read((protocol.v2.PlayerModifyNameRequest) value, source);
			case 149: return Read((protocol.v2.PlayerPersonalDetailsAnswer) value, source);
			case 150: return Read((protocol.v2.PlayerPersonalDetailsRequst) value, source);
			case 151: return Read((protocol.v2.PlayerRecycleItemAnswer) value, source);
			case 152: return Read((protocol.v2.PlayerRecycleItemRequest) value, source);
			case 153: return Read((protocol.v2.PlayerRecycleSingleItemAnswer) value, source);
			case 154: return Read((protocol.v2.PlayerRecycleSingleItemRequest) value, source);
			case 155: return Read((protocol.v2.PlayerRoleCdInfoSync) value, source);
			case 156: return Read((protocol.v2.PlayerSeedDrawAnswer) value, source);
			case 157: return Read((protocol.v2.PlayerSeedDrawRequest) value, source);
			case 158: return Read((protocol.v2.PlayerSendAllServerMsgAnswer) value, source);
			case 159: return Read((protocol.v2.PlayerSendAllServerMsgNotify) value, source);
			case 160: return Read((protocol.v2.PlayerSendAllServerMsgRequest) value, source);
			case 161: return Read((protocol.v2.PlayerSendMessageAnswer) value, source);
			case 162: return Read((protocol.v2.PlayerSendMessageNotify) value, source);
			case 163: return Read((protocol.v2.PlayerSendMessageRequest) value, source);
			case 164: return Read((protocol.v2.PlayerSpeakNotify) value, source);
			case 165: return Read((protocol.v2.PlayerUseItemAnswer) value, source);
			case 166: return Read((protocol.v2.PlayerUseItemRequest) value, source);
			case 167: return Read((protocol.v2.PlayerVarChangeNotify) value, source);
			case 168: return Read((protocol.v2.PlayerVarClearNotify) value, source);
			case 169: return Read((protocol.v2.PlayerWithdrawDepositAnswer) value, source);
			case 170: return Read((protocol.v2.PlayerWithdrawDepositRequst) value, source);
			case 171: return Read((protocol.v2.Pot) value, source);
			case 172: return Read((protocol.v2.ProcessData) value, source);
			// ReMatchingRoomNotify follows RecycleType at 181 because "rem" sorts after "rec", and
			// it comes before RemotePlayerInfo because "rema" sorts before "remo".
			case 173: return Read((protocol.v2.QuikEnterRoomRequest) value, source);
			case 174: return Read((protocol.v2.RankDataInfo) value, source);
			case 175: return Read((protocol.v2.RankRoleInfo) value, source);
			case 176: return Read((protocol.v2.ReadMailAnswer) value, source);
			case 177: return Read((protocol.v2.ReadMailRequest) value, source);
			case 178: return Read((protocol.v2.RealItemInfo) value, source);
			case 179: return Read((protocol.v2.RecordIdentityAnswer) value, source);
			case 180: return Read((protocol.v2.RecordIdentityRequest) value, source);
			case 181: return _181(value, source);
			case 182: return Read((protocol.v2.ReMatchingRoomNotify) value, source);
			case 183: return Read((protocol.v2.RemotePlayerInfo) value, source);
			case 184: return Read((protocol.v2.RemoveApplyFreindInfoNotify) value, source);
			case 185: return Read((protocol.v2.ReportPlayerInfo) value, source);
			case 186: return Read((protocol.v2.ReportPointInfo) value, source);
			case 187: return Read((protocol.v2.RoomGameInfo) value, source);
			case 188: return Read((protocol.v2.RoomGameReadyNotify) value, source);
			case 189: return Read((protocol.v2.RoomInfo) value, source);
			case 190: return Read((protocol.v2.SelfRankInfo) value, source);
			case 191: return Read((protocol.v2.ServerPlayerInfo) value, source);
			case 192: return Read((protocol.v2.ShiftsMICAnswer) value, source);
			case 193: return Read((protocol.v2.ShiftsMICRequest) value, source);
			case 194: return Read((protocol.v2.ShowGainNotify) value, source);
			case 195: return Read((protocol.v2.ShowItemInfo) value, source);
			case 196: return Read((protocol.v2.SitNotify) value, source);
			case 197: return Read((protocol.v2.SitRequest) value, source);
			case 198: return Read((protocol.v2.SkillTriggerData) value, source);
			case 199: return Read((protocol.v2.StandNotify) value, source);
			case 200: return Read((protocol.v2.StrBoolME) value, source);
			case 201: return Read((protocol.v2.StrIntME) value, source);
			case 202: return Read((protocol.v2.StrLongME) value, source);
			case 203: return Read((protocol.v2.StrStrIntME) value, source);
			case 204: return Read((protocol.v2.StrStrME) value, source);
			case 205: return Read((protocol.v2.SystemMsgNotify) value, source);
			case 206: return Read((protocol.v2.SystemTimeNotify) value, source);
			case 207: return Read((protocol.v2.TypeOfRankRoleInfo) value, source);
			case 208: return Read((protocol.v2.UidGroupSid) value, source);
			case 209: return Read((protocol.v2.UpdateGPSPost) value, source);
			case 210: return Read((protocol.v2.UpdateRepositoryNotify) value, source);
			case 211: return Read((protocol.v2.UpdateRoomsByIdsAnswer) value, source);
			case 212: return Read((protocol.v2.UpdateRoomsByIdsRequest) value, source);
			case 213: return Read((protocol.v2.UserGameData) value, source);
			case 214: return Read((protocol.v2.VipKickingPlayerAnswer) value, source);
			case 215: return Read((protocol.v2.VipKickingPlayerNotify) value, source);
			case 216: return Read((protocol.v2.VipKickingPlayerRequest) value, source);
			case 217: return Read((protocol.v2.VoteNotify) value, source);
			case 218: return Read((protocol.v2.WelcomeNotify) value, source);
			case 219: return Read((protocol.v2.WillEndGameNotify) value, source);
			case 220: return Read((protocol.v2.WorldInfoProto) value, source);
			case 221: return Read((protocol.v2.WorldLoginAnswer) value, source);
			case 222: return Read((protocol.v2.WorldLoginRequest) value, source);
			case 223: return Read((protocol.v2.WorldLogoutNotify) value, source);
			case 224: return Read((protocol.v2.WorldLogoutRequest) value, source);
		}
		// Every key outside 0 to 224, including negative ones, falls through to here. An unknown
		// key therefore returns null instead of throwing.
		return null;
	}
	
	/// <summary>
	/// Serves key 1. It chooses between the caller's AlertType instance and a fresh default before
	/// delegating to the AlertType Read overload.
	/// </summary>
	internal static object _1(object val, ProtoReader source)
	{
		// A non-null val is the instance the caller already holds. It is cast back to AlertType so
		// that Read continues from it.
		if(val != null) 
		{
			return Read((protocol.v2.AlertType)val, source);
		}
		// With no prior value the read starts from default(AlertType). Casting a null object
		// instead would throw NullReferenceException if AlertType is a value type.
		return Read(default(protocol.v2.AlertType), source);
	}
	/// <summary>
	/// Serves key 5. Deserialize(5, null, reader) takes the default branch and reads into
	/// default(ApplyFriendType); a non-null boxed value is cast and reused.
	/// </summary>
	internal static object _5(object val, ProtoReader source)
	{
		if(val != null) 
		{
			return Read((protocol.v2.ApplyFriendType)val, source);
		}
		return Read(default(protocol.v2.ApplyFriendType), source);
	}
	/// <summary>
	/// Serves key 6. It applies the same null-to-default rule to AttribType, so either branch
	/// yields an AttribType result boxed as object.
	/// </summary>
	internal static object _6(object val, ProtoReader source)
	{
		if(val != null) 
		{
			return Read((protocol.v2.AttribType)val, source);
		}
		return Read(default(protocol.v2.AttribType), source);
	}
	/// <summary>
	/// Serves key 9. A null val becomes default(BoundAcountType) before the read, and any other val
	/// must already hold a BoundAcountType or the cast throws InvalidCastException.
	/// </summary>
	internal static object _9(object val, ProtoReader source)
	{
		if(val != null) 
		{
			return Read((protocol.v2.BoundAcountType)val, source);
		}
		return Read(default(protocol.v2.BoundAcountType), source);
	}
	/// <summary>
	/// Serves key 16. Its branches differ only in where the starting ClientShowType comes from: the
	/// caller's boxed value or the type's default.
	/// </summary>
	internal static object _16(object val, ProtoReader source)
	{
		if(val != null) 
		{
			return Read((protocol.v2.ClientShowType)val, source);
		}
		return Read(default(protocol.v2.ClientShowType), source);
	}
	/// <summary>
	/// Serves key 17. A call such as Deserialize(17, null, reader) arrives here and reads into
	/// default(CommandID); it never attempts the cast on null.
	/// </summary>
	internal static object _17(object val, ProtoReader source)
	{
		if(val != null) 
		{
			return Read((protocol.v2.CommandID)val, source);
		}
		return Read(default(protocol.v2.CommandID), source);
	}
	/// <summary>
	/// Serves key 21. A CreateRoleErrorCode value passed in is cast and handed on, and a missing
	/// one is replaced by default(CreateRoleErrorCode).
	/// </summary>
	internal static object _21(object val, ProtoReader source)
	{
		if(val != null) 
		{
			return Read((protocol.v2.CreateRoleErrorCode)val, source);
		}
		return Read(default(protocol.v2.CreateRoleErrorCode), source);
	}
	/// <summary>
	/// Serves key 43. It is not to be confused with FriendAttriChangeNotify at 44, which
	/// Deserialize reads through an inline cast without this null branch.
	/// </summary>
	internal static object _43(object val, ProtoReader source)
	{
		if(val != null) 
		{
			return Read((protocol.v2.FriendAttribType)val, source);
		}
		return Read(default(protocol.v2.FriendAttribType), source);
	}
	/// <summary>
	/// Serves key 81. The null check protects the cast to HandleApplyFriendType, while the Read
	/// overload for the handle-apply messages at 79 and 80 gets its value cast inline.
	/// </summary>
	internal static object _81(object val, ProtoReader source)
	{
		if(val != null) 
		{
			return Read((protocol.v2.HandleApplyFriendType)val, source);
		}
		return Read(default(protocol.v2.HandleApplyFriendType), source);
	}
	/// <summary>
	/// Serves key 88. It sits directly after InviteFriendToRoomRequst at 87; the null check keeps
	/// the cast to InviteFriendType off a null reference.
	/// </summary>
	internal static object _88(object val, ProtoReader source)
	{
		if(val != null) 
		{
			return Read((protocol.v2.InviteFriendType)val, source);
		}
		return Read(default(protocol.v2.InviteFriendType), source);
	}
	/// <summary>
	/// Serves key 95. A LoginState read starts from the held value when there is one, otherwise
	/// from default(LoginState).
	/// </summary>
	internal static object _95(object val, ProtoReader source)
	{
		if(val != null) 
		{
			return Read((protocol.v2.LoginState)val, source);
		}
		return Read(default(protocol.v2.LoginState), source);
	}
	/// <summary>
	/// Serves key 105. The same two-branch shape applies to MoldType; a val boxed as some other
	/// type fails the cast, not the read.
	/// </summary>
	internal static object _105(object val, ProtoReader source)
	{
		if(val != null) 
		{
			return Read((protocol.v2.MoldType)val, source);
		}
		return Read(default(protocol.v2.MoldType), source);
	}
	/// <summary>
	/// Serves key 106. MsgType goes through the default branch when val is null, so Read always
	/// receives a MsgType.
	/// </summary>
	internal static object _106(object val, ProtoReader source)
	{
		if(val != null) 
		{
			return Read((protocol.v2.MsgType)val, source);
		}
		return Read(default(protocol.v2.MsgType), source);
	}
	/// <summary>
	/// Serves key 181, the last helper. It substitutes default(RecycleType) for a null val, as the
	/// other thirteen helpers do for their own types.
	/// </summary>
	internal static object _181(object val, ProtoReader source)
	{
		if(val != null) 
		{
			return Read((protocol.v2.RecycleType)val, source);
		}
		return Read(default(protocol.v2.RecycleType), source);
	}
}
