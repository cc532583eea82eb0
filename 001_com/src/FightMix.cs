using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 方便对玩家的查看
/// </summary>
public class FightMix : MonoBehaviour {
		
	public List<GameObject> sliderMix ;
	
	public bool IsOpen{
		
		set{
			
			/// 应用 C# 中的 List 语法.
			/// 修改 list 的开关.
			for (int i = 0 , length = sliderMix.Count; i < length ; i++ ) {
				
				// Write-only; every object in sliderMix gets the same active state.
				Utils.SetActive(sliderMix[i].gameObject , value);
			}
		}
	}
	
}
