// Plain stand-in for the game's server: the little state it keeps in memory, seeded from seed.json.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using com.think.messages;

namespace GameServer
{
	public class Account
	{
		public string Name, Password;
		public int LastServer;
		public List<string> Codes = new List<string>();
	}

	public class ServerInfo
	{
		public int Id, State;
		public string Name, Code;
		public bool IsNew;
	}

	public partial class Player
	{
		public int Id, Server, Sex, Icon;
		public string Account, Name;
		// keyed by the client's Property names (playerLevel, gold, money, forces, token, exploit, vipLvl...)
		public Dictionary<string, long> Props = new Dictionary<string, long>();
		public List<GeneralResponse> Generals = new List<GeneralResponse>();
		public List<BagResponse> Bag = new List<BagResponse>();
		public List<QuestResponse> Tasks = new List<QuestResponse>();
		public List<FriendResponse> Friends = new List<FriendResponse>();
	}

	public partial class State
	{
		public List<Account> Accounts = new List<Account>();
		public List<ServerInfo> Servers = new List<ServerInfo>();
		public List<Player> Players = new List<Player>();
		public List<ChatResponse> Chat = new List<ChatResponse>();
		// first-recharge awards; nothing is ever paid here
		public List<PayAwardResponse> PayAwards = new List<PayAwardResponse>();
		// what a new character starts with (Id: the lowest id it takes, clear of those the seed's teams, King Wars and lists name)
		public Player NewPlayer = new Player();

		static readonly JsonSerializerOptions opts = new JsonSerializerOptions { IncludeFields = true, DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull };

		public static State Load(string path)
		{
			return JsonSerializer.Deserialize<State>(File.ReadAllText(path), opts);
		}

		public Account FindAccount(string name)
		{
			return Accounts.Find(a => a.Name == name);
		}

		public Player FindPlayer(Account a, int server)
		{
			return a == null ? null : Players.Find(p => p.Account == a.Name && p.Server == server);
		}

		public Player Create(Account a, int server, string name, int sex, int icon)
		{
			Player p = JsonSerializer.Deserialize<Player>(JsonSerializer.Serialize(NewPlayer, opts), opts);
			foreach (Player x in Players) if (x.Id >= p.Id) p.Id = x.Id + 1;
			p.Account = a.Name; p.Server = server; p.Name = name; p.Sex = sex; p.Icon = icon;
			Players.Add(p);
			return p;
		}
	}
}
