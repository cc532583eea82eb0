using System;
using System.Collections.Generic;
using UnityEngine;
using Thrift.Protocol;
using com.think.io;
using com.think.messages;
using com.think.data.protocol;

/// <summary>
/// Sits on the SceneManager object: each frame takes the responses the socket's thread queued and hands each
/// to its receiver, by message type. A hand-over is added with On&lt;T&gt;(...) in Awake.
/// </summary>
public partial class ResponseParser : MonoBehaviour
{
	/// <summary>
	/// One hand-over per type id; a later On for the same id replaces the earlier one.
	/// </summary>
	private readonly Dictionary<int, Action<TBase>> handlers = new Dictionary<int, Action<TBase>>();
	private readonly IAdapter adapter = new ResponseAdapter();

	void Awake()
	{
		ProtocolManager.instance.Init();
		On<ServerResponse>(OnLogin);
		On<ServerResponse>(ProtocolManager.RESP_ENTER_GAME, OnEnterGame);
		On<ServerListResponse>(r => {
			ServerViewScript view = SceneManager.Instance.getSceneViewer<ServerViewScript>(60030);
			if (view != null) view.Response = r;
		});
		On<UIHintResponse>(r => SceneManager.Instance.AddTips(r.WarningContent));
		RegisterAccount();
		RegisterMap();
		RegisterSocial();
		RegisterGenerals();
		RegisterItems();
		RegisterDungeons();
		RegisterFights();
		RegisterActivities();
	}

	// each group's hand-overs, in ResponseParser.<Group>.cs
	partial void RegisterAccount();
	partial void RegisterMap();
	partial void RegisterSocial();
	partial void RegisterGenerals();
	partial void RegisterItems();
	partial void RegisterDungeons();
	partial void RegisterFights();
	partial void RegisterActivities();

	public void On<T>(Action<T> handler) where T : TBase
	{
		// Uses the id Reverse kept for T. A type listed under two ids, such as ServerResponse at
		// 187 and 229, needs the overload that takes the id.
		On(ProtocolManager.instance.GetResponseTypeId(typeof(T)), handler);
	}

	public void On<T>(int type, Action<T> handler) where T : TBase
	{
		// The cast throws if the id carries another message type.
		handlers[type] = m => handler((T)m);
	}

	void Update()
	{
		List<int> types = QueueCache.instance.GetTypes();
		foreach (int type in types)
		{
			Action<TBase> handler;
			if (handlers.TryGetValue(type, out handler))
			{
				foreach (ResponseWrapper rw in QueueCache.instance.GetResponse(type))
				{
					handler(rw.response);
				}
			}
			else
			{
				// Types with no hand-over go to the adapter and are fetched here without use,
				// except RESP_COUNTRY_FIGHT_MAP.
				adapter.adapterTBase((byte)type);
				if (type != ProtocolManager.RESP_COUNTRY_FIGHT_MAP)
				{
					QueueCache.instance.GetResponse(type);
				}
			}
		}
		// The net lock is released after any frame that had a response type.
		if (types.Count > 0)
		{
			SceneManager.Instance.UnLockNetData();
		}
	}

	// log-in answered: remember the account, show the server to enter
	private void OnLogin(ServerResponse r)
	{
		// The account is stored only when a user name was set.
		if (!string.IsNullOrEmpty(GameCache.userName))
		{
			PlayerPrefs.SetString(GameCache.USER_NAME_KEY, GameCache.userName);
			PlayerPrefs.SetString(GameCache.PASS_WORD_KEY, GameCache.userPassword);
			PlayerPrefs.Save();
		}
		GameCache.server_id = r.Server_id;
		if (LoginViewScript.Exists)
		{
			LoginViewScript.Instance.SResponse = r;
		}
	}

	// entered the server (with a role, or one just created): leave the log-in for the map
	private void OnEnterGame(ServerResponse r)
	{
		GameCache.sResponse = r;
		GameCache.server_id = r.Server_id;
		GameCache.HadRole = true;
		GameCache.IsInGame = true;
		SceneManager sm = SceneManager.Instance;
		// The log-in scene is removed by both calls before the default scene loads.
		sm.RemoveScene(50113); sm.RemoveSceneId(50113);
		if (LoginViewScript.Exists)
		{
			LoginViewScript.Instance.OnBack();
		}
		sm.loadScene(sm.defaultSceneId);
	}
}
