/*
 * Shows the losses after a failed fight. The Response setter sorts the defeat scores and sets each
 * score's icon in the sprite slot named by its Index. OnAnimationEnd then picks every entry tied
 * for the lowest score, slides its function entry down and pulses its icon. OnFightFail records a
 * back-target scene for the chosen index and returns through MPatrnt, which must be set before
 * then.
 */
using UnityEngine;
using com.think.messages;

public class FightFailureInfoScript : MonoBehaviour
{

    public UILabel labelDiSunShi;
    public UILabel labelMeSunShi;
    public FunctionNotify[] functions;
    public UISprite[] sprites;

    private PlayerFightResponse response;

    public FightResultOperationScript MPatrnt { get; set; }
	public FightRequesGeneralHelpScript GeneralHelp;
    public PlayerFightResponse Response
    {
        set
        {
            response = value;
            if (response.__isset.defeat_score)
            {
                // After this sort the list runs from highest to lowest score, so OnAnimationEnd
                // reads the lowest score from the last element.
                response.Defeat_score.Sort(sortByScore);
                foreach (PlayerFightScoreResponse fsr in response.Defeat_score)
                {
                    sprites[fsr.Index].spriteName = fsr.Icon;
                    sprites[fsr.Index].MakePixelPerfect();
                }

				if(GeneralHelp && response.__isset.borrowGeneralList)
				{
					// The borrow list is passed on only when defeat scores are also set, because
					// this check sits inside that branch.
					GeneralHelp.BoorowGenerals = response.BorrowGeneralList;
				}

            }

        }
    }
    void OnAnimationEnd()
    {
        if (response.__isset.defeat_score)
        {
            response.Defeat_score.Sort(sortByScore);
            byte lowerScore = response.Defeat_score[response.Defeat_score.Count - 1].Score;
            foreach (PlayerFightScoreResponse fsr in response.Defeat_score)
            {
                if (fsr.Score == lowerScore)
                {
                    // Each lowest-scoring entry moves 32 units down over 0.4 s while its icon
                    // scales to 1.2x and back, with z kept at 1.
                    TweenPosition localPositionTween = functions[fsr.Index].gameObject.AddComponent<TweenPosition>();
                    Vector3 initLocalPosition = functions[fsr.Index].transform.localPosition;
                    Vector3 toLocalPosition = functions[fsr.Index].transform.localPosition;
                    toLocalPosition.y = initLocalPosition.y - 32;
                    localPositionTween.from = initLocalPosition;
                    localPositionTween.to = toLocalPosition;
                    localPositionTween.duration = 0.4f;

                    TweenScale localScaleTween = sprites[fsr.Index].gameObject.AddComponent<TweenScale>();
                    Vector3 initlocalScale = sprites[fsr.Index].transform.localScale;
                    Vector3 toScale = initlocalScale * 1.2f;
                    toScale.z = 1;
                    localScaleTween.from = initlocalScale;
                    localScaleTween.to = toScale;
                    localScaleTween.style = UITweener.Style.PingPong;
                    localScaleTween.duration = 0.4f;
                }

            }

        }
    }
    /// <summary>
    /// Orders by score, highest first, and breaks ties by ascending Index; for example, scores (5,
    /// idx 2), (5, idx 0), (3, idx 1) sort to idx 0, idx 2, idx 1.
    /// </summary>
    int sortByScore(PlayerFightScoreResponse a, PlayerFightScoreResponse b)
    {
        if (a.Score > b.Score)
        {
            return (-1);
        }
        else if (a.Score < b.Score)
        {
            return (1);
        }
        else
        {
            if (a.Index > b.Index)
            {
                return 1;
            }
            else if (a.Index < b.Index)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }
    void OnPlayHelp()
    {
        foreach (FunctionNotify fn in functions)
        {
            if (fn)
            {
                SceneManager.Instance.createHighLight(fn.FunctionId, fn.transform, 1, 0, 2, 1);
            }

        }
    }
    void OnFightFail(int index)
    {
        // Does nothing while GameCache.IsLockFightResult is set.
        if (GameCache.IsLockFightResult) return;
		//以下配置断粮后将要跳转到的城市地图sceneid
		int idmap=0;
		// Indices 1, 2, 4 and 5 map to fixed scene ids; any other index leaves idmap at 0, which
		// is still passed on.
		switch(index){
			case 1://城墙
			idmap=60005;
			break;
			case 2://民心
			idmap=60040;
			break;
			case 4://后勤
			idmap=60015;
			break;
			case 5://声望
			idmap=60020;
			break;
		}
		SceneManager.Instance.AddSceneIdByBackMap(idmap);

        MPatrnt.OnBack();
    }

}
