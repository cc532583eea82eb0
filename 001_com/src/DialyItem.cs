/*
 * Plain data holder for one daily entry, with an index kept privately behind getIndex and
 * setIndex.
 */
using UnityEngine;

public class DialyItem
{
    public int dialyIcon { get; set; }
    public string dialyName { get; set; }
    public string dialyTime { get; set; }
    public string uid { get; set; }
    public int gid { get; set; }

    public string condition { get; set; }

    int mIndex;
    public int getIndex()
    {
        return mIndex;
    }
    public void setIndex(int index)
    {
        mIndex = index;
    }
}
