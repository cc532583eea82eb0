// Plain stand-in for the game's server: gift codes, leaving the game with tomorrow's rewards, and a lost connection.
using System.Collections.Generic;
using com.think.messages;

namespace GameServer
{
	public class GiftCode
	{
		// the award: its name in the hint, the property it adds to, how much
		public string Code, Award, Prop;
		public int Num;
	}

	public partial class State
	{
		public List<GiftCode> GiftCodes = new List<GiftCode>();
		// the rewards offered for logging in tomorrow
		public MorrowAwardListResponse Morrow;
	}

	public partial class Player
	{
		public List<int> MorrowChosen = new List<int>();
		// the guide step to start on entering (an id of the client's json/guide), 0 = none
		public int Guide;
	}

	public partial class Server
	{
		private void Handle(Session s, ActivationCodesRequest r)
		{
			GiftCode g = State.GiftCodes.Find(x => x.Code == r.Code);
			if (s.Account == null || g == null) { Hint(s, "兑换码无效"); return; }
			if (s.Account.Codes.Contains(g.Code)) { Hint(s, "该兑换码已使用"); return; }
			s.Account.Codes.Add(g.Code);
			Gain(s, g.Prop, g.Num);
			Hint(s, "兑换成功，获得" + g.Award + "x" + g.Num);
		}

		private void Handle(Session s, ExitGameRequest r)
		{
			if (s.Player != null) s.Player.MorrowChosen = r.AwardIds ?? new List<int>();
		}

		// type 1: a guide step is done, Opration_id = the one to resume at (0 = the guide is over); 2, 3: logs
		private void Handle(Session s, OprationRequest r)
		{
			if (r.Type == 1 && s.Player != null) s.Player.Guide = r.Opration_id;
		}

		/// Closes every client's connection, as a network loss does; the server keeps listening.
		public void Drop()
		{
			lock (sessions) foreach (Session s in sessions) s.Client.Close();
		}
	}
}
