/*
 * Loading-screen view that announces a newly challengeable elite hero. Init splits the
 * LockSceneItem text at '&' and passes the name to SetData. SetData shows the black backdrop after
 * 0.5 s, then after 2 s closes scene 60220 and shows the tip and continue button. The first
 * OnContinue flies objOffset to the main UI's challenge button, shrinks it, then closes the parent
 * viewer.
 */
using UnityEngine;
using com.think.data.cache.lockscene;
/***********************
 * 
 * 
 * 加载完后  英雄入侵页面
 * 
 * ********************/
public class HeroEnemyViewer : LoadingTypeViewer
{
	public UITexture textureIcon;
	public UILabel labelViewTip;
	public GameObject objOffset;
	public UIButtonEventScript buttonContinue;
	public UISprite spriteBlack;
	/// <summary>
	/// Makes only the first tap on continue take effect.
	/// </summary>
	private bool isContinue=false;
	private string tipName="你现在可以挑战精英&了！\n[d88309]点击屏幕继续";


	public void SetData(string name,int icon)
	{
		labelViewTip.text=Utils.replace (tipName, "&", name);
		Invoke ("OpenBack", 0.5f);
		Invoke ("AniState2", 2);
	}
	
	private void OpenBack()
	{
		Utils.SetActive (spriteBlack.gameObject,true);
	}

	private void AniState2()
	{
		// Scene 60220 is removed both by id and as a scene.
		SceneManager.Instance.RemoveSceneId(60220);		//转场默认关闭
		SceneManager.Instance.RemoveScene(60220);		//转场默认关闭
		Utils.SetActive (labelViewTip.transform.parent.gameObject, true);
		Utils.SetActive (buttonContinue.gameObject, true);
	}
	

	void OnContinue()
	{
		if (!isContinue) {
			isContinue = true;
			Utils.SetActive(labelViewTip.transform.parent.gameObject,false);
			MapScene mapScene=SceneManager.Instance.getSceneViewer<MapScene>(50110);
			// Without the map scene or main UI the tip is hidden, but no flight runs and
			// OnCloseView is never called.
			if(mapScene!=null){			//地图界面
				MainUI mainUI=mapScene.GetComponentInChildren<MainUI>();
				if(mainUI!=null){		//主界面
					Transform anchorTrans=mainUI.transTiaoZhan;
					// Created under the anchor's parent to copy its local position; reparenting
					// keeps the world position, which yields the target in objOffset's parent
					// space.
					GameObject placeholder=new GameObject();	//平面占位符
					placeholder.transform.parent=anchorTrans.parent;
					placeholder.transform.localPosition=anchorTrans.localPosition;
					placeholder.transform.localScale=Vector3.one;
					placeholder.transform.parent=objOffset.transform.parent;
					TweenPosition tp=objOffset.AddComponent<TweenPosition>();
					tp.to=placeholder.transform.localPosition;
					tp.duration=1.0f;
					TweenScale ts=objOffset.AddComponent<TweenScale>();
					ts.to=new Vector3(0.01f,0.01f,1);
					// Shrinking starts at 0.8 s so it ends with the 1 s move.
					ts.delay=0.8f;
					ts.duration=0.2f;
					ts.eventReceiver=gameObject;
					ts.callWhenFinished="OnCloseView";
				}
			}
		}
	}

	private void OnCloseView()
	{
		ParentViewer.OnBack ();
	}








	protected override void Init (LockSceneItem item)
	{
		string n = item.Text;
		// Text without '&' does nothing, and a non-numeric part after '&' makes ToInt32 throw.
		int c = n.IndexOf ('&');
		if (c != -1) {
			SetData (n.Substring (0, c), System.Convert.ToInt32 (n.Substring (c + 1)));
		}
	}
	
	public override void UnLockNet ()
	{
	}
	
	public override void UnLockScene ()
	{
	}
}
