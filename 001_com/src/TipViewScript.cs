/*
 * Tip popup with text and an optional icon; Atlas and SpriteName read as null and ignore writes
 * when there is no spriteIcon. Update times it and calls OnBack after duration seconds.
 */
using UnityEngine;

public class TipViewScript :MonoBehaviour
{
    public UILabel labelDesc;
    public UISprite spriteIcon;
    

    public float duration = 2f;

    /// <summary>
    /// 0 means not yet started; the first Update records the start time.
    /// </summary>
    float last = 0f;
    public string Content
    {
        get
        {
            return labelDesc.text;
        }
        set
        {
            labelDesc.text = value;
        }
    }
    public UIAtlas Atlas
    {
        get
        {
            return spriteIcon != null ? spriteIcon.atlas : null;
        }
        set
        {
            if (spriteIcon != null)
            {
                spriteIcon.atlas = value;
            }
        }
    }
    public string SpriteName
    {
        get
        {
            return spriteIcon != null ? spriteIcon.spriteName : null;
        }
        set
        {
            if (spriteIcon != null)
            {
                spriteIcon.spriteName = value;
            }
        }
    }
    void Update()
    {
        if (last == 0)
        {
            last = Time.time;
        }
        else if (Time.time - last > duration)
        {
            OnBack();
        }
    }
    void OnBack()
    {
    }
}
