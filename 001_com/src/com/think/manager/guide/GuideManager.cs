/*
 * Runs the guide steps from json/guide in list order: finishing a step makes the next one current,
 * reports it to the server and activates it. Steps of type 4 or 11 go to the notifier registered
 * under the step's Id, and other steps go to every HandleGuideListener. A function state set
 * before its notifier exists, or during loading, is cached per function id. It is applied when
 * that notifier registers or when processCachedFunctionGuide runs.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

namespace com.think.manager.guide
{
	public class GuideManager
	{
		public static readonly GuideManager instance = new GuideManager();

		public bool IsDebug;
		public GuideItem CurrentGuideItem { get; private set; }

		private List<GuideItem> items;
		private List<HandleGuideListener> handles = new List<HandleGuideListener>();
		private Dictionary<int, iGuideNotify> notifies = new Dictionary<int, iGuideNotify>();
		/// <summary>
		/// Per function id: the boxed state int, the time float and the client-control bool, in
		/// that order.
		/// </summary>
		private Dictionary<int, object[]> cachedStates = new Dictionary<int, object[]>();
		private int generalId;
		private byte fightResult;
		private int taskId;
		private int taskState;

		private List<GuideItem> Items
		{
			get
			{
				if (items == null)
				{
					TextAsset text = Resources.Load("json/guide") as TextAsset;
					// Without the asset the guide has no steps, so no lookup finds anything.
					items = text == null ? new List<GuideItem>() : JsonMapper.ToObject<List<GuideItem>>(text.text);
				}
				return items;
			}
		}

		private GuideItem Find(int id)
		{
			return Items.Find(g => g.Id == id);
		}

		public void registHandle(HandleGuideListener handle)
		{
			if (!handles.Contains(handle))
			{
				handles.Add(handle);
			}
		}

		public void regist(iGuideNotify notify)
		{
			// One notifier per function id; registering another with the same id replaces the
			// first.
			notifies[notify.getFunctionId()] = notify;
			notify.regist();
			checkNotify(notify);
		}

		public void unregist(iGuideNotify notify)
		{
			iGuideNotify n;
			// The entry is removed only if it still holds this notifier, so a replacement stays
			// registered.
			if (notifies.TryGetValue(notify.getFunctionId(), out n) && n == notify)
			{
				notifies.Remove(notify.getFunctionId());
			}
			notify.unregist();
		}

		public void checkNotify(iGuideNotify notify)
		{
			GuideNotify gn = notify as GuideNotify;
			int id = notify.getFunctionId();
			object[] state;
			// While loading, the cached state stays for later.
			if (cachedStates.TryGetValue(id, out state) && !ISceneManager.Instance.IsLoading)
			{
				cachedStates.Remove(id);
				// The state was boxed as an int, so it must be unboxed to int before narrowing to
				// byte; a direct byte cast of the boxed value would throw.
				gn.SetState((byte)(int)state[0], (float)state[1], (bool)state[2]);
			}
			// Lets a notifier that registers after its step became current still receive that
			// step.
			if (CurrentGuideItem != null && IsNotifyGuide(CurrentGuideItem) && CurrentGuideItem.Id == id)
			{
				gn.setGuideItem(CurrentGuideItem);
			}
		}

		public GuideNotify findNotify(int functionId)
		{
			iGuideNotify n;
			notifies.TryGetValue(functionId, out n);
			return n as GuideNotify;
		}

		public void setFunctionState(int functionId, int state, float time, bool isClientControl)
		{
			cachedStates[functionId] = new object[] { state, time, isClientControl };
			iGuideNotify n;
			if (notifies.TryGetValue(functionId, out n))
			{
				checkNotify(n);
			}
			// If the state is still cached, no notifier took it, either because none is registered
			// or because a scene is loading, so a replay after loading is requested.
			if (cachedStates.ContainsKey(functionId))
			{
				ISceneManager.Instance.IsCallBackFunctionManagerByLoaded = true;
			}
		}

		public void processCachedFunctionGuide()
		{
			// The flag is cleared first, and the loop walks a copy of the registered notifiers.
			ISceneManager.Instance.IsCallBackFunctionManagerByLoaded = false;
			foreach (iGuideNotify n in new List<iGuideNotify>(notifies.Values))
			{
				checkNotify(n);
			}
		}

		public void setGeneralId(int generalId, byte result)
		{
			this.generalId = generalId;
			fightResult = result;
		}

		public void setTask(int questId, int state)
		{
			taskId = questId;
			taskState = state;
		}

		public void activeGuideFromOutside(int oprationId, GameObject eventReceiver, string functionName)
		{
			GuideItem item = Find(oprationId);
			if (item == null)
			{
				if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
				{
					// When the id has no guide step, the caller's callback runs at once so its
					// flow continues.
					eventReceiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
				}
				return;
			}
			active(item, eventReceiver, functionName, true);
		}

		public void handleGuide(int guideId)
		{
			GuideItem item = Find(guideId);
			if (item != null)
			{
				handleGuide(item);
				return;
			}
			// Ids not in the config are only passed on to the listeners.
			foreach (HandleGuideListener h in handles)
			{
				h.handleGuide(guideId);
			}
		}

		public void handleGuide(GuideItem item)
		{
			handleGuide(item, null, null, false);
		}

		public bool handleGuide(GuideItem item, GameObject eventReceiver, string functionName, bool isOut)
		{
			foreach (HandleGuideListener h in handles)
			{
				h.handleGuide(item.Id);
			}
			// With steps 10, 11 and 12, finishing 11 makes 12 current and sends 12. Finishing 12
			// leaves no current step, sends 0 and returns false.
			int index = Items.IndexOf(item);
			GuideItem next = index >= 0 && index + 1 < Items.Count ? Items[index + 1] : null;
			CurrentGuideItem = next;
			// Sent before activation, and also when the guide has ended.
			RequestFactory.SendOprationRequest(1, next == null ? 0 : next.Id, 0, string.Empty);
			if (next == null)
			{
				return false;
			}
			active(next, eventReceiver, functionName, isOut);
			return true;
		}

		private bool IsNotifyGuide(GuideItem item)
		{
			// Type codes of the steps that function notifiers show.
			return item.Type == 4 || item.Type == 11;
		}

		private void active(GuideItem item, GameObject eventReceiver, string functionName, bool isOut)
		{
			CurrentGuideItem = item;
			if (IsNotifyGuide(item))
			{
				GuideNotify gn = findNotify(item.Id);
				if (gn != null)
				{
					// If no notifier is registered yet, checkNotify hands the step over when one
					// registers.
					gn.setGuideItem(item);
				}
				return;
			}
			foreach (HandleGuideListener h in handles)
			{
				h.activeGuideView(item, eventReceiver, functionName, isOut);
			}
		}
	}
}
