/*
 * Sets up the king sign-up screen from a KingsFightResponse, using ResType and State to set the
 * button. OnKingOperation key 1 signs up (request 1) for ResType 0 with State 0, or opens war info
 * with ResType 3 for ResType 12. Key 2 opens war info with ResType 2.
 */
using com.think.messages;
using UnityEngine;

public class KingSignUpViewScript : SceneViewer {
    public UILabel labelTitle;
    public UILabel labelTip1;
    public UILabel labelTip2;
    public UILabel labelTip3;
    public UILabel labelSignUp;
    public UIButtonEventScript buttonSignUp;
    private KingsFightResponse response;

    /// <summary>
    /// Only viewTips[0] is applied, for ResType 0.
    /// </summary>
    private string[] viewTips = new string[]{"截止时间：","第&轮开赛时间："};
        
    public KingsFightResponse Response
    {
        set
        {
            response = value;
            labelTitle.text = response.Title;
            // The __isset flags show which fields the response carries; without resType, only the
            // title and content are applied.
            if (response.__isset.resType)
            {
                if (response.ResType == 0)
                {
                    labelTip1.text = viewTips[0];
                    // State 1 or 2 disables the button with its label; State 0 leaves it active
                    // for sign-up.
                    if (response.__isset.state)
                    {
                        if (response.State == 1)
                        {
                            buttonSignUp.setState(false);
                            labelSignUp.text = "已报名";
                        }
                        else if (response.State == 2)
                        {
                            buttonSignUp.setState(false);
                            labelSignUp.text = "已开战";
                            
                        }
                    }
                
                }
                else if (response.ResType == 2 && response.State == 0)
                {
                	buttonSignUp.setState(false);
                    labelSignUp.text = "报名截止";
                }
                else if (response.ResType == 12)
                {
                	Utils.SetActive(buttonSignUp.gameObject, false);
                	Utils.SetActive(labelTip1.gameObject, false);
                	
                }
            }
			labelTip2.text = response.Content;
        }
    }
    private void OnKingOperation(int keyEvent)
    {
        if (response != null)
        {
            if (keyEvent == 1)
            {
                // The sign-up request goes only for ResType 0 and State 0; other states already
                // disabled the button in the setter.
                if (response.ResType == 12)
                {
                    KingWarInfoViewScript kingWarView = SceneManager.Instance.loadScene<KingWarInfoViewScript>(60111);
                    if (kingWarView)
                    {
                    	kingWarView.ResType = 3;
                    }
                }
                else if (response.ResType == 0 && response.State == 0)
                {
                	RequestFactory.SendKingsFightRequest(1, 0, 0, 0);
                }
            }
            else if (keyEvent == 2)
            {
                KingWarInfoViewScript kingWarView = SceneManager.Instance.loadScene<KingWarInfoViewScript>(60111);
                if (kingWarView)
                {
                    kingWarView.ResType = 2;
                }
            }
        }
    }
}
