/*
 * Queues dialogs and other notices separately and shows them one at a time on SceneManager's
 * noticeView. Each Open queues the item and then tries to show the queue head. Nothing is shown
 * while no view exists or a scene is loading; during loading a flag on SceneManager asks for a
 * later callback.
 */
using System.Collections.Generic;
using UnityEngine;
using Thrift.Protocol;

namespace com.think.manager.dialog
{
	public class DialogManager
	{
		public static readonly DialogManager instance = new DialogManager();

		private List<DialogItem> dialogs = new List<DialogItem>();
		private List<DialogItem> notices = new List<DialogItem>();

		public void OpenDialog(string content, GameObject eventReceiver = null, string applyFunctionName = null, string cancelFunctionName = null, object eventValue = null)
		{
			DialogItem item = new DialogItem();
			item.dialogType = DialogType.Dialog;
			item.content = content;
			item.eventReceiver = eventReceiver;
			item.applyFunctionName = applyFunctionName;
			item.cancelFunctionName = cancelFunctionName;
			item.eventValue = eventValue;
			// With no receiver there is nothing to call back, so the dialog is marked no-cancel.
			item.isNoCancel = eventReceiver == null;
			Open(item);
		}

		public void OpenConfirmDialog(string content)
		{
			DialogItem item = new DialogItem();
			item.dialogType = DialogType.Dialog;
			item.content = content;
			item.isNoCancel = true;
			Open(item);
		}

		public void OpenMessage(string content, string icon)
		{
			DialogItem item = new DialogItem();
			item.dialogType = DialogType.Message;
			item.content = content;
			item.icon = icon;
			item.isAutoClose = true;
			Open(item);
		}

		public void SSS(DialogType type, TBase response)
		{
			DialogItem item = new DialogItem();
			item.dialogType = type;
			item.response = response;
			Open(item);
		}

		public void Open(DialogItem item)
		{
			List<DialogItem> list = item.dialogType == DialogType.Dialog ? dialogs : notices;
			// The same item instance is queued only once.
			if (!list.Contains(item))
			{
				list.Add(item);
			}
			if (item.dialogType == DialogType.Dialog)
			{
				pop();
			}
			else
			{
				popNotice();
			}
		}

		private NoticeSceneView View()
		{
			SceneManager sm = SceneManager.Instance;
			if (sm == null || sm.noticeView == null)
			{
				return null;
			}
			if (ISceneManager.Instance.IsLoading)
			{
				// SceneManager is flagged during loading, and the queues are left as they are.
				sm.IsCallbackDialogManagerByLoaded = true;
				return null;
			}
			return sm.noticeView;
		}

		public void pop()
		{
			NoticeSceneView view = View();
			// A dialog shows only when no Dialog-type item is already open and dialogs aren't
			// being skipped; the queue is first in, first out.
			if (view == null || dialogs.Count == 0 || SceneManager.Instance.IsSkipDialog || view.IsFindDialogItemByType(DialogType.Dialog))
			{
				return;
			}
			DialogItem item = dialogs[0];
			dialogs.RemoveAt(0);
			view.OpenDialog(item);
		}

		public void popNotice()
		{
			NoticeSceneView view = View();
			// A notice shows when the view is idle or is showing a dialog. pop runs afterwards in
			// either case, so a queued dialog also gets its turn.
			if (view != null && notices.Count > 0 && (!view.IsPlay || view.DialogType == DialogType.Dialog))
			{
				DialogItem item = notices[0];
				notices.RemoveAt(0);
				view.OpenDialog(item);
			}
			pop();
		}
	}
}
