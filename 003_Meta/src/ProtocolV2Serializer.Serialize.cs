/*
 * Routes a boxed protocol value to the writer for its exact type, so that it is encoded as
 * protobuf wire data. protobuf-net's TypeModel calls Serialize with the integer key it has
 * associated with the value's type. The switch maps each key from 0 to 224 to one protocol.v2
 * type, casts the object to that type, and passes it with the destination ProtoWriter to the
 * matching Write overload of this partial class. The dispatch keeps no state of its own; the
 * ProtoWriter it is given carries the output position and buffer through every Write call. The
 * key-to-type pairing here must match the key the model assigns to each type, or serialization
 * breaks.
 */
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006
    public sealed partial class ProtocolV2Serializer : TypeModel
    {
        /// <summary>
        /// Overrides the TypeModel entry point that protobuf-net uses for each object it writes
        /// with this model. The key has already been resolved from the value's runtime type, so
        /// this method only does the cast and the call. A key outside 0 to 224 matches no case, so
        /// nothing is written and no exception is raised.
        /// </summary>
        protected override void Serialize(int key, object value, ProtoWriter dest)
        {
            // The switch on an int key is one lookup no matter how many types it holds. Each case
            // casts and forwards, and break ends the case as C# requires. The numbering is dense
            // and ordered by type name, ignoring letter case. Putting a new type in the middle
            // would shift the key of every later case, and those keys must stay in step with the
            // keys the model hands out.
            switch(key) {
            // Key 0 is the first type in name order. Each cast picks the Write overload at compile
            // time, so the type written in the cast, not the object's runtime type, decides which
            // encoder runs.
            case 0: Write((protocol.v2.AlertNotify) value, dest); break;
            // If value is not of the cast type, the cast throws InvalidCastException before Write
            // is called, and nothing is written for that object. A null value gets through the
            // cast only when the target type is a reference type.
            case 1: Write((protocol.v2.AlertType) value, dest); break;
            case 2: Write((protocol.v2.ApplyFriendAnswer) value, dest); break;
            case 3: Write((protocol.v2.ApplyFriendInfo) value, dest); break;
            case 4: Write((protocol.v2.ApplyFriendRequst) value, dest); break;
            case 5: Write((protocol.v2.ApplyFriendType) value, dest); break;
            // Types are listed here by name only, with no grouping. Request and answer types sit
            // wherever their names fall in the sort, not next to the calls that use them.
            case 6: Write((protocol.v2.AttribType) value, dest); break;
            case 7: Write((protocol.v2.BaseRoomInfo) value, dest); break;
            case 8: Write((protocol.v2.BeginGameNotify) value, dest); break;
            case 9: Write((protocol.v2.BoundAcountType) value, dest); break;
            case 10: Write((protocol.v2.CareerInfo) value, dest); break;
            case 11: Write((protocol.v2.ChangeProcessTimeNofify) value, dest); break;
            case 12: Write((protocol.v2.ChangeReadyNotify) value, dest); break;
            case 13: Write((protocol.v2.ChangeReadyRequest) value, dest); break;
            case 14: Write((protocol.v2.ClientSettingSaveAnswer) value, dest); break;
            case 15: Write((protocol.v2.ClientSettingSaveRequest) value, dest); break;
            case 16: Write((protocol.v2.ClientShowType) value, dest); break;
            // The cast to CommandID follows the same rule as every other case: it only succeeds
            // when value is that exact type, boxed or referenced.
            case 17: Write((protocol.v2.CommandID) value, dest); break;
            case 18: Write((protocol.v2.CoordinateInfo) value, dest); break;
            case 19: Write((protocol.v2.CreateMatchRoomInfo) value, dest); break;
            case 20: Write((protocol.v2.CreateRoleAnswer) value, dest); break;
            case 21: Write((protocol.v2.CreateRoleErrorCode) value, dest); break;
            case 22: Write((protocol.v2.CreateRoleRequest) value, dest); break;
            case 23: Write((protocol.v2.CreateRoomAnswer) value, dest); break;
            case 24: Write((protocol.v2.CreateRoomRequest) value, dest); break;
            case 25: Write((protocol.v2.DeleteFreindInfoNotify) value, dest); break;
            case 26: Write((protocol.v2.DeleteFriendAnswer) value, dest); break;
            case 27: Write((protocol.v2.DeleteFriendRequst) value, dest); break;
            case 28: Write((protocol.v2.DeleteMailAnswer) value, dest); break;
            case 29: Write((protocol.v2.DeleteMailRequest) value, dest); break;
            case 30: Write((protocol.v2.DoClientMacrosNotify) value, dest); break;
            case 31: Write((protocol.v2.DynamicRoomInfo) value, dest); break;
            case 32: Write((protocol.v2.DynamicVars) value, dest); break;
            case 33: Write((protocol.v2.EndGameNotify) value, dest); break;
            case 34: Write((protocol.v2.EnterRoomAnswer) value, dest); break;
            case 35: Write((protocol.v2.EnterRoomNotify) value, dest); break;
            case 36: Write((protocol.v2.EnterRoomRequest) value, dest); break;
            case 37: Write((protocol.v2.EnterWorldAnswer) value, dest); break;
            case 38: Write((protocol.v2.EquipInfo) value, dest); break;
            case 39: Write((protocol.v2.ExecGameNotify) value, dest); break;
            case 40: Write((protocol.v2.ExitRoomAnswer) value, dest); break;
            case 41: Write((protocol.v2.ExitRoomNotify) value, dest); break;
            case 42: Write((protocol.v2.ExitRoomRequest) value, dest); break;
            case 43: Write((protocol.v2.FriendAttribType) value, dest); break;
            case 44: Write((protocol.v2.FriendAttriChangeNotify) value, dest); break;
            case 45: Write((protocol.v2.FriendExecRequest) value, dest); break;
            case 46: Write((protocol.v2.FriendInfo) value, dest); break;
            case 47: Write((protocol.v2.GameBaseReportInfo) value, dest); break;
            case 48: Write((protocol.v2.GameReportInfo) value, dest); break;
            case 49: Write((protocol.v2.GameRondaData) value, dest); break;
            case 50: Write((protocol.v2.GetAllMailItemAnswer) value, dest); break;
            case 51: Write((protocol.v2.GetAllMailItemRequest) value, dest); break;
            // This type name starts with a lower-case letter, yet it sits among the names that
            // start with "Get". That placement shows the key order ignores letter case, so a new
            // type must be placed by that rule.
            case 52: Write((protocol.v2.GetDetailReportAnswer) value, dest); break;
            // The request type takes the key just after its answer because "Answer" sorts before
            // "Request", as it does for the other request and answer pairs with matching prefixes.
            case 53: Write((protocol.v2.GetDetailReportRequest) value, dest); break;
            case 54: Write((protocol.v2.GetLastRoomAnswer) value, dest); break;
            case 55: Write((protocol.v2.GetLastRoomRequest) value, dest); break;
            case 56: Write((protocol.v2.GetMailItemAnswer) value, dest); break;
            case 57: Write((protocol.v2.GetMailItemRequest) value, dest); break;
            case 58: Write((protocol.v2.GetMailListAnswer) value, dest); break;
            case 59: Write((protocol.v2.GetMailListRequest) value, dest); break;
            case 60: Write((protocol.v2.GetNowProcessInfoRequest) value, dest); break;
            case 61: Write((protocol.v2.GetRankByPageAnswer) value, dest); break;
            case 62: Write((protocol.v2.GetRankByPageRequest) value, dest); break;
            case 63: Write((protocol.v2.getRemotePlayerInfosAnswer) value, dest); break;
            case 64: Write((protocol.v2.getRemotePlayerInfosRequest) value, dest); break;
            case 65: Write((protocol.v2.GetReportListAnswer) value, dest); break;
            case 66: Write((protocol.v2.GetReportListRequest) value, dest); break;
            case 67: Write((protocol.v2.GetRoomAnswer) value, dest); break;
            case 68: Write((protocol.v2.GetRoomInfoAnswer) value, dest); break;
            case 69: Write((protocol.v2.GetRoomInfoRequest) value, dest); break;
            case 70: Write((protocol.v2.GetRoomRequest) value, dest); break;
            // The lower-case name intBoolME falls between HandleApplyFriendType and IntIntME,
            // again because of the case-insensitive order. A purely ordinal sort would put it
            // after every name that starts with an upper-case letter.
            case 71: Write((protocol.v2.GetRoomsAnswer) value, dest); break;
            case 72: Write((protocol.v2.GetRoomsByIdsAnswer) value, dest); break;
            case 73: Write((protocol.v2.GetRoomsByIdsRequest) value, dest); break;
            case 74: Write((protocol.v2.GetRoomsRequest) value, dest); break;
            case 75: Write((protocol.v2.GetShiftsMICAnswer) value, dest); break;
            case 76: Write((protocol.v2.GetShiftsMICRequest) value, dest); break;
            case 77: Write((protocol.v2.GetSpectatorAnswer) value, dest); break;
            case 78: Write((protocol.v2.GetSpectatorRequest) value, dest); break;
            case 79: Write((protocol.v2.HandleApplyFriendAnswer) value, dest); break;
            case 80: Write((protocol.v2.HandleApplyFriendRequst) value, dest); break;
            case 81: Write((protocol.v2.HandleApplyFriendType) value, dest); break;
            case 82: Write((protocol.v2.intBoolME) value, dest); break;
            case 83: Write((protocol.v2.IntIntME) value, dest); break;
            case 84: Write((protocol.v2.IntStrME) value, dest); break;
            case 85: Write((protocol.v2.InviteFriendToRoomAnswer) value, dest); break;
            case 86: Write((protocol.v2.InviteFriendToRoomNotify) value, dest); break;
            case 87: Write((protocol.v2.InviteFriendToRoomRequst) value, dest); break;
            case 88: Write((protocol.v2.InviteFriendType) value, dest); break;
            case 89: Write((protocol.v2.JobDataNotify) value, dest); break;
            case 90: Write((protocol.v2.LeaveSitNotify) value, dest); break;
            case 91: Write((protocol.v2.LeaveSitRequest) value, dest); break;
            case 92: Write((protocol.v2.LocalPlayerInfo) value, dest); break;
            case 93: Write((protocol.v2.LoginAnswer) value, dest); break;
            case 94: Write((protocol.v2.LoginRequest) value, dest); break;
            case 95: Write((protocol.v2.LoginState) value, dest); break;
            case 96: Write((protocol.v2.MailContentInfo) value, dest); break;
            case 97: Write((protocol.v2.MailHeadInfo) value, dest); break;
            case 98: Write((protocol.v2.MailInfo) value, dest); break;
            case 99: Write((protocol.v2.MarqueeInfoNotify) value, dest); break;
            case 100: Write((protocol.v2.MatchingRoomNotify) value, dest); break;
            case 101: Write((protocol.v2.MatchingRoomRequest) value, dest); break;
            case 102: Write((protocol.v2.MatchingStateChangeNotify) value, dest); break;
            // "Playerbound" comes after "PlayerApply" and before "PlayerBuy" because "b" compares
            // between "A" and "Bu" when case is ignored. The key numbers depend on that
            // comparison.
            case 103: Write((protocol.v2.MatchingStateChangeRequest) value, dest); break;
            case 104: Write((protocol.v2.MatchingSuccessNotify) value, dest); break;
            case 105: Write((protocol.v2.MoldType) value, dest); break;
            case 106: Write((protocol.v2.MsgType) value, dest); break;
            case 107: Write((protocol.v2.NewApplyFreindInfoNotify) value, dest); break;
            case 108: Write((protocol.v2.NewFreindInfoNotify) value, dest); break;
            case 109: Write((protocol.v2.NewMsgTypeCountNotify) value, dest); break;
            case 110: Write((protocol.v2.OnlineSyncNotify) value, dest); break;
            case 111: Write((protocol.v2.OriginalItemInfo) value, dest); break;
            case 112: Write((protocol.v2.PeriodCounterItemInfo) value, dest); break;
            case 113: Write((protocol.v2.PlayerApplyFreindInfoSync) value, dest); break;
            case 114: Write((protocol.v2.PlayerboundAcountAnswer) value, dest); break;
            case 115: Write((protocol.v2.PlayerboundAcountRequst) value, dest); break;
            case 116: Write((protocol.v2.PlayerBuyItemAnswer) value, dest); break;
            case 117: Write((protocol.v2.PlayerBuyItemRequest) value, dest); break;
            case 118: Write((protocol.v2.PlayerChangeEquipAnswer) value, dest); break;
            case 119: Write((protocol.v2.PlayerChangeEquipNotify) value, dest); break;
            case 120: Write((protocol.v2.PlayerChangeEquipRequest) value, dest); break;
            case 121: Write((protocol.v2.PlayerChangeMyPhotoStateRequst) value, dest); break;
            case 122: Write((protocol.v2.PlayerChangeRoleCdInfoNotify) value, dest); break;
            case 123: Write((protocol.v2.PlayerCheckFinishPayRequest) value, dest); break;
            case 124: Write((protocol.v2.PlayerClientOperateRequst) value, dest); break;
            case 125: Write((protocol.v2.PlayerCounterChangeNotify) value, dest); break;
            case 126: Write((protocol.v2.PlayerEditInformationAnswer) value, dest); break;
            case 127: Write((protocol.v2.PlayerEditInformationRequest) value, dest); break;
            case 128: Write((protocol.v2.PlayerEndSpeakNotify) value, dest); break;
            case 129: Write((protocol.v2.PlayerEndSpeakRequest) value, dest); break;
            case 130: Write((protocol.v2.PlayerExchangeGiftBagAnswer) value, dest); break;
            case 131: Write((protocol.v2.PlayerExchangeGiftBagRequst) value, dest); break;
            case 132: Write((protocol.v2.PlayerExecAnswer) value, dest); break;
            case 133: Write((protocol.v2.PlayerExecNotify) value, dest); break;
            case 134: Write((protocol.v2.PlayerExecRequest) value, dest); break;
            case 135: Write((protocol.v2.PlayerFinishTaskAnswer) value, dest); break;
            case 136: Write((protocol.v2.PlayerFinishTaskNotify) value, dest); break;
            case 137: Write((protocol.v2.PlayerFinishTaskRequst) value, dest); break;
            case 138: Write((protocol.v2.PlayerFreindInfoSync) value, dest); break;
            case 139: Write((protocol.v2.PlayerGameRondaDataNotify) value, dest); break;
            case 140: Write((protocol.v2.PlayerGetCompetitionAwardAnswer) value, dest); break;
            case 141: Write((protocol.v2.PlayerGetCompetitionAwardRequst) value, dest); break;
            case 142: Write((protocol.v2.PlayerInBackgroundNotify) value, dest); break;
            case 143: Write((protocol.v2.PlayerInBackgroundRequest) value, dest); break;
            case 144: Write((protocol.v2.PlayerLoseItemAnswer) value, dest); break;
            case 145: Write((protocol.v2.PlayerLoseItemRequest) value, dest); break;
            case 146: Write((protocol.v2.PlayerModifyAttribAnswer) value, dest); break;
            case 147: Write((protocol.v2.PlayerModifyNameAnswer) value, dest); break;
            case 148: Write((protocol.v2.PlayerModifyNameRequest) value, dest); break;
            case 149: Write((protocol.v2.PlayerPersonalDetailsAnswer) value, dest); break;
            case 150: Write((protocol.v2.PlayerPersonalDetailsRequst) value, dest); break;
            case 151: Write((protocol.v2.PlayerRecycleItemAnswer) value, dest); break;
            case 152: Write((protocol.v2.PlayerRecycleItemRequest) value, dest); break;
            case 153: Write((protocol.v2.PlayerRecycleSingleItemAnswer) value, dest); break;
            case 154: Write((protocol.v2.PlayerRecycleSingleItemRequest) value, dest); break;
            case 155: Write((protocol.v2.PlayerRoleCdInfoSync) value, dest); break;
            case 156: Write((protocol.v2.PlayerSeedDrawAnswer) value, dest); break;
            case 157: Write((protocol.v2.PlayerSeedDrawRequest) value, dest); break;
            case 158: Write((protocol.v2.PlayerSendAllServerMsgAnswer) value, dest); break;
            case 159: Write((protocol.v2.PlayerSendAllServerMsgNotify) value, dest); break;
            // Pot is a short name but has no special handling. Like every other case, it casts and
            // delegates.
            case 160: Write((protocol.v2.PlayerSendAllServerMsgRequest) value, dest); break;
            case 161: Write((protocol.v2.PlayerSendMessageAnswer) value, dest); break;
            case 162: Write((protocol.v2.PlayerSendMessageNotify) value, dest); break;
            case 163: Write((protocol.v2.PlayerSendMessageRequest) value, dest); break;
            case 164: Write((protocol.v2.PlayerSpeakNotify) value, dest); break;
            case 165: Write((protocol.v2.PlayerUseItemAnswer) value, dest); break;
            case 166: Write((protocol.v2.PlayerUseItemRequest) value, dest); break;
            case 167: Write((protocol.v2.PlayerVarChangeNotify) value, dest); break;
            case 168: Write((protocol.v2.PlayerVarClearNotify) value, dest); break;
            case 169: Write((protocol.v2.PlayerWithdrawDepositAnswer) value, dest); break;
            case 170: Write((protocol.v2.PlayerWithdrawDepositRequst) value, dest); break;
            // ReMatchingRoomNotify follows RecycleType because "c" sorts before "M" when case is
            // ignored. The capital "M" does not move it ahead.
            case 171: Write((protocol.v2.Pot) value, dest); break;
            case 172: Write((protocol.v2.ProcessData) value, dest); break;
            case 173: Write((protocol.v2.QuikEnterRoomRequest) value, dest); break;
            case 174: Write((protocol.v2.RankDataInfo) value, dest); break;
            case 175: Write((protocol.v2.RankRoleInfo) value, dest); break;
            case 176: Write((protocol.v2.ReadMailAnswer) value, dest); break;
            case 177: Write((protocol.v2.ReadMailRequest) value, dest); break;
            case 178: Write((protocol.v2.RealItemInfo) value, dest); break;
            case 179: Write((protocol.v2.RecordIdentityAnswer) value, dest); break;
            case 180: Write((protocol.v2.RecordIdentityRequest) value, dest); break;
            case 181: Write((protocol.v2.RecycleType) value, dest); break;
            case 182: Write((protocol.v2.ReMatchingRoomNotify) value, dest); break;
            case 183: Write((protocol.v2.RemotePlayerInfo) value, dest); break;
            case 184: Write((protocol.v2.RemoveApplyFreindInfoNotify) value, dest); break;
            case 185: Write((protocol.v2.ReportPlayerInfo) value, dest); break;
            case 186: Write((protocol.v2.ReportPointInfo) value, dest); break;
            case 187: Write((protocol.v2.RoomGameInfo) value, dest); break;
            case 188: Write((protocol.v2.RoomGameReadyNotify) value, dest); break;
            // The five cases from 200 to 204 all end in "ME" and differ only in their leading type
            // words. They still get separate Write overloads, so each must be cast to its own
            // exact type.
            case 189: Write((protocol.v2.RoomInfo) value, dest); break;
            case 190: Write((protocol.v2.SelfRankInfo) value, dest); break;
            case 191: Write((protocol.v2.ServerPlayerInfo) value, dest); break;
            case 192: Write((protocol.v2.ShiftsMICAnswer) value, dest); break;
            case 193: Write((protocol.v2.ShiftsMICRequest) value, dest); break;
            case 194: Write((protocol.v2.ShowGainNotify) value, dest); break;
            case 195: Write((protocol.v2.ShowItemInfo) value, dest); break;
            case 196: Write((protocol.v2.SitNotify) value, dest); break;
            // The cast passes value to Write unchanged. Any check of the object's contents is left
            // to the Write overload.
            case 197: Write((protocol.v2.SitRequest) value, dest); break;
            case 198: Write((protocol.v2.SkillTriggerData) value, dest); break;
            case 199: Write((protocol.v2.StandNotify) value, dest); break;
            case 200: Write((protocol.v2.StrBoolME) value, dest); break;
            case 201: Write((protocol.v2.StrIntME) value, dest); break;
            case 202: Write((protocol.v2.StrLongME) value, dest); break;
            case 203: Write((protocol.v2.StrStrIntME) value, dest); break;
            case 204: Write((protocol.v2.StrStrME) value, dest); break;
            case 205: Write((protocol.v2.SystemMsgNotify) value, dest); break;
            case 206: Write((protocol.v2.SystemTimeNotify) value, dest); break;
            case 207: Write((protocol.v2.TypeOfRankRoleInfo) value, dest); break;
            case 208: Write((protocol.v2.UidGroupSid) value, dest); break;
            case 209: Write((protocol.v2.UpdateGPSPost) value, dest); break;
            case 210: Write((protocol.v2.UpdateRepositoryNotify) value, dest); break;
            case 211: Write((protocol.v2.UpdateRoomsByIdsAnswer) value, dest); break;
            case 212: Write((protocol.v2.UpdateRoomsByIdsRequest) value, dest); break;
            // 224 is the highest key, so the switch covers 225 types. A type added after this one
            // would take key 225, and only if its name sorts last. Otherwise the keys after its
            // position would all move up by one.
            case 213: Write((protocol.v2.UserGameData) value, dest); break;
            case 214: Write((protocol.v2.VipKickingPlayerAnswer) value, dest); break;
            case 215: Write((protocol.v2.VipKickingPlayerNotify) value, dest); break;
            case 216: Write((protocol.v2.VipKickingPlayerRequest) value, dest); break;
            case 217: Write((protocol.v2.VoteNotify) value, dest); break;
            case 218: Write((protocol.v2.WelcomeNotify) value, dest); break;
            case 219: Write((protocol.v2.WillEndGameNotify) value, dest); break;
            case 220: Write((protocol.v2.WorldInfoProto) value, dest); break;
            case 221: Write((protocol.v2.WorldLoginAnswer) value, dest); break;
            case 222: Write((protocol.v2.WorldLoginRequest) value, dest); break;
            case 223: Write((protocol.v2.WorldLogoutNotify) value, dest); break;
            case 224: Write((protocol.v2.WorldLogoutRequest) value, dest); break;
            }
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
