/*
 * Maps wire message-type bytes to Thrift request and response classes and back, and builds and
 * reads the length-prefixed frames. Two static tables map each byte to a class. Init builds the
 * reverse class-to-byte maps once, and the id lookups call Init themselves so they work before any
 * explicit setup. Pack writes a body behind a five-byte header. ReadFrame splits one frame from a
 * stream into its type and body, and Unpack turns that body into an instance of the class looked
 * up for the type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Thrift.Protocol;
using com.think.messages;

namespace com.think.data.protocol
{
	/// <summary>
	/// The message-type numbers of the wire, both ways. A frame is: 4-byte big-endian length of the rest,
	/// 1 byte message type, the Thrift binary body.
	/// </summary>
	public class ProtocolManager
	{
		/// <summary>
		/// One shared instance; the tables are static, and only the reverse maps live on it.
		/// </summary>
		public static readonly ProtocolManager instance = new ProtocolManager();

		/// <summary>
		/// Same value as BossDungeonRequest's key in Requests.
		/// </summary>
		public const byte REQ_BOSS_DUNGEON = 42;
		/// <summary>
		/// ResponseParser leaves queued messages of this type in QueueCache when no handler is
		/// registered for it.
		/// </summary>
		public const byte RESP_COUNTRY_FIGHT_MAP = 228;
		// the answer to entering a server (ServerRequest type 1/2): the entered server
		public const byte RESP_ENTER_GAME = 229;
		// one quest of the list a QuestRequest type 0 asked for
		public const byte RESP_QUEST_LIST = 230;
		// the bag's cells open up to Index (BagResponse); a shop's goods (PacketInfoResponse)
		public const byte RESP_BAG_UNLOCK = 235;
		public const byte RESP_SHOP_GOODS = 236;
		// a treasury log line (TreasuryResourceResponse.Id3)
		public const byte RESP_TREASURY_LOG = 237;

		// a guide to start: Opration_id = its id in json/guide
		public const byte RESP_GUIDE = 240;
		// the black list (FriendResponse): a player in it, one taken out of it; the player's properties on a level-up
		public const byte RESP_BLACK = 250;
		public const byte RESP_BLACK_DEL = 251;
		public const byte RESP_LEVEL_UP = 252;

		/// <summary>
		/// Request types are keyed 1 to 47, each class appearing once.
		/// </summary>
		public static readonly Dictionary<byte, Type> Requests = new Dictionary<byte, Type> {
			{ 1, typeof(ActivationCodesRequest) },
			{ 2, typeof(ActiveDegreeRequest) },
			{ 3, typeof(ActivityRequest) },
			{ 4, typeof(BloodyBattleRequest) },
			{ 5, typeof(BuyRequest) },
			{ 6, typeof(ChatRequest) },
			{ 7, typeof(ClanRankingRequest) },
			{ 8, typeof(ClanRequest) },
			{ 9, typeof(ConfirmmationRequest) },
			{ 10, typeof(ConscriptRequest) },
			{ 11, typeof(CureWaterRequest) },
			{ 12, typeof(DungeonRequest) },
			{ 13, typeof(EquipmentIntensifyRequest) },
			{ 14, typeof(EquipmentSynthesizeRequest) },
			{ 15, typeof(ExitGameRequest) },
			{ 16, typeof(ExpeditionRequest) },
			{ 17, typeof(FriendsRequest) },
			{ 18, typeof(GVE_FightCreateRequest) },
			{ 19, typeof(GeneralsOperationRequest) },
			{ 20, typeof(InquiresFightRequest) },
			{ 21, typeof(InvestitureRequest) },
			{ 22, typeof(KingsFightRequest) },
			{ 23, typeof(LoginRequest) },
			{ 24, typeof(NewPlunderRequest) },
			{ 25, typeof(OprationRequest) },
			{ 26, typeof(PackageOperationRequest) },
			{ 27, typeof(PayAwardRequest) },
			{ 28, typeof(PersonsDungeonRequest) },
			{ 29, typeof(PlayerCityRequest) },
			{ 30, typeof(PlayerEmbattleRequest) },
			{ 31, typeof(PlayerKnowledgeRequest) },
			{ 32, typeof(PlayerKnowledgeUpgradeRequest) },
			{ 33, typeof(PlayerOrdnanceBagRequest) },
			{ 34, typeof(PlayerOrdnanceRequest) },
			{ 35, typeof(PlayerRecruitGeneralRequest) },
			{ 36, typeof(PlayerTreasuryRequest) },
			{ 37, typeof(QueryPlayerDetailRequest) },
			{ 38, typeof(QuestRequest) },
			{ 39, typeof(QuestionRequest) },
			{ 40, typeof(RollDiceRequest) },
			{ 41, typeof(RpgDungeonRequest) },
			{ 42, typeof(BossDungeonRequest) },
			{ 43, typeof(ServerRequest) },
			{ 44, typeof(StoreRequest) },
			{ 45, typeof(ThroughDungeonRequest) },
			{ 46, typeof(UniqueSkillRequest) },
			{ 47, typeof(WorldCollectRequest) },
		};

		/// <summary>
		/// Response types 100 to 197 have one class each. Every named constant except
		/// RESP_COUNTRY_FIGHT_MAP adds a second key for a class already listed, such as
		/// ServerResponse at both 187 and 229, so one class can arrive under two type bytes and be
		/// handled differently.
		/// </summary>
		public static readonly Dictionary<byte, Type> Responses = new Dictionary<byte, Type> {
			{ 100, typeof(ActiveAwardResponse) },
			{ 101, typeof(ActiveDegreeResponse) },
			{ 102, typeof(ActiveMsgResponse) },
			{ 103, typeof(AwardBoxListRensponse) },
			{ 104, typeof(AwardBoxRensponse) },
			{ 105, typeof(AwardMenuResponse) },
			{ 106, typeof(BagResponse) },
			{ 107, typeof(BetMsgResponse) },
			{ 108, typeof(BloodyBattleCheckpointResponse) },
			{ 109, typeof(BloodyBattleEmbattleResponse) },
			{ 110, typeof(BloodyBattleResponse) },
			{ 111, typeof(BorrowGeneralResponse) },
			{ 112, typeof(BossDungeonGeneralListResponse) },
			{ 113, typeof(BossDungeonGeneralResponse) },
			{ 114, typeof(BossFightMenuResponse) },
			{ 115, typeof(BossFightPeopleNumberResponse) },
			{ 116, typeof(BossFightSynopsisListResponse) },
			{ 117, typeof(CDTimeResponse) },
			{ 118, typeof(ChatResponse) },
			{ 119, typeof(ClanFightPlayerBuffListResponse) },
			{ 120, typeof(ClanfightPointInsideResponse) },
			{ 121, typeof(ConstructResponse) },
			{ 122, typeof(DeletePlayerOrdnanceResponse) },
			{ 123, typeof(DungeonFightResponse) },
			{ 124, typeof(DungeonGeneralListResponse) },
			{ 125, typeof(DungeonGeneralModelResponse) },
			{ 126, typeof(DungeonGeneralResponse) },
			{ 127, typeof(DungeonMapResponse) },
			{ 128, typeof(DungeonModelResponse) },
			{ 129, typeof(EmbattleListResponse) },
			{ 130, typeof(EmbattleResponse) },
			{ 131, typeof(EquipmentIntensifyResponse) },
			{ 132, typeof(EquipWashTroughResponse) },
			{ 133, typeof(ExchangeOrdnanceResponse) },
			{ 134, typeof(FightActionResponse) },
			{ 135, typeof(FightFriendDataResponse) },
			{ 136, typeof(FriendResponse) },
			{ 137, typeof(generalInfoResponse) },
			{ 138, typeof(GeneralResponse) },
			{ 139, typeof(HarmTargetResponse) },
			{ 140, typeof(InvestitureResponse) },
			{ 141, typeof(ItemDetailResponse) },
			{ 142, typeof(KingsFightLogResponse) },
			{ 143, typeof(KingsFightResponse) },
			{ 144, typeof(KingsFightTableResponse) },
			{ 145, typeof(KingsMoBaiResponse) },
			{ 146, typeof(KnowledgeResponse) },
			{ 147, typeof(LegionFightResponse) },
			{ 148, typeof(ListDeletePlayerOrdnanceResponse) },
			{ 149, typeof(ListExchangeOrdnanceResponse) },
			{ 150, typeof(MaterialResponse) },
			{ 151, typeof(MorrowAwardListResponse) },
			{ 152, typeof(MorrowAwardResponse) },
			{ 153, typeof(MyFriendsResponse) },
			{ 154, typeof(OpenPayAwardResponse) },
			{ 155, typeof(OpenWorldMapResponse) },
			{ 156, typeof(OprationNotifyListResponse) },
			{ 157, typeof(OprationNotifyResponse) },
			{ 158, typeof(OprationResponse) },
			{ 159, typeof(OrdnanceBagResponse) },
			{ 160, typeof(OrdnanceBusinessmanResponse) },
			{ 161, typeof(PacketInfoResponse) },
			{ 162, typeof(PayAwardResponse) },
			{ 163, typeof(PersonsDungeonPlayersListResponse) },
			{ 164, typeof(PersonsDungeonPlayersResponse) },
			{ 165, typeof(PersonsDungeonResponse) },
			{ 166, typeof(Player_GVE_InfoListResponse) },
			{ 167, typeof(PlayerCityResponse) },
			{ 168, typeof(PlayerFightResponse) },
			{ 169, typeof(PlayerFightScoreResponse) },
			{ 170, typeof(PlayerKnowledgeResponse) },
			{ 171, typeof(PlayerKnowledgeUpgradeResponse) },
			{ 172, typeof(PlayerOrdnanceBagResponse) },
			{ 173, typeof(PlayerRecruitGeneralResponse) },
			{ 174, typeof(PlayerStrategyListResponse) },
			{ 175, typeof(PlayerYiJianOrdnanceBagResponse) },
			{ 176, typeof(PlunderGarrisonResponse) },
			{ 177, typeof(QueryPlayerDetailResponse) },
			{ 178, typeof(QueryPlayerGeneralDetailResponse) },
			{ 179, typeof(QuestionResponse) },
			{ 180, typeof(QuestNotifyResponse) },
			{ 181, typeof(QuestResponse) },
			{ 182, typeof(RecruitGeneralResponse) },
			{ 183, typeof(ResourceListResponse) },
			{ 184, typeof(ResourceResponse) },
			{ 185, typeof(RollDiceResponse) },
			{ 186, typeof(ServerListResponse) },
			{ 187, typeof(ServerResponse) },
			{ 188, typeof(ShortMsgListResponse) },
			{ 189, typeof(ShortMsgResponse) },
			{ 190, typeof(TreasuryResourceResponse) },
			{ 191, typeof(UIHintListResponse) },
			{ 192, typeof(UIHintResponse) },
			{ 193, typeof(UniqueSkillResponse) },
			{ 194, typeof(WorldCollectListResponse) },
			{ 195, typeof(WorldCollectResponse) },
			{ 196, typeof(SkipHintResponse) },
			{ 197, typeof(PlayerPropertyResponse) },
			{ RESP_COUNTRY_FIGHT_MAP, typeof(ClanFightMapResponse) },
			{ RESP_ENTER_GAME, typeof(ServerResponse) },
			{ RESP_GUIDE, typeof(OprationNotifyResponse) },
			{ RESP_BLACK, typeof(FriendResponse) },
			{ RESP_BLACK_DEL, typeof(FriendResponse) },
			{ RESP_LEVEL_UP, typeof(PlayerPropertyResponse) },
			{ RESP_QUEST_LIST, typeof(QuestResponse) },
			{ RESP_BAG_UNLOCK, typeof(BagResponse) },
			{ RESP_SHOP_GOODS, typeof(PacketInfoResponse) },
			{ RESP_TREASURY_LOG, typeof(TreasuryResourceResponse) },
		};

		/// <summary>
		/// Class-to-byte maps built by Init; null until then.
		/// </summary>
		private Dictionary<Type, byte> requestIds;
		private Dictionary<Type, byte> responseIds;

		public void Init()
		{
			// Init does nothing after its first call, checked through requestIds alone.
			if (requestIds != null) return;
			requestIds = Reverse(Requests);
			responseIds = Reverse(Responses);
		}

		private static Dictionary<Type, byte> Reverse(Dictionary<byte, Type> table)
		{
			Dictionary<Type, byte> map = new Dictionary<Type, byte>();
			foreach (KeyValuePair<byte, Type> kv in table)
			{
				// For a class under two keys only the first key enumerated is kept, so
				// On<T>(handler) without an explicit type registers under that key. The other key
				// must be passed explicitly, as ResponseParser does with RESP_ENTER_GAME.
				if (!map.ContainsKey(kv.Value)) map[kv.Value] = kv.Key;
			}
			return map;
		}

		/// <summary>
		/// Both byte lookups return null for an unknown byte instead of throwing.
		/// </summary>
		public Type GetResponseType(byte type)
		{
			Type t;
			return Responses.TryGetValue(type, out t) ? t : null;
		}

		public Type GetRequestClass(byte type)
		{
			Type t;
			return Requests.TryGetValue(type, out t) ? t : null;
		}

		public byte GetRequestType(Type t)
		{
			// Calls Init so lookups work even if nothing initialised the manager; a class missing
			// from the table throws KeyNotFoundException from the dictionary indexer.
			Init();
			return requestIds[t];
		}

		public byte GetResponseTypeId(Type t)
		{
			Init();
			return responseIds[t];
		}

		public static byte[] Pack(int type, TBase body)
		{
			MemoryStream ms = new MemoryStream();
			// Reserves the 4 length bytes and the 1 type byte, and the Thrift body is written
			// after them.
			ms.Write(new byte[5], 0, 5);
			body.Write(new TBinaryProtocol(ms));
			byte[] frame = ms.ToArray();
			// The length counts everything after itself, the type byte included: a 10-byte body
			// gives a 15-byte frame and len 11.
			int len = frame.Length - 4;
			// Big-endian, high byte first; each cast keeps only the low 8 bits of its shift.
			frame[0] = (byte)(len >> 24); frame[1] = (byte)(len >> 16); frame[2] = (byte)(len >> 8); frame[3] = (byte)len;
			// type is cast to a byte, so only its low 8 bits are sent.
			frame[4] = (byte)type;
			return frame;
		}

		public static TBase Unpack(Type t, byte[] body)
		{
			// t needs a public parameterless constructor and must implement TBase, or the creation
			// or the cast throws.
			TBase msg = (TBase)Activator.CreateInstance(t);
			// Reads with the binary protocol, matching what Pack writes.
			msg.Read(new TBinaryProtocol(new MemoryStream(body)));
			return msg;
		}

		/// <summary>Reads one frame; returns false at the end of the stream.</summary>
		public static bool ReadFrame(Stream s, out byte type, out byte[] body)
		{
			// The outs are set first, so every false return leaves type 0 and body null.
			type = 0; body = null;
			byte[] head = new byte[4];
			if (!ReadFully(s, head)) return false;
			// Rebuilds the big-endian length that Pack wrote: bytes 0, 0, 0, 11 give 11.
			int len = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
			byte[] rest = new byte[len];
			// A length of 0 returns false, as does a stream that ends mid-frame; a length of 1
			// yields a type with an empty body.
			if (len < 1 || !ReadFully(s, rest)) return false;
			type = rest[0];
			body = new byte[len - 1];
			// Copies everything after the type byte; with len 11 the body is 10 bytes.
			Array.Copy(rest, 1, body, 0, len - 1);
			return true;
		}

		private static bool ReadFully(Stream s, byte[] buf)
		{
			int off = 0;
			while (off < buf.Length)
			{
				// Stream.Read may return fewer bytes than asked, so this loops until the buffer is
				// full.
				int n = s.Read(buf, off, buf.Length - off);
				// Zero means the stream has ended, so a buffer filled only partly still returns
				// false.
				if (n <= 0) return false;
				off += n;
			}
			return true;
		}
	}
}
