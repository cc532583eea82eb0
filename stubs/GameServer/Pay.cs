// Plain stand-in for the game's server: pay-related requests. Nothing is paid here, so nothing can be claimed.
using com.think.messages;

namespace GameServer
{
	public partial class Server
	{
		private void Handle(Session s, PayAwardRequest r)
		{
			if (r.Type == 1) { Hint(s, "充值后才能领取"); return; }
			// 2 = a general's story (not gated on paying): the client names no answer to it
			if (r.Type != 0) return;
			Send(s, new OpenPayAwardResponse {
				Flag = false, PageNum = 1,
				OpenPayAwardList = State.PayAwards.ConvertAll(a => new PayAwardResponse { AwardId = a.AwardId, Desc = a.Desc, AwardInfo = a.AwardInfo, CurGold = 0, MaxGold = a.MaxGold, GetState = 0, PayAwardList = a.PayAwardList })
			});
		}
	}
}
