/*
 * Shows skill-tree pages. On Start it links each page back to this viewer and asks the server for
 * skill data, and Add places each skill response on a point. The static Instance points to the
 * live viewer, and only that same viewer clears it.
 */
using UnityEngine;
using com.think.messages;

namespace com.think.data.prefab
{
	public class UniqueSkillViewer : MonoBehaviour
	{
		public static UniqueSkillViewer Instance;
		public UIPanel panel;
		public UniqueSkillPage[] pages;
		public GameObject objTips;

		void Awake()
		{
			Instance = this;
		}

		void Start()
		{
			foreach (UniqueSkillPage p in pages) p.Viewer = this;
			RequestFactory.SendUniqueSkillRequest(0, 0);
		}

		void OnDestroy()
		{
			if (Instance == this) Instance = null;
		}

		/// 技能树的一个点(按技能组顺序排在各页的点上)
		public void Add(UniqueSkillResponse r)
		{
			// Pages and their points, inactive ones included, are scanned in order. A point that
			// already holds the same skill group is updated in place. Otherwise the first empty
			// point found is filled after the scan, and with no empty point the response is
			// dropped.
			UniqueSkillPoint free = null;
			foreach (UniqueSkillPage p in pages)
			{
				foreach (UniqueSkillPoint sp in p.GetComponentsInChildren<UniqueSkillPoint>(true))
				{
					if (sp.Response != null && sp.Response.Skill_group_id == r.Skill_group_id) { sp.Response = r; return; }
					if (sp.Response == null && free == null) { free = sp; free.Page = p; }
				}
			}
			if (free != null) free.Response = r;
		}

		public void OnViewTips()
		{
			Utils.SetActive(objTips, true);
		}

		public void endDrag(int pageIndex, bool isNext)
		{
			// The index is clamped to the page range: with 3 pages, pageIndex 2 and isNext give 3,
			// clamped to 2, so the view stays on the last page.
			int index = Mathf.Clamp(isNext ? pageIndex + 1 : pageIndex - 1, 0, pages.Length - 1);
			// Negating the page's local position brings that page to the panel's origin.
			panel.transform.localPosition = -pages[index].transform.localPosition;
		}
	}
}
