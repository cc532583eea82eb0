/*
 * On each enable, sets every world item's state by comparing its index with the player's
 * WorldCurrentMapId. An equal index gives Current, a lower one UnLock and a higher one Lock, with
 * no tween.
 */
using UnityEngine;
using com.think.data.cache.player;

public class WorldView2 : MonoBehaviour
{
    public WorldMapItem2[] items;
    public WorldMapItem2 conquerItem;

    void OnEnable()
    {
        // The id is used directly, without the minus one applied to ConquerCurrentMapId in
        // MapScene.
        var Current = PlayerManager.instance.WorldCurrentMapId;
        for (int i = 0, max = items.Length; i < max; i++)
        {
            if (items[i].index == Current)
            {
                items[i].setState(ProvinceState.Current, false);
            }
            else if (items[i].index < Current)
            {
                items[i].setState(ProvinceState.UnLock, false);
            } else
            {
                items[i].setState(ProvinceState.Lock, false);
            }
        }
    }
}
