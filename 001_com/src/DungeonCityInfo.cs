using UnityEngine;
using com.think.bridge.controller;
using com.think.data.cache.player;
using com.think.view.resource;
using com.think.service.sceneManager;
using com.think.messages;
using com.think.game;
using com.think.game.view.dungeon;

public class DungeonCityInfo : MonoBehaviour
{

    public UISprite spriteCity;
    public string citySpriteName
    {
        set { spriteCity.spriteName =  value; }
    }
}
