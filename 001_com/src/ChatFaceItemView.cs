/*
 * One button in the face picker; a click appends a character to the chat input and closes the
 * picker.
 */
using UnityEngine;
using System;

public class ChatFaceItemView : MonoBehaviour
{
    public UISprite spriteIcon;
    public ChatFaceView Viewer { get; set; }
    private int iconId;
    public int IconId 
    {
        get 
        {
            return iconId;
        }
        set 
        {
            iconId = value;
            spriteIcon.spriteName = Convert.ToString(iconId);
        }   
    }

    /// <summary>
    /// The character is chosen by iconId minus ChatFaceView.startId, so ids 12100 to 12134 map in
    /// order onto the 35 table entries.
    /// </summary>
    void OnActivate()
    {
        string[] str = 
        {
            "锎","锓","锔","锕","锖","锘","锛","锝","锞","锩","锪","锫","锸","锿",
            "镄","镅","镎","镓","镙","镞","镟","镢","镤","镥","镦","镩","襻","镬",
            "镱","镲","蹰","躔","躞","軎","酃"
        };

        string text = Viewer.Input.text;
        text += str[iconId - ChatFaceView.startId];

        Viewer.Input.text = text;
        Viewer.OnBack();
    }
}
