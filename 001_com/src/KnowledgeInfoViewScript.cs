/*
 * Shows the details of one knowledge entry: setting Response fills five labels and the icon, whose
 * sprite name is the icon number as text.
 */
using UnityEngine;
using System;
using com.think.messages;

public class KnowledgeInfoViewScript:SceneViewer
{
    public UILabel[] labels;
    public UISprite spriteIcon;
    KnowledgeResponse response;
    public KnowledgeResponse Response
    {
        set
        {
            response = value;
            Init();
        }
    }
    void Init()
    {
        // A null Response leaves the labels as they were.
        if (response != null)
        {
            labels[0].text = response.Name;
            labels[1].text = string.Empty + response.Lvl;
            labels[2].text = response.PropertyIntro;
            labels[3].text = string.Empty + response.RequiredLevel;
            labels[4].text = string.Empty + response.Consume;
            spriteIcon.spriteName = Convert.ToString(response.Icon);
        }
    }
}
