/*
 * Daily-activity screen. On start it requests activity data; each response arrives through
 * Response, which merges it into the kept response and redraws. The task list is rebuilt into
 * grid, and the reward boxes are filled in. The slider is placed between box thresholds. The claim
 * sprite and its highlight show whether any reached reward is unclaimed. OnLingJiang sends the
 * claim request, whose reply comes back through the same setter.
 */
using UnityEngine;
using com.think.messages;
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.data.cache.cd;

public class DialySceneView : SceneViewer
{
    public UIGrid grid;
    public GameObject prefabItem;

    public UILabel labelActivityData;
    public UILabel labelNeedActivity;
    public DialyAward[] transBox;

    public UISprite spriteLingJiang;

    public UISlider sliderActivity;

    protected override void _OnStart()
    {
        base._OnStart();

        // Request type 0 fetches the data; OnLingJiang sends type 1 to claim a reward.
        RequestFactory.SendActiveDegreeRequest(0);
    }


    List<DialyViewItem> dialyList;
    ActiveDegreeResponse response;
    public ActiveDegreeResponse Response
    {
        set
        {
            bool awardUpdated = false;
            // The first response is kept whole. Later ones only overwrite the fields their __isset
            // flags mark as present.
            if (response == null)
            {
                response = value;
            }
            else
            {
                ActiveDegreeResponse adr = value;

                if (adr.__isset.active_degree)
                {
                    response.Active_degree = adr.Active_degree;
                }
                if (adr.__isset.activeMsgResponseList)
                {
                    response.ActiveMsgResponseList = adr.ActiveMsgResponseList;
                }
                if (adr.__isset.activeAwardList)
                {
                    response.ActiveAwardList = adr.ActiveAwardList;
                }

                // RespType 1 carries a single updated award. It replaces the entry with the same
                // Id in the kept list and marks the award boxes for redraw.
                if (adr.RespType == 1)
                {
                    if (adr.__isset.ActiveAwardResponse)
                    {
                        bool showLight = false;
                        if (response.__isset.activeAwardList)
                        {
                            for (int i = 0, imax = response.ActiveAwardList.Count; i < imax; i++)
                            {
                                if (response.ActiveAwardList[i].Id == adr.ActiveAwardResponse.Id)
                                {
                                    response.ActiveAwardList[i] = adr.ActiveAwardResponse;
                                    awardUpdated = true;
                                    break;
                                }
                            }
                        }
                        // showLight is still false here, so this call sets the unlit sprite and
                        // closes any highlight. InitDialyAward below can turn it back on.
                        CreateLightByBox(showLight);
                    }

                }

            }

            // These checks read the merged response, so sections that a partial update left out
            // are redrawn from the kept data.
            if (response.__isset.activeMsgResponseList)
            {
                InitDialyList();
            }
            if (response.__isset.activeAwardList || awardUpdated == true)
            {
                InitDialyAward();

            }

            if (response.__isset.active_degree)
            {
                labelActivityData.text = System.Convert.ToString(response.Active_degree);
            }

        }
    }
    void InitDialyAward()
    {
        List<ActiveAwardResponse> list = response.ActiveAwardList;
        // All boxes are hidden first; only those with a matching award entry are shown again.
        for (int i = 0, imax = transBox.Length; i < imax; i++)
        {
            Utils.SetActive(transBox[i].gameObject, false);
        }
        int len = list == null ? 0 : list.Count;

        if (len > 0)
        {
            float v = list[len - 1].Required_active;
            // Slider positions of the three boxes, from left to right.
            float[] boxSliderValues = new float[] { 0.222f, 0.545f, 0.856f };
            int target = -1;
            bool createLight = false;
            for (int i = 0, imax = transBox.Length; i < imax && i < len; i++)
            {
                transBox[i].Response = list[i];
                Utils.SetActive(transBox[i].gameObject, true);
                // target is the first box whose threshold is at or above the current activity.
                if ( response.Active_degree <= list[i].Required_active
                    && target == -1 )
                {
                    target = i;
                }
                // Light the claim sprite when any shown box is reached but not yet claimed.
                if (response.Active_degree >= transBox[i].Response.Required_active
                    && transBox[i].Response.Had_got == false)
                {
                    createLight = true;
                }
            }
            CreateLightByBox(createLight);
            // No threshold at or above the activity means all boxes are passed, so the slider is
            // full.
            if (target == -1)
            {
                sliderActivity.sliderValue = 1;
            }
            else
            {
                // The slider value is interpolated between the previous box position and threshold
                // (a, b) and the target's. With thresholds 30, 60, 90 and activity 45, target is
                // 1, a is 0.222 and b is 30. That gives 0.222 + 0.323 * 15 / 30 = 0.3835. For the
                // first box, a and b are 0: activity 10 against 30 gives 0.074.
                float a = 0f;
                int b = 0;
                if (target > 0)
                {
                    a = boxSliderValues[target - 1];
                    b = list[target - 1].Required_active;
                }
                sliderActivity.sliderValue = a
                    + (boxSliderValues[target] - a)
                    * (response.Active_degree - b)
                    / (list[target].Required_active - b);

            }

        }
        else
        {
            sliderActivity.sliderValue = 1f;
        }
    }
    void InitDialyList()
    {
        // Items from an earlier response are destroyed before the list is rebuilt.
        if (dialyList == null)
        {
            dialyList = new List<DialyViewItem>();
        }
        else
        {
            for (int i = 0, imax = dialyList.Count; i < imax; i++)
            {
                Utils.SetActive(dialyList[i].gameObject, false);
                DestroyImmediate(dialyList[i].gameObject);
            }
            dialyList.Clear();
        }

        // The first entry with Active_id 905 is removed from the response list itself, so it is
        // gone from the kept data as well.
        for (int i = 0 , imax = response.ActiveMsgResponseList.Count; i < imax; i++)
        {
            if (response.ActiveMsgResponseList[i].Active_id == 905)
            {
                response.ActiveMsgResponseList.RemoveAt(i);
                break;
            }
        }

        for (int i = 0, imax = response.ActiveMsgResponseList.Count; i < imax; i++)
        {
            DialyViewItem dvi = Utils.getInst(grid.gameObject,prefabItem).GetComponent<DialyViewItem>();
            if (dvi != null)
            {
                dvi.ParentView = this;
                dvi.Response = response.ActiveMsgResponseList[i];
                dialyList.Add(dvi);
            }

        }
        grid.Reposition();

    }
    /// <summary>
    /// Id of the open highlight; 0 means none is open.
    /// </summary>
    int lightId;
    void CreateLightByBox(bool showLight)
    {
        spriteLingJiang.spriteName = showLight ? "10288" : "10296";
        Vector3 v = spriteLingJiang.transform.localPosition;
        v.z = -0.04f;
        spriteLingJiang.transform.localPosition = v;
        if (showLight && lightId == 0)
        {
            // The id is the low 24 bits of the current time, which gives a nonzero handle for
            // closeHightLight.
            lightId = (int)(Utils.getCurrentTime() & 0xFFFFFF);
            
            SceneManager.createHighLight(
                lightId,
                spriteLingJiang.transform.parent,
                1,
                0,
                0f, 1f);
            
        }
        else if (!showLight && lightId != 0)
        {
            SceneManager.closeHightLight(lightId);
            lightId = 0;
        }
    }

    /// <summary>
    /// Scans the award list in windows of three, starting at index. It returns the three entries
    /// from index once a window holds any unclaimed award. Otherwise it recurses to the next
    /// window. It returns null when the list is null or index is past the end. With six awards and
    /// the first three claimed, it moves on to index 3.
    /// </summary>
    List<ActiveAwardResponse> GetActivateAwardList(int index)
    {
        int target_len = 3;
        if (response.ActiveAwardList != null && index < response.ActiveAwardList.Count)
        {
            for (int i = index, c = 0; i < response.ActiveAwardList.Count && c < target_len; i++, c++)
            {
                if (response.ActiveAwardList[i].Had_got == false)
                {
                    return response.ActiveAwardList.GetRange(index, target_len);
                }
            }
            return GetActivateAwardList(index + target_len);
        }
        return null;

    }

    /// <summary>
    /// Only sends a claim once data has arrived.
    /// </summary>
    void OnLingJiang()
    {
        if (response != null)
        {
            RequestFactory.SendActiveDegreeRequest(1);
        }
    }
}
