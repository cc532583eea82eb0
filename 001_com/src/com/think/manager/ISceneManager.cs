/*
 * Shared scene state. Setting IsLoading also passes the value to SceneManager.setLoadingState when
 * a SceneManager is assigned. DialogManager and GuideManager read IsLoading to put off work.
 */
using UnityEngine;

namespace com.think.manager
{
	public class ISceneManager
	{
		public static readonly ISceneManager Instance = new ISceneManager();

		public SceneManager SceneManager;
		public Transform cachedComponentParent;
		public VersionController versionController;
		public bool IsCallBackFunctionManagerByLoaded;

		private bool isLoading;
		public bool IsLoading
		{
			get { return isLoading; }
			set
			{
				isLoading = value;
				if (SceneManager != null)
				{
					SceneManager.setLoadingState(value);
				}
			}
		}
	}
}
