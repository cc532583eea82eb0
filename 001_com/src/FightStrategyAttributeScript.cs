/*
 * Fills a strategy card with up to four attribute changes, then StartFrame shows the card sized to
 * their count. The animation callbacks close the card on the parent FightQueueScript. OnEndLabel
 * does so once every label has ended, and OnEndStrategyMove does so at once when there are no
 * attribute lines.
 */
using UnityEngine;
using System.Collections.Generic;

public class FightStrategyAttributeScript : MonoBehaviour {
	
	//名号
	public UILabel labelTitle;
	//名称
	public UILabel labelName;
	
	//改变的属性值
	public UILabel[] labelAttribute;
	
	public UISlicedSprite spriteBack;
	//计策的图标
	public UISprite spriteStrategyIcon;
	
	public TweenPosition tween;
	
	//守备队伍 或者 进攻队伍
	public FightQueueScript mParntFight;
	
	//显示的属性改变的个数
	public int value;
	
	//控制标签的个数
	private int labelValue;
	/// <summary>
	/// 设置计策属性
	/// </summary>
	/// <param name='attributes'>
	/// Attributes.
	/// </param>
	public void SetStrategyAttribute ( Dictionary<byte,int> attributes , bool IsFoundationAttribute){
		
		foreach (byte b in attributes.Keys) {
			// value is a running count that is not reset here, so a second call adds lines after
			// the earlier ones and stops at four in total.
			if(value < 4)
			{
				string str = string.Empty;
				
				int temp = attributes[b];
				
				if(temp > 0)
				{
					str = "+" ;
				}
				
				str = str + temp + GameCache.PropertiesNameMapping[b];
				
				labelAttribute[value].text = str ;
				
				// Gains and losses get different colors, and foundation attributes use a separate
				// pair.
				labelAttribute[value].color = temp > 0 ? (IsFoundationAttribute ? Color_.GetColor(167, 255, 129) : Color_.GetColor(0, 255, 0)) : (IsFoundationAttribute ? Color_.GetColor(255, 102, 0) : Color_.GetColor(255, 49, 49));
				
				value ++;
			}
		}
	}
	/// <summary>
	/// 开启本对象
	/// </summary>
	/// <param name='icon'>
	/// Icon.
	/// </param>
	public void StartFrame ( int icon , string strategy , string name)
	{
		/**********************计策图标 = 0 并且 改变属性 = 0 则表示不发计策的稍队**********************/
		if(icon > 0 || value > 0)
		{
			labelTitle .text = strategy;
			labelName .text = name ;
			
			Utils.SetActive(gameObject , true);
			// The background grows by 35 units for each line, so with 2 lines its height is 145 +
			// 70 = 215.
			spriteBack .transform .localScale = new Vector3(160, 145 + value * 35, 1);
			
			if(icon != 0)
			{
				Utils.SetActive(spriteStrategyIcon .gameObject , true);
				spriteStrategyIcon .spriteName = System.Convert.ToString(icon);
			}
			
			for (int i = 0 ; i < value ; i++) {
				Utils.SetActive(labelAttribute[i].gameObject.transform.parent.gameObject , true);
			}
		}
	}
	
	private void OnEndLabel(){
		labelValue ++ ;
		if(labelValue >= value )
		{
			mParntFight .CloseStrategyCar();
		}
	}
	
	//计策在移动完之后执行
	private void OnEndStrategyMove()
	{
		if(value == 0)
		{
			mParntFight .CloseStrategyCar();
		}
	}
}
