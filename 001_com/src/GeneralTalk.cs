using UnityEngine;
using com.think.messages;
using think.framework;
using ConfigTable;

public class GeneralTalk : MonoBehaviour 
{
    public UILabel labelTalk;

    public string TalkInfo
    {
        set 
        {
            labelTalk.text = value;
        }
    }
}
