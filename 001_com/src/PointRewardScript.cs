/*
 * Lists a box's rewards: the Response setter adds one DungeonReward prefab per resource to the
 * grid and repositions it. The background is stretched by 56 in y for each reward past the first,
 * so three rewards add 112.
 */
using UnityEngine;
using com.think.messages;

public class PointRewardScript : MonoBehaviour
{
	public UISprite[] spriteBackgound;
	public TweenScale tweenScale;
	public UIGrid grid;
	
	public ResourceListResponse Response
	{
		set
		{
			var response = value;
			UnityEngine.Object prefab = Resources.Load("pve/prefab/DungeonReward");
            foreach (ResourceResponse rrp in response.ListResponse)
            {
                GameObject rewardObj = Utils.getInst(grid.gameObject, prefab);
                DungeonReward dr = rewardObj.GetComponent<DungeonReward>();
                dr.Response = rrp;
            }
			
			grid.Reposition();
			
			int size = response.ListResponse.Count -1 ;
			if( size > 0 ) //仿照卷轴的样式
			{
				Vector3 v = spriteBackgound[0].transform.localScale;
				v.y += (size * 56);
				spriteBackgound[0].transform.localScale = v;
			}
		}
	}
	
	private void OnCloseDetail()
	{
		// Only hides the panel; added rewards stay in the grid.
		Utils.SetActive(this.gameObject, false);
	}
}
