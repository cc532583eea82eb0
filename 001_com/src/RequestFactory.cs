/*
 * Turns each call's arguments into one Thrift request message. Methods without an out parameter
 * wrap the message in a RequestWrapper and queue it at once through Send. Methods with an out
 * RequestWrapper only build the wrapper and leave sending to the caller. Int codes are narrowed to
 * byte, or to short for the bloody battle, so out-of-range values wrap. Two methods also store
 * state in GameCache before sending: the login credentials and the type 2 boss dungeon request.
 */
using System.Collections.Generic;
using Thrift.Protocol;
using com.think.io;
using com.think.messages;

/// <summary>
/// Builds each request message from the values given and sends it (or hands it back in a RequestWrapper).
/// </summary>
public static class RequestFactory
{
	/// <summary>
	/// Every method here that sends directly ends in this call, which wraps the message and hands
	/// it to QueueCache.
	/// </summary>
	private static void Send(TBase request)
	{
		QueueCache.instance.sendRequest(new RequestWrapper(request));
	}

	public static void GetLoginRequest(int type, string userName, string password, string extra)
	{
		// Credentials are cached only when LoginType is 1 and the call is not type 3. For type 2
		// the cached password is extra instead of password: type 2 with extra "x" caches "x".
		if (GameInfo.instance.LoginType == 1 && type != 3)
		{
			GameCache.userName = userName;
			GameCache.userPassword = type == 2 ? extra : password;
		}
		// The message carries all four arguments as given, whatever was cached above.
		Send(new LoginRequest { Type = (byte)type, UserName = userName, Password = password, Extra = extra });
	}

	public static void GetServerRequest(int type, int server_id, string name, int sex, int icon)
	{
		// Sex and icon are cast to byte, so only 0 to 255 survive unchanged.
		Send(new ServerRequest { Type = (byte)type, Server_id = server_id, Name = name, Sex = (byte)sex, Icon = (byte)icon });
	}

	public static void sendActivationCodesRequest(int type, string code)
	{
		Send(new ActivationCodesRequest { Type = (byte)type, Code = code });
	}

	public static void GetBossDungeonRequest(int type, int dungeonId, int dungeonMapID, int general_id, bool ischecked = false, int award_id = 0, bool isAutoSellItem = false)
	{
		BossDungeonRequest request = new BossDungeonRequest { Type = (byte)type, DungeonId = dungeonId, DungeonMapID = dungeonMapID, General_id = general_id, Ischecked = ischecked, Award_id = award_id, IsAutoSellItem = isAutoSellItem };
		// Only a type 2 request is saved in GameCache.saveDugeon, and it is saved before sending;
		// other types leave the saved one as it was.
		if (type == 2)
		{
			GameCache.saveDugeon = request;
		}
		Send(request);
	}

	public static void SendDungeonRequest(int type, int dungeonId, int general_id, int dungeonMapID, bool ischecked, int award_id, bool checkLoading)
	{
		// Same RpgDungeonRequest as SendDungeonEventRequest below, but without Event_award.
		Send(new RpgDungeonRequest { Type = (byte)type, DungeonId = dungeonId, General_id = general_id, DungeonMapID = dungeonMapID, Ischecked = ischecked, Award_id = award_id });
	}

	public static void SendDungeonEventRequest(int type, int dungeonId, int general_id, int dungeonMapID, bool ischecked, int award_id, bool checkLoading, int event_award)
	{
		Send(new RpgDungeonRequest { Type = (byte)type, DungeonId = dungeonId, General_id = general_id, DungeonMapID = dungeonMapID, Ischecked = ischecked, Award_id = award_id, Event_award = event_award });
	}

	/// <summary>
	/// A different message, DungeonRequest: dungeonMapID comes second, and the rest default to 0 or
	/// false.
	/// </summary>
	public static void sendDungeonRequest(int type, int dungeonMapID, int dungeonId = 0, int general_id = 0, bool ischecked = false, int award_id = 0)
	{
		Send(new DungeonRequest { Type = (byte)type, DungeonMapID = dungeonMapID, DungeonId = dungeonId, General_id = general_id, Ischecked = ischecked, Award_id = award_id });
	}

	/// <summary>
	/// Only builds the wrapper; the caller must send it.
	/// </summary>
	public static void GetGVE_FightCreateRequest(out RequestWrapper request, int type, int dungeonId, int dungeonMapID, int general_id, int award_id, bool ischecked, bool isAuto)
	{
		request = new RequestWrapper(new GVE_FightCreateRequest { Type = (byte)type, DungeonId = dungeonId, DungeonMapID = dungeonMapID, General_id = general_id, Award_id = award_id, Ischecked = ischecked, IsAuto = isAuto });
	}

	public static void SendThroughDungeonRequest(int type, int dungeonId, int dungeonMapID, int general_id)
	{
		Send(new ThroughDungeonRequest { Type = (byte)type, DungeonId = dungeonId, DungeonMapID = dungeonMapID, General_id = general_id });
	}

	/// <summary>
	/// Called with (0, 0, 0) by the lobby on start and with (1, 0, dungeonId) by the create view;
	/// user_id defaults to 0.
	/// </summary>
	public static void SendPersonsDungeonRequest(int type, int dungeon_instance_id, int dungeon_id, int user_id = 0)
	{
		Send(new PersonsDungeonRequest { Type = (byte)type, Dungeon_instance_id = dungeon_instance_id, Dungeon_id = dungeon_id, User_id = user_id });
	}

	public static void SendBuyRequest(int type, int num)
	{
		Send(new BuyRequest { Type = (byte)type, Num = num });
	}

	/// <summary>
	/// Builds without Uid; sendConfirmmationRequest below sends the same message with Uid set.
	/// </summary>
	public static void GetConfirmmationRequest(out RequestWrapper request, byte confirmType, bool isChecked)
	{
		request = new RequestWrapper(new ConfirmmationRequest { ConfirmType = confirmType, IsChecked = isChecked });
	}

	public static void sendConfirmmationRequest(byte confirmType, bool isChecked, int uid)
	{
		Send(new ConfirmmationRequest { ConfirmType = confirmType, IsChecked = isChecked, Uid = uid });
	}

	/// <summary>
	/// Only builds the wrapper, carrying just the type.
	/// </summary>
	public static void GetConscriptRequest(out RequestWrapper request, int type)
	{
		request = new RequestWrapper(new ConscriptRequest { Type = (byte)type });
	}

	public static void SendCureWaterReqeust(int type)
	{
		Send(new CureWaterRequest { Type = (byte)type });
	}

	/// <summary>
	/// Only builds the wrapper; constructType stays an int.
	/// </summary>
	public static void GetPlayerCityRequest(out RequestWrapper request, int type, int constructType)
	{
		request = new RequestWrapper(new PlayerCityRequest { Type = (byte)type, ConstructType = constructType });
	}

	/// <summary>
	/// Only builds the wrapper for the given instance.
	/// </summary>
	public static void GetEquipmentIntensifyRequest(out RequestWrapper request, int type, int instanceID)
	{
		request = new RequestWrapper(new EquipmentIntensifyRequest { Type = (byte)type, InstanceID = instanceID });
	}

	public static void GetEquipmentSynthesizeRequest(int type, int instanceID)
	{
		Send(new EquipmentSynthesizeRequest { Type = (byte)type, InstanceID = instanceID });
	}

	/// <summary>
	/// Has no type field; isRecruit carries the choice.
	/// </summary>
	public static void GetGeneralsOperation(out RequestWrapper request, int general_id, bool isRecruit)
	{
		request = new RequestWrapper(new GeneralsOperationRequest { General_id = general_id, IsRecruit = isRecruit });
	}

	public static void GetPackageOperation(int type, int general_id, int instanceID, int index, int num)
	{
		Send(new PackageOperationRequest { Type = (byte)type, General_id = general_id, InstanceID = instanceID, Index = index, Num = num });
	}

	public static void GetPlayerEmbattleRequest(int general_id, int site, int type)
	{
		// Site and type are narrowed to byte; mind the argument order, general id first.
		Send(new PlayerEmbattleRequest { General_id = general_id, Site = (byte)site, Type = (byte)type });
	}

	/// <summary>
	/// The message has no fields, so the empty message alone is the request.
	/// </summary>
	public static void GetPlayerKnowledgeRequest(out RequestWrapper request)
	{
		request = new RequestWrapper(new PlayerKnowledgeRequest());
	}

	/// <summary>
	/// Only builds the wrapper for the knowledge id.
	/// </summary>
	public static void GetPlayerKnowledgeUpgradeRequest(out RequestWrapper request, int id)
	{
		request = new RequestWrapper(new PlayerKnowledgeUpgradeRequest { Id = id });
	}

	public static void GetQuestRequest(int type, int questType, int questID)
	{
		// Both type and questType are narrowed to byte.
		Send(new QuestRequest { Type = (byte)type, QuestType = (byte)questType, QuestID = questID });
	}

	public static void SendActiveDegreeRequest(int type)
	{
		Send(new ActiveDegreeRequest { Type = (byte)type });
	}

	public static void SendActivityRequest(int type)
	{
		Send(new ActivityRequest { Type = (byte)type });
	}

	public static void SendClanRankingRequest(int type, int index, int clan)
	{
		Send(new ClanRankingRequest { Type = (byte)type, Index = index, Clan = clan });
	}

	/// <summary>
	/// Only type and clan are required; name and content default to null and the ids to 0, and all
	/// are set as passed.
	/// </summary>
	public static void SendClanRequest(int type, int clan, string name = null, string content = null, int map_id = 0, int point_id = 0, int general_id = 0)
	{
		Send(new ClanRequest { Type = (byte)type, Clan = clan, Name = name, Content = content, Map_id = map_id, Point_id = point_id, General_id = general_id });
	}

	public static void SendExpeditionRequest(int type, int mapId, string content)
	{
		Send(new ExpeditionRequest { Type = (byte)type, MapId = mapId, Content = content });
	}

	public static void SendFriendsRequest(int type, int user_id, string userName, string content)
	{
		Send(new FriendsRequest { Type = (byte)type, User_id = user_id, UserName = userName, Content = content });
	}

	public static void SendKingsFightRequest(int type, int value, int user_id, int bet_money)
	{
		Send(new KingsFightRequest { Type = (byte)type, Value = value, User_id = user_id, Bet_money = bet_money });
	}

	public static void SendNewPlunderRequest(int type, int user_id, int mapId, string content)
	{
		Send(new NewPlunderRequest { Type = (byte)type, User_id = user_id, MapId = mapId, Content = content });
	}

	public static void SendOprationRequest(int type, int opration_id, int value, string content)
	{
		Send(new OprationRequest { Type = (byte)type, Opration_id = opration_id, Value = value, Content = content });
	}

	public static void SendPlayerOrdnanceBagRequest(int type, int index)
	{
		Send(new PlayerOrdnanceBagRequest { Type = (byte)type, Index = index });
	}

	public static void SendPlayerOrdnanceRequest(int type, int count, int instanceId, int targetId, int site, bool isAuto, int itemId, int num)
	{
		// All eight fields are set on every call, so callers must pass each one.
		Send(new PlayerOrdnanceRequest { Type = (byte)type, Count = count, InstanceId = instanceId, TargetId = targetId, Site = site, IsAuto = isAuto, ItemId = itemId, Num = num });
	}

	public static void SendPlayerRecruitGeneralRequest(int type, int general_id, int recruitType, int refrashUseType)
	{
		// recruitType and refrashUseType are narrowed to byte as well.
		Send(new PlayerRecruitGeneralRequest { Type = (byte)type, General_id = general_id, RecruitType = (byte)recruitType, RefrashUseType = (byte)refrashUseType });
	}

	public static void SendQueryPlayerDetailRequest(int type, int user_id, int general_id, long user_id_long)
	{
		// Carries both the int user id and the long one.
		Send(new QueryPlayerDetailRequest { Type = (byte)type, User_id = user_id, General_id = general_id, User_id_long = user_id_long });
	}

	public static void SendStoreRequest(int type, int instanceID, byte num)
	{
		// num is already a byte, so one request asks for at most 255.
		Send(new StoreRequest { Type = (byte)type, InstanceID = instanceID, Num = num });
	}

	public static void SendUniqueSkillRequest(int type, int skill_group_id)
	{
		Send(new UniqueSkillRequest { Type = (byte)type, Skill_group_id = skill_group_id });
	}

	public static void SentPayAwardRequest(int type, int awardId, int generalId)
	{
		// Sends a PayAwardRequest with the award and general ids.
		Send(new PayAwardRequest { Type = (byte)type, AwardId = awardId, GeneralId = generalId });
	}

	public static void sendBloodyBattleRequest(int type)
	{
		// The int type is cast to short; InstanceId and Cell are not set.
		Send(new BloodyBattleRequest { Type = (short)type });
	}

	public static void sendBloodyBattleRequest(short type, int instanceId, byte cell)
	{
		// Carries the instance and target cell too; cell is a byte, enough for grid cells 0 to 8.
		Send(new BloodyBattleRequest { Type = type, InstanceId = instanceId, Cell = cell });
	}

	public static void sendChatRequest(int type, string name, string content)
	{
		Send(new ChatRequest { Type = (byte)type, Name = name, Content = content });
	}

	public static void sendExitGameRequest(List<int> awardIds)
	{
		Send(new ExitGameRequest { AwardIds = awardIds });
	}

	public static void sendInquiresFightRequest(int fight_id)
	{
		// The fight id is the only field.
		Send(new InquiresFightRequest { Fight_id = fight_id });
	}

	public static void sendInvestitureRequest(int type, int general_id)
	{
		Send(new InvestitureRequest { Type = (byte)type, General_id = general_id });
	}

	public static void sendPlayerTreasuryRequest(int type, int resource_type, int num)
	{
		Send(new PlayerTreasuryRequest { Type = (byte)type, Resource_type = resource_type, Num = num });
	}

	public static void sendQuestionRequest(int type, int questionId, int answer_id)
	{
		Send(new QuestionRequest { Type = (byte)type, QuestionId = questionId, Answer_id = answer_id });
	}

	public static void sendWorldCollectRequest(int type, int mapId)
	{
		Send(new WorldCollectRequest { Type = (byte)type, MapId = mapId });
	}
}
