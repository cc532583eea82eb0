/*
 * Shows a general's stats and skill. Assigning a non-null Response fills the labels. If heroCard
 * is set, it is also placed under cardPos on layer 13, with rotateNode shrunk and a rotation
 * scheduled 1.5 s later. OnBackToMainUI hides hideBack, then tweens the card away and closes the
 * view when the tween ends.
 */
using UnityEngine;
using com.think.messages;

/*************************************
 * 
 * 武将详细信息
 * 
 * 
 * *************************************/
public class HeroInfomationViewer : SceneViewer
{
	public UILabel heroName;
	public UILabel power;
	public UILabel magic;
	public UILabel skill;

	public UILabel tedian;
	public UILabel tedianDes;

	public UILabel skillName;
	public UILabel skillDes;

	public UILabel desInfo;
	public GameObject hideBack;

	public GameObject rotateNode;
	public GameObject cardPos;

	public GameObject heroCard;

	GeneralResponse response;

	public GeneralResponse Response
	{
		get { return response; }
		set
		{
			// A null value is stored, but the labels keep their old contents.
			response = value;
			//设置加载的数据所对应的对象
			if (response != null)
			{
				Init();
			}
		}
	}




	private void Init()
	{
		heroName.text = response.Name;
		// The name colour follows the general's type.
		heroName.color=Color_.GetTraitColor(response.General_type);
		power.text = System.Convert.ToString(response.BaseProp.Power);
		magic.text = System.Convert.ToString(response.BaseProp.Magic);
		skill.text = System.Convert.ToString(response.BaseProp.Skill);
		tedian.text=response.Category;
		tedianDes.text=response.Category_intro;
		skillName.text=response.TacticsName;
		skillDes.text=response.Tactics_intro;
		desInfo.text=response.General_intro;

		//武将大卡动画(缩放)
		if (heroCard != null)
        {
			heroCard.transform.parent=cardPos.transform;
			heroCard.transform.localPosition=new Vector3();
			heroCard.layer=13;
			// Kept almost invisible until RotationAni grows it.
			rotateNode.transform.localScale=new Vector3(0.01f,0.01f,1);
			Invoke("RotationAni",1.5f);
        }
	}


	public void OnBackToMainUI()
    {
		hideBack.SetActive(false);
		//脚本移动缩放关闭   形状发生变化 
		CardMoveScale ();
    }


	/// <summary>
	/// 绕Y轴旋转(缩放动画开始1.5秒后)
	/// </summary>
	public void RotationAni()
    {
		TweenScale ts=rotateNode.AddComponent<TweenScale>();
		// Grows from zero to full size over 0.5 s while the legacy Animation on rotateNode plays
		// "cardrorate" once.
		ts.from=Vector3.zero;
		ts.to=Vector3.one;
		ts.duration=0.5f;
		rotateNode.animation.wrapMode=WrapMode.Once;
		rotateNode.animation.Play("cardrorate");
	}


	/// <summary>
	/// 对象的可移动缩放
	/// </summary>
	public void CardMoveScale()
	{
		// heroCard must be set here, and each call adds new tween components.
		TweenScale ts=heroCard.AddComponent<TweenScale>();
		ts.from=Vector3.one;
		ts.to=new Vector3(0.01f,0.01f,1);
		ts.duration=1f;
		TweenPosition tp=heroCard.AddComponent<TweenPosition>();
		tp.to=new Vector3(827f,-547f,0);
		tp.duration=1f;

		tp.eventReceiver=gameObject;
		// The callback is found by this string, so it must stay equal to OnCloseView.
		tp.callWhenFinished="OnCloseView";
	}

	private void OnCloseView()
	{
		OnBack();
	}
}
