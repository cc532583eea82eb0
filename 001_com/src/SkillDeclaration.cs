/*
 * Shows an adviser skill announcement. OnStart loads the role image into a new material, sets the
 * skill name sprite and starts the sequence. EndAdviserSkill passes the end of the animation to
 * MParnt by message.
 */
using UnityEngine;

public class SkillDeclaration : MonoBehaviour {
	
	/// <summary>
	/// 军师形象.
	/// </summary>
	public UITexture textureRole;
	/// <summary>
	/// 技能的名字.
	/// </summary>
	public UISprite spriteSkillName;
	/// <summary>
	/// 放大缩小的动画效果.
	/// </summary>
	public iTweenGroup itgAnimation;
	
	/// <summary>
	/// 动画.
	/// </summary>
	public iTweenSequence activeTween;
	
	public float fasterRate = 1f;
	
	public GameObject MParnt;
	
	/// <summary>
	/// 开启本对象
	/// </summary>
	public void OnStart(int roleId , int skillNameId){

		Texture roleTexture = Utils.LoadTextureAsResource("guide/"+ roleId);
		
		// The previous material is destroyed before a new one is made, and OnDestroy releases the
		// last one.
		if(material != null)
			Destroy(material);
		material = new Material(Shader.Find("Unlit/Transparent Colored"));
		material.mainTexture = roleTexture;
		
		textureRole.material = material;
		
		/// 设置技能名字.
		spriteSkillName.spriteName = System.Convert.ToString(skillNameId);
		
		activeTween .OnStart();
	}
	
	private Material material;
	
	private void OnDestroy(){
		if(material != null)
			Destroy(material);
	}
	
	private void EndAdviserSkill(){
		
		if(MParnt != null)
		{
			MParnt .SendMessage("EndAdviserSkill" , SendMessageOptions.DontRequireReceiver);
		}
	}
}
