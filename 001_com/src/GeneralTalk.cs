/*
 * Writes the given text into labelTalk; the property has no getter.
 */
using UnityEngine;
using com.think.messages;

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
