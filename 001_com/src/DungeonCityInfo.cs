/*
 * Unity component whose write-only citySpriteName property swaps the sprite shown by its UISprite.
 */
using UnityEngine;
using com.think.data.cache.player;
using com.think.messages;
using com.think.game;

public class DungeonCityInfo : MonoBehaviour
{

    public UISprite spriteCity;
    public string citySpriteName
    {
        set { spriteCity.spriteName =  value; }
    }
}
