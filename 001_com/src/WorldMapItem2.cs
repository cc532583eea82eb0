/*
 * A world-map item that reports isWorld as true and shows each province state by resetting to a
 * distinct prefab id per state.
 */
using UnityEngine;

public class WorldMapItem2 : MapItem2
{
    public override void setState(ProvinceState state, bool tween)
    {
        // A state not listed here leaves the prefab unchanged.
        switch (state)
        {
            case ProvinceState.UnLock:
                resetPrefabId(40503);
                break;
            case ProvinceState.Current:
                resetPrefabId(40502);
                break;
            case ProvinceState.Lock:
                resetPrefabId(40501);
                break;
        }
    }

    public override bool isWorld()
    {
        return true;
    }
}
