// Plain stand-in for the game's server: log-in, accounts, the server list, entering a server or creating a
// character, and what the client is sent on entering the game.
using System.Collections.Generic;
using com.think.messages;
using com.think.data.protocol;

namespace GameServer
{
	public partial class Server
	{
		private void Handle(Session s, LoginRequest r)
		{
			Account a = State.FindAccount(r.UserName);
			switch (r.Type)
			{
				case 0:
				case 2:
					if (a == null || a.Password != r.Password) { Hint(s, "用户名或密码错误"); return; }
					if (r.Type == 2)
					{
						if (string.IsNullOrEmpty(r.Extra)) { Hint(s, "新密码不能为空!"); return; }
						a.Password = r.Extra;
					}
					break;
				case 1:
					if (string.IsNullOrEmpty(r.UserName) || string.IsNullOrEmpty(r.Password)) { Hint(s, "用户名或密码不能为空!"); return; }
					if (a != null) { Hint(s, "该账号已被注册"); return; }
					State.Accounts.Add(a = new Account { Name = r.UserName, Password = r.Password });
					break;
				case 3:
					int n = State.Accounts.Count;
					while (State.FindAccount("guest" + n) != null) n++;
					State.Accounts.Add(a = new Account { Name = "guest" + n, Password = "" });
					break;
				default:
					return;
			}
			s.Account = a;
			ServerInfo sv = State.Servers.Find(x => x.Id == a.LastServer) ?? State.Servers.Find(x => x.IsNew) ?? State.Servers[State.Servers.Count - 1];
			Send(s, ServerOf(a, sv));
		}

		private ServerResponse ServerOf(Account a, ServerInfo sv)
		{
			return new ServerResponse { Server_id = sv.Id, Server_name = sv.Name, State = sv.State, IsNewServer = sv.IsNew, IsHasRole = State.FindPlayer(a, sv.Id) != null };
		}

		private void Handle(Session s, ServerRequest r)
		{
			Account a = s.Account;
			if (a == null) { Hint(s, "请先登录"); return; }
			if (r.Type == 0)
			{
				Send(s, new ServerListResponse {
					HasLoginServerResponseList = State.Servers.FindAll(x => State.FindPlayer(a, x.Id) != null).ConvertAll(x => ServerOf(a, x)),
					NewServerResponseList = State.Servers.ConvertAll(x => ServerOf(a, x))
				});
				return;
			}
			if (r.Type == 5)
			{
				ServerInfo coded = State.Servers.Find(x => !string.IsNullOrEmpty(x.Code) && x.Code == r.Name);
				if (coded == null) { Hint(s, "激活码错误"); return; }
				a.Codes.Add(coded.Code);
				Send(s, ServerOf(a, coded));
				return;
			}
			if (r.Type != 1 && r.Type != 2) return;
			ServerInfo sv = State.Servers.Find(x => x.Id == r.Server_id);
			if (sv == null || sv.State == 0) { Hint(s, "当前服务器已关闭，你可以点击左下角按钮选择其他服务器"); return; }
			if (!string.IsNullOrEmpty(sv.Code) && !a.Codes.Contains(sv.Code)) { Hint(s, "请输入服务器激活码"); return; }
			Player p = State.FindPlayer(a, sv.Id);
			if (p == null && r.Type == 2)
			{
				if (string.IsNullOrEmpty(r.Name)) { Hint(s, "名字不能为空"); return; }
				if (State.Players.Exists(x => x.Server == sv.Id && x.Name == r.Name)) { Hint(s, "该名字已被使用"); return; }
				// the portrait picked on the create screen is texture Login/Player-1150<index+2>
				p = State.Create(a, sv.Id, r.Name, r.Sex, 11502 + r.Icon);
			}
			if (p == null) { Hint(s, "请先创建角色"); return; }
			a.LastServer = sv.Id;
			s.Player = p;
			Send(s, ServerOf(a, sv), ProtocolManager.RESP_ENTER_GAME);
			EnterGame(s, p);
		}

		// what the client's caches are filled with on entering: generals, bag, the tracked task
		private void EnterGame(Session s, Player p)
		{
			EnterMap(s, p);
			EnterSocial(s, p);
			foreach (GeneralResponse g in p.Generals) Send(s, g);
			EnterItems(s, p);
			if (State.Morrow != null) Send(s, State.Morrow);
			// the HUD's activity hint (Id: the screen it opens): the King War while its sign-up runs
			if (State.King.GetValueOrDefault(p.Server)?.Stage == 0) Send(s, new SkipHintResponse { Id = 61007, Level = 1 });
			if (p.Guide != 0) Send(s, new OprationNotifyResponse { Opration_id = p.Guide }, ProtocolManager.RESP_GUIDE);
			// the first open task is the one the main screen tracks (state 2 = ready to hand in)
			QuestResponse q = p.Tasks.Count > 0 ? p.Tasks[0] : null;
			if (q != null) Send(s, new QuestNotifyResponse { QuestID = q.QuestID, QuestType = q.QuestType, QuestName = q.QuestName, QuestState = q.QuestState });
		}
	}
}
