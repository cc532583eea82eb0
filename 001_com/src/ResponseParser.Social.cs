/*
 * Registers the chat, friend, black-list and player-detail hand-overs. Each chat line is stored,
 * and some types also open a dialog. The black-list messages reuse FriendResponse under their own
 * type numbers.
 */
using com.think.messages;
using com.think.data.protocol;
using com.think.data.cache.friend;
using com.think.data.cache.player;
using com.think.manager.chat;
using com.think.manager.dialog;

public partial class ResponseParser
{
	partial void RegisterSocial()
	{
		On<ChatResponse>(r => {
			ChatManager.instance.AddChat(r);
			// a system line (2), a trumpet (4) or a notice (5) also opens its dialog
			DialogType t = r.ChatType == 2 ? DialogType.Message : r.ChatType == ChatManager.TRUMPET ? DialogType.Trumpet : r.ChatType == 5 ? DialogType.Notice : DialogType.NULL;
			// IsSystemMessage is set only for type 2 lines.
			if (t != DialogType.NULL) DialogManager.instance.Open(new DialogItem { dialogType = t, content = r.Content, IsSystemMessage = t == DialogType.Message });
		});
		On<FriendResponse>(r => {
			// List 0 receives friends; the two black-list handlers below use list 1.
			FriendManager.instance.UpdateFriend(0, r, UpdateType.ADD);
			ChatView chat = SceneManager.Instance.getSceneViewer<ChatView>(60055);
			if (chat != null) chat.FriendResponse = r;
		});
		On<FriendResponse>(ProtocolManager.RESP_BLACK, r => FriendManager.instance.UpdateFriend(1, r, UpdateType.ADD));
		On<FriendResponse>(ProtocolManager.RESP_BLACK_DEL, r => FriendManager.instance.UpdateFriend(1, r, UpdateType.DEL));
		On<QueryPlayerDetailResponse>(r => {
			PlayerViewer v = SceneManager.Instance.getSceneViewer<PlayerViewer>(60085);
			if (v != null) v.Response = r;
		});
		On<QueryPlayerGeneralDetailResponse>(r => {
			PlayerViewer v = SceneManager.Instance.getSceneViewer<PlayerViewer>(60085);
			if (v != null) v.UpdatePlayerGeneral(r);
		});
		On<PlayerPropertyResponse>(ProtocolManager.RESP_LEVEL_UP, r => {
			// Looks up the plain PlayerPropertyResponse handler at call time and runs it first, so
			// the properties are applied before PlayerLevel is read for the level-up dialog.
			handlers[ProtocolManager.instance.GetResponseTypeId(typeof(PlayerPropertyResponse))](r);
			DialogManager.instance.Open(new DialogItem { dialogType = DialogType.PlayerLevelUp, content = "Lv." + PlayerManager.instance.PlayerLevel });
		});
	}
}
