/*
 * Runs a numeric keypad popup. Digit keys build a number capped at MaxBuyNum, key 11 removes the
 * last digit, and key 12 sends the number to objEventReceiver by SendMessage under
 * callWhenFinished. InitView must run after Transaction_Name, Target_Name and Resourse_Name are
 * set and before any key press, because OnInputNum writes into the key_names it creates. The info
 * label comes from filling the view_tip placeholders.
 */
using UnityEngine;
using System;

public class KeyboardViewScript: SceneViewer {

    private String transaction_Name;
    private String[] keys;
    private String[] key_names;

    private String key_target = "S3";
    private String key_target_Num = "S2";
    private String key_Resour = "S5";
    private String key_Resour_Num = "S4";
    private String key_Transcation = "S1";
    /// <summary>
    /// Placeholders S1 to S5 are replaced in the order of keys built in InitView; [29ff30]...[-] is
    /// colour markup.
    /// </summary>
    private String view_tip = "S1[29ff30]S2[-]S3\n需要[29ff30]S4[-]S5";

    public GameObject objEventReceiver { get; set; }
    public float Consume { get; set; }
    public String Target_Name { get; set; }//把目标名字传入
    public String Resourse_Name { get; set; }//把资源名字传入
    public int MaxBuyNum { get; set; }//最大购买数量
    public String Transaction_Name
    {
        set
        {
            transaction_Name = value;
            labelButtonName.text = transaction_Name;
        }
    }
    public string callWhenFinished = "OnInputNum";

    private int inputNum = 0;

    public UILabel labelInput;
	public UILabel labelButtonName;
    public UILabel labelInfo;
    
    // Use this for initialization

    public void InitView()
    {
        keys = new String[]{key_Transcation,key_target_Num,key_target,key_Resour_Num,key_Resour};
        key_names = new String[] { transaction_Name, "0", Target_Name, "0", Resourse_Name };
    }

    private void OnInputNum(int keyEvent)
    {
		int old = inputNum;
		switch (keyEvent)
		{
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
		case 7:
		case 8:
		case 9:
		case 10:
			// Keys 1 to 10 stand for digits 0 to 9; for example, 12 followed by key 4 gives 123.
			inputNum = inputNum*10 + (keyEvent - 1);
			break;
		// Drops the last digit: 123 becomes 12, and 7 becomes 0.
		case 11:
			if(inputNum>=10){
				inputNum = inputNum/10;
			}else{
				inputNum = 0;
			}
			break;
		// Confirm returns early, skipping the cap and the label update; nothing is sent without a
		// receiver.
		case 12:
			if (objEventReceiver)
			{	
				if (inputNum > 0)
				{
					objEventReceiver.SendMessage(callWhenFinished, inputNum, SendMessageOptions.DontRequireReceiver);
					OnBack();
				}
				else
				{
					SceneManager.Instance.AddTips("数字必须大于0，退出请点击非键盘任意处");
				}
			}
			return;
		}
        // The cap applies after each key; with a maximum of 50, pressing 9 after 49 caps 490 to
        // 50.
        if (inputNum > MaxBuyNum)
        {
            inputNum = MaxBuyNum;
        }
        if (old != inputNum)
        {
			labelInput.text = Convert.ToString(inputNum);
			labelInput.color = Color.white;
            // The cost is Consume * count, truncated; for example, 2.5 * 3 shows 7.
            if (inputNum != 0 || keyEvent == 11)
            {
                key_names[1] = labelInput.text;
				int consume = (int)(Consume*inputNum);
				key_names[3] = Convert.ToString(consume);
                labelInfo.text = Utils.replace(view_tip, keys, key_names);
            }
		}
    }
}
