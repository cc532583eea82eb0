/*
 * checkActive turns on every UniqueSkillPoint under the page, including inactive ones, with no
 * condition.
 */
using UnityEngine;

namespace com.think.data.prefab
{
	public class UniqueSkillPage : MonoBehaviour
	{
		public int PageIndex;

		public UniqueSkillViewer Viewer { get; set; }

		public void checkActive()
		{
			foreach (UniqueSkillPoint p in GetComponentsInChildren<UniqueSkillPoint>(true))
			{
				Utils.SetActive(p.gameObject, true);
			}
		}
	}
}
