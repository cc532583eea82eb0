// Plain stand-in for the game's server: chat, the follow and black lists, other players' details, experience and levels.
using System;
using System.Collections.Generic;
using com.think.messages;
using com.think.data.protocol;

namespace GameServer
{
	public partial class Player
	{
		public List<FriendResponse> Blacks = new List<FriendResponse>();
	}

	public partial class Server
	{
		// on entering: the follow list, the black list and the chat so far (the world, system messages, notices)
		private void EnterSocial(Session s, Player p)
		{
			foreach (FriendResponse f in p.Friends) Send(s, f);
			foreach (FriendResponse f in p.Blacks) Send(s, f, ProtocolManager.RESP_BLACK);
			foreach (ChatResponse c in State.Chat) if (c.ChatType == 1 || c.ChatType == 2 || c.ChatType == 5) Send(s, c);
		}

		// channels players speak on: 1 the world, 9 the trumpet (heard on channel 4)
		private void Handle(Session s, ChatRequest r)
		{
			if (r.Type != 1 && r.Type != 9) { Hint(s, "该频道不能发言"); return; }
			Chat(r.Type == 9 ? (byte)4 : (byte)1, s.Player, s.Player.Name + "：" + r.Content);
		}

		/// A line to everyone in the game; from null = the system (2 a system message, 5 a notice).
		public void Chat(byte type, Player from, string content)
		{
			ChatResponse c = new ChatResponse { ChatType = type, User_id = from == null ? 0 : from.Id, Icon = from == null ? 0 : from.Icon, Content = content, ChatTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
			lock (State) State.Chat.Add(c);
			Push(c);
		}

		// 1/3 follow (by id, or by name when the id is 0), 9 accept a friend request, 10 refuse it, 8 out of the black list
		private void Handle(Session s, FriendsRequest r)
		{
			Player p = s.Player;
			if (r.Type == 8)
			{
				if (p.Blacks.RemoveAll(f => f.User_id == r.User_id) > 0) Send(s, new FriendResponse { User_id = r.User_id, UserName = r.UserName }, ProtocolManager.RESP_BLACK_DEL);
				return;
			}
			if (r.Type != 1 && r.Type != 3 && r.Type != 9) return;
			Player o = State.Players.Find(x => x.Server == p.Server && (r.User_id != 0 ? x.Id == r.User_id : x.Name == r.UserName));
			if (o == null || o == p) { Hint(s, "该玩家不存在"); return; }
			if (p.Friends.Exists(f => f.User_id == o.Id)) { Hint(s, "已经关注了" + o.Name); return; }
			FriendResponse n = new FriendResponse { User_id = o.Id, UserName = o.Name };
			p.Friends.Add(n);
			Send(s, n);
			Hint(s, "关注了" + o.Name);
			// a follow asks the followed player, if in the game, to be friends (answered with 9 or 10)
			Session os;
			lock (sessions) os = sessions.Find(x => x.Player == o);
			if (r.Type != 9 && os != null) Send(os, new ChatResponse { ChatType = 7, User_id = p.Id, Icon = p.Icon, Content = p.Name + "请求加你为好友", ChatTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() });
		}

		// 0 the player with their generals, 1 a general's equipment, 2 a general's ordnance
		private void Handle(Session s, QueryPlayerDetailRequest r)
		{
			Player o = State.Players.Find(x => x.Id == r.User_id);
			if (o == null) { Hint(s, "该玩家不存在"); return; }
			long v;
			if (r.Type == 0)
			{
				Send(s, new QueryPlayerDetailResponse {
					User_id = o.Id, Name = o.Name, Icon = o.Icon, Guanzhi = "",
					Level = (int)(o.Props.TryGetValue("playerLevel", out v) ? v : 1), VipLv = (int)(o.Props.TryGetValue("vipLvl", out v) ? v : 0),
					Fighting = (int)(o.Props.TryGetValue("fight_capacity", out v) ? v : 0), Ranking = 1 + State.Players.FindAll(x => Fight(x) > Fight(o)).Count,
					Friend_size = State.Players.FindAll(x => x.Friends.Exists(f => f.User_id == o.Id)).Count,
					GeneralList = o.Generals.ConvertAll(g => new QueryPlayerGeneralDetailResponse { User_id = o.Id, GeneralId = g.General_id, General = g })
				});
				return;
			}
			GeneralResponse gr = o.Generals.Find(x => x.General_id == r.General_id);
			if (gr == null) return;
			QueryPlayerGeneralDetailResponse d = new QueryPlayerGeneralDetailResponse { User_id = o.Id, GeneralId = gr.General_id };
			if (r.Type == 1) d.EquipmentOnBody = o.Bag.FindAll(b => b.GeneralID == gr.General_id);
			else d.PlayerOrdnanceBag = new List<OrdnanceBagResponse>();
			Send(s, d);
		}

		private static long Fight(Player p)
		{
			long v;
			return p.Props.TryGetValue("fight_capacity", out v) ? v : 0;
		}

		/// Adds experience to a player; on reaching the next level the player levels up and is shown the banner.
		public void AddExp(int playerId, int exp)
		{
			lock (State)
			{
				Player p = State.Players.Find(x => x.Id == playerId);
				long next = p.Props["expNextLevel"], lv = p.Props["playerLevel"];
				p.Props["exp"] += exp;
				for (; p.Props["exp"] >= next; next = ++lv * 100) p.Props["exp"] -= next;
				bool up = lv > p.Props["playerLevel"];
				p.Props["playerLevel"] = lv; p.Props["expNextLevel"] = next;
				Session s;
				lock (sessions) s = sessions.Find(x => x.Player == p);
				if (s != null) Send(s, Props(p, "playerLevel", "exp", "expNextLevel"), up ? ProtocolManager.RESP_LEVEL_UP : -1);
			}
		}
	}
}
