/*
 * Shows a general's star rating as a row of star sprites. The private star count decides how many
 * stars are visible, and showing them recenters the row on that count. Star3 shows up to m_star02
 * stars and gives the first m_star01 of them a second sprite.
 */
using UnityEngine;
/// <summary>
/// General star.
/// </summary>
public class GeneralStar : MonoBehaviour {

	public UISprite[] stars;
	
	public GameObject prefabAniamtion;

	private int star;
	/// <summary>
	/// Sets the star.
	/// </summary>
	public int Star{
			set{ 
			this.star = value;

			Utils.SetActive(this.gameObject,star>0);
			this.IsOpen =true;
		}
	}
	/// <summary>
	/// Sets the star2.
	/// </summary>
	public int Star2{
		set{ 
			// Recolors the first value stars without changing visibility.
			for(int i=0,j=0;i<stars.Length && j<value;i++,j++){
				stars[i].spriteName = "10210";
			}}
	}
	
	public void Star3(int m_star01 , int m_star02)
	{
		for(int i=0; i<stars.Length; i++)
		{
			Utils.SetActive(stars[i].gameObject, false);
		}
		for(int i=0; i<m_star02 && i<stars.Length; i++)
		{
			stars[i].spriteName = "10209";
		}
		// Overwrites the first m_star01 stars, never more than are shown.
		for(int i=0; i<m_star01 && i<stars.Length && i<m_star02; i++)
		{
			stars[i].spriteName = "10210";
		}
		int m_starMatch = m_star02 > stars.Length ? stars.Length : m_star02;
		this.star = m_starMatch;
		for(int i=0; i<m_starMatch && i<stars.Length; i++)
		{
			Utils.SetActive(stars[i].gameObject, true);
		}
	}

	/// <summary>
	/// Sets a value indicating whether this <see cref="GeneralStar"/> is open.
	/// </summary>
	/// <value><c>true</c> if is open; otherwise, <c>false</c>.</value>
	public bool IsOpen{
		set{
			if(value){
					for(int i=0;i<stars.Length;i++){
						Utils.SetActive(stars[i].gameObject,i<star);
						stars[i].spriteName = "10210";
					}
					
					Vector3 localPosition = this.gameObject.transform.localPosition;
					// Integer math centers the row. With 3 stars, x = 55 - 2*28/2 = 27; with 4
					// stars, 55 - 42 = 13.
					localPosition.x = 55 - (star-1)*28/2;
					this.gameObject.transform.localPosition = localPosition;
			}else{
					for(int i=0;i<stars.Length;i++){
						Utils.SetActive(stars[i].gameObject,false);
					}
			}
		}
	}
	
	public void PlayAniamtion(int m_index)
	{
		// m_index is 1-based.
		if(m_index < 1 || m_index > stars.Length)
		{
			Debug.Log("error!m_index:" + m_index);
			return;
		}
		if(prefabAniamtion != null)
		{
			Utils.getInst(stars[m_index-1].gameObject,prefabAniamtion);
		}
	}
}
