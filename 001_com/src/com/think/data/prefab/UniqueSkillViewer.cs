using UnityEngine;

namespace com.think.data.prefab
{
	public class UniqueSkillViewer : MonoBehaviour
	{
		public UIPanel panel;
		public UniqueSkillPage[] pages;
		public GameObject objTips;

		public void OnViewTips()
		{
			Utils.SetActive(objTips, true);
		}

		public void endDrag(int pageIndex, bool isNext)
		{
			int index = Mathf.Clamp(isNext ? pageIndex + 1 : pageIndex - 1, 0, pages.Length - 1);
			panel.transform.localPosition = -pages[index].transform.localPosition;
		}
	}
}
