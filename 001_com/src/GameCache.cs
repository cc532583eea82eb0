/*
 * Holds session-wide game state as static members: cached server responses, login and selection
 * values, id tables, and flags backed by PlayerPrefs. The private constructor leaves only static
 * access, so every screen reads and writes the same values. Two lookup tables, property names and
 * upgrade colours, load lazily from JSON text assets under Resources when their getters find an
 * empty dictionary. HadRole and FirstGeneralId read through to PlayerPrefs, and playAduio is the
 * switch AudioManager checks before playing anything.
 */
using com.think.messages;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class GameCache
{
	public static int currentAdviserImageId;
	/// <summary>
	/// Private so the class cannot be instantiated; all use goes through static members.
	/// </summary>
	private GameCache ()
	{
	}
   
	/// <summary>
	/// Readonly and initialised to true, so it stays true for the whole session.
	/// </summary>
	public static readonly bool IsNewDungeon = true;

    public static bool IsWorldMap = false;

    public static bool IsConquer = false;

	public static bool IsAddCountryTip = false;

	/// <summary>
	/// The last guide id.
	/// </summary>
	public static int lastestGuideId;

	/// <summary>
	/// 缓存招募武将信息
	/// </summary>
	public static PlayerRecruitGeneralResponse RecruitGeneralList;

	/// <summary>
	/// 会话缓存每日有奖信息，第7天领取就清除
	/// </summary>
	/// <value>The morrow award.</value>
	public static MorrowAwardListResponse MorrowAward;

	public static MyFriendsResponse FriendResponse;

	/// <summary>
	/// 已经领取缓存玩家领取宝箱信息
	/// </summary>
	/// <value>The response.</value>
	public static AwardBoxListRensponse AwardResponse;

	/// <summary>
	/// Fixed at 30 entries, all false at start; readonly fixes only the array reference, so
	/// elements can still be set.
	/// </summary>
	public static readonly bool[] IsCheckMap = new bool[30];

	/// <summary>
	/// bloodybattle 首次进入血战副本.
	/// </summary>
	public static bool isFirstBloodyBattle;

	/// <summary>
	/// 从 server获取的 BloodyBattleCheckpoint数据
	/// </summary>
	public static BloodyBattleCheckpointResponse currentBloodBattlePoint;

	/// <summary>
	/// 血战信息.
	/// </summary>
	public static BloodyBattleResponse BloodyBattle;
	
	/// <summary>
	/// 血战战斗结束后，返回的战斗日志回放id .
	/// </summary>
	public static int bloodBattleFightLogId;
	

	//手动输入的用户名和密码
	public static string userName;
	public static string userPassword;

	/// <summary>
	/// 玩家上次选择的服务器id
	/// </summary>
	public static int server_id;

	/// <summary>
	/// 玩家上次选择的服务器
	/// </summary>
	public static ServerResponse sResponse;
	
	/// <summary>
	/// 放弃副本的时候 ,重新进入副本需要调用进入副本的接口。
	/// </summary>
	public static BossDungeonRequest saveDugeon;


	/// <summary>
	/// 放弃挑战副本的时候,要退出挑战列表去到挑战总界面的时候 
	/// 需要用到 返回来的 bossfightmenu来写页面
	/// </summary>
	public static BossFightMenuResponse bossFightMenuResponse;
	public static BossFightSynopsisListResponse bossFightSynopsisListResponse;
	public static BossFightPeopleNumberResponse bossFightPeopleNumberResponse;
	public static int playerUserid;
	
	public static int accountId;

	/// <summary>
	///玩家拥有的城池列表
	/// </summary>
	public static PlayerCityResponse playerCities;
	public static ClanFightMapResponse FightMapResponse {
		get;
		set;
	}
	
	public static LegionFightResponse legionFightResponse;
	public static ClanFightPlayerBuffListResponse FightBuffList {
		get;
		set;
	}

    public static ClanfightPointInsideResponse ClanPointFightResponse
    {
        get;
        set;
    }
    public static PlayerFightResponse fightResp;
	
	/// <summary>
	/// Stays null until assigned, so readers must check it before indexing.
	/// </summary>
	public static int[] cachedSceneInfoFromTask = null;

    public static int[] sceneNames = { 60009, 60004, 60005, 60008, 60007, 60010, 60006, 60001, 60002, 60003 };

    /// <summary>
    /// 用于存储activity页面当前选中的 navipane 的index
    /// 在本次游戏中，只在第一次加载固定场景时设置
    /// </summary>
    public static Dictionary<int, byte> SceneNavipaneIndexs = new Dictionary<int, byte>();

    /// <summary>
    /// Uses Dictionary.Add, which throws if scene 60002 already has an entry, so this can run only
    /// once unless that key is removed first.
    /// </summary>
    public static void setDefaultNavipaneIndex()
    {
        SceneNavipaneIndexs.Add(60002, 0);
    }
	public static PlayerStrategyListResponse playerStrategy;
	
	public static DungeonMapResponse dungeonMapResponse;
	
	public static int dungeonMapID;
	
	public static int CurrentDungeonId;

   public static Player_GVE_InfoListResponse gveInfoResponse;
   
    public static int upgradeItemId;

   public static int upgradeGeneralId;
   
   public static bool saveSimpleMode;

   public static string installedapp = null;
   
   public static int dungeonTargerId;
#region key
	public static readonly string DUNGEON_MODE = "dungeonMode";
	public static readonly string USER_NAME_KEY = "user";
	public static readonly string PASS_WORD_KEY = "password";
	public static readonly string SAVE_SERVER_URL = "sUrl";
   
	public static readonly string PLAYER_USER_ID = "roleId";
   
	public static readonly string GUIDE_ID = "guideId";

	public static readonly string AUDIO_SETTING = "audioSetting";
   
	public static readonly string SCENE_TABLE_SCELE = "sceneIdSceleIndex";
   
	public static readonly string BOSS_AUTO_FIGHT = "bossAutoFight";
   
	public static readonly string SEND_INSTALLED_APP = "installApp";
   
   public static int Save_Function_Id = 0;
   
#endregion
   //开服活动图片名称
   public static readonly string[] bannerName = new string[] { "10", "08", "09" };
   
   public static readonly string KEY_GENERAL_BORROW = "borrowGeneral";
   
   public static int[] temoSkillName = { 
                11204,11204,
                11205,11205,
                11206,21206,
                11401,11401,
                 
                 11104,11104,
                 11105,11105,
                 11112,11112,
                 11113,11113,     
                 11117,11117,
                 11118,11118,
                 11119,11119,
                 11120,21120,
                 11121,11121,
                 11122,11122,
                 11123,11123,
                 11124,11124,
                 11203,11203,
                 11118,21118,
                 11119,21119,
                 
                 80011,80011,80012,80012,80013,80013,
                 80008,80008,80009,80009,80010,80010,80002,
                 80003,80006,80007,80005,80004,

		     11104,21104,
		     11105,21105,
		     11112,21112,
		     11113,21113,
		     11117,21117
                 
 };

   public static bool IsSaveNoTipTurntable = false;
   
   public static int tempCountryId = 0;

   public static int tempFightSceneId = 0;

   public static int tempAdvrisId = 0;
   
   public static int[] adviserName = { 14500, 14501, 14502, 14503, 14504, 14506, 14509, 14511, 14512, 14513, 14514, 14515, 14517, 14518 };

   public static int tempFightSkillId = 0;
   
   public static int curCountryId = 0;
	
	public static int temoSoliderId = 0;
		
	public static int[] solidersName = { 10001, 10005, 10002, 10003, 10004 };

	public static readonly string message = "主公,咱的网络不给力,请重新登录";

	public static readonly string message2 = "主公,你已掉线了,可能有贼人登陆,或者网络不给力";

	public static bool hasOldAccount = false;

	/// <summary>
	/// Changing this string makes HadRole read a different PlayerPrefs entry, so a flag saved under
	/// the old key is no longer found.
	/// </summary>
	public static readonly string KEY_CREATE_ROLE_TAG = "hadCreateRole";

	private static bool _hadRole = false;

	public static bool HadRole {
		get {
			// Rereads PlayerPrefs on every get: 0 reads as false and any other value as true.
			// _hadRole is only a scratch copy and never serves a value on its own.
			_hadRole = PlayerPrefs.GetInt(KEY_CREATE_ROLE_TAG, 0) == 0 ? false : true;
			Debug.Log("_hadRole="+_hadRole);
			return _hadRole;
		}

		set {
			// The comparison goes through the getter, so it checks the stored pref. The pref is
			// written and saved only on a real change; for example, setting true while the pref
			// holds 0 writes 1.
			if (HadRole != value) {
				_hadRole = value;
				PlayerPrefs.SetInt(KEY_CREATE_ROLE_TAG, _hadRole == false ? 0 : 1);
				PlayerPrefs.Save();
			}
		}
	}

	public static bool IsFirstRole = false;

	/// <summary>
	/// 用户记住并使用的武将ID保存key
	/// </summary>
	public const string PLAYER_PREFS_GENERAL_ID = "sixsecgeneralid";

	public static int cachedGold = 40;
   
	private static int mFirstGeneralId = 0;

	public static int FirstGeneralId {
		get {
			// 0 doubles as the not-yet-loaded mark. While the pref is missing or 0, every get
			// reads PlayerPrefs again; once a nonzero id is cached, later pref changes are not
			// seen.
			if (mFirstGeneralId == 0) {
				mFirstGeneralId = PlayerPrefs.GetInt(PLAYER_PREFS_GENERAL_ID, 0);
			}
			return mFirstGeneralId;
		}
	}
	
	public static int plunder_map_id = -1;
	public static int plunder_user_id = -1;
	
	public static int materialId = -1;

   public static int cultureCheckboxIndex = 0;

   /// <summary>
   /// 是否进入了游戏, 进入游戏后才显示 tips信息
   /// </summary>
   /// <value><c>true</c> if this instance is in game; otherwise, <c>false</c>.</value>
   public static bool IsInGame {
       get;set;
   }

	public static bool IsLockFightResult = false;
	
	/// <summary>
	/// 游戏消息
	/// </summary>
	public static List<ShortMsgResponse> shortMsgs = new List<ShortMsgResponse> ();
	public static void AddMessages (ShortMsgListResponse responses)
	{
		// Appends each response in list order and keeps duplicates; nothing in this class removes
		// entries. A null argument or null list throws NullReferenceException.
		foreach (ShortMsgResponse rep in responses.ShortMsgResponseList) {
			shortMsgs.Add (rep);
		}
	}

	public static void AddMessage (ShortMsgResponse response)
	{
		shortMsgs.Add (response);
	}

	public static List<AwardMenuResponse> awards = new List<AwardMenuResponse> ();
	
	
	
	private static Dictionary<byte, string> propertiesGeneralNameMapping = new Dictionary<byte, string> ();
	/// <summary>
	/// 武将属性名称
	/// </summary>
	/// <value>The properties general name mapping.</value>
	public static Dictionary<byte, string> PropertiesGeneralNameMapping
	{get{
		if(propertiesGeneralNameMapping.Count == 0){
			loadPropertyNameJson();
		}
		return propertiesGeneralNameMapping;
	}}
	
	private static Dictionary<byte, string> propertiesNameMapping = new Dictionary<byte, string> ();
	/// <summary>
	/// 属性名称
	/// </summary>
	/// <value>The properties name mapping.</value>
	public static Dictionary<byte, string> PropertiesNameMapping
	{get{
		// An empty map triggers a load. If the asset is missing, the map stays empty and every
		// access retries.
		if(propertiesNameMapping.Count == 0){
			loadPropertyNameJson();
		}
		return propertiesNameMapping;
	}}
	
	/// <summary>
	/// Expects a JSON object whose property array holds objects with id and name; for example, an
	/// entry with id "3" and name "abc" becomes map[3] = "abc".
	/// </summary>
	public static void loadPropertyNameJson(){
		// Returns early once the map is filled, so repeat calls do not re-add keys.
		if(propertiesNameMapping.Count != 0)return;
		TextAsset propertyMapping = Resources.Load("json/property-item-mapping") as TextAsset;
		if(propertyMapping != null){
			var headJson = JsonMapper.ToObject(propertyMapping.text);
			var headJsonArr = headJson["property"];
			for(int i = 0, size = headJsonArr.Count; i<size; i++){
				// byte.Parse limits ids to 0–255 and throws on larger or non-numeric ids. A
				// duplicate id makes Dictionary.Add throw. Either case leaves the map partly
				// filled and non-empty, so no later call reloads it.
				byte id = byte.Parse(headJsonArr[i]["id"].ToString());
				string name = headJsonArr[i]["name"].ToString();
				propertiesNameMapping.Add(id, name);
			}
			headJson.Clear();
			headJson = null;
			propertyMapping = null;
		}
	}

	/// <summary>
	/// 应用更新状态
	/// </summary>
	public static ClientUpdateState clientUpdateState = ClientUpdateState.DONT;
	public static string clientUpdateUrl = string.Empty;
	public static short generalVersion = 2;

	public enum ClientUpdateState : byte
	{
		/// <summary>
		/// 应用更新迭代不升级
		/// </summary>
		DONT = 0,

		/// <summary>
		/// 应用更新迭代升级
		/// </summary>
		NEED = 1,

		/// <summary>
		/// 应用更新版本升级强制
		/// </summary>
		MUST = 2,
	}
	
	/// <summary>
	/// Master audio switch: every AudioManager play path checks it, so false blocks new playback.
	/// Stopping, and audio already playing, are unaffected.
	/// </summary>
	public static bool playAduio = true;
	
	#region 品质色
	
	/// <summary>
	/// 品质色mapping关系
	/// </summary>
	private static Dictionary<byte,string> upgradeColorsMapping = new Dictionary<byte, string>();
    public static Dictionary<byte, string> UpgradeColorsMapping
    {
        get {
            // Follows the same lazy pattern as the property names: an empty map loads, and a
            // missing asset leaves it empty so each access tries again.
            if(upgradeColorsMapping.Count == 0){
                loadUpgradeColorsJson();
            }
            return upgradeColorsMapping;
        }
    }
    
    /// <summary>
    /// Expects a colors array of objects with colorType and colorStr; for example, colorType "2"
    /// with colorStr "abc" becomes map[2] = "abc". colorType goes through byte.Parse and
    /// Dictionary.Add, so the range and duplicate rules of loadPropertyNameJson apply.
    /// </summary>
    public static void loadUpgradeColorsJson() {
        if(upgradeColorsMapping.Count != 0)return;
        TextAsset colorsMapping = Resources.Load("json/EquipUpgradeColorsMapping") as TextAsset;
        if(colorsMapping != null) {
            var commonData = JsonMapper.ToObject(colorsMapping.text);
            var colorsArray = commonData["colors"];
            for(int i = 0 , size = colorsArray.Count; i < size; i ++) {
                byte colorType = byte.Parse(colorsArray[i]["colorType"].ToString());
                string colorStr = colorsArray[i]["colorStr"].ToString();
                upgradeColorsMapping.Add(colorType, colorStr);
            }
            
            commonData.Clear();
            commonData = null;
            colorsMapping = null;
        }
    }
	#endregion
}
