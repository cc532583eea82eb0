/*
 * Shows the result screen after a fight and handles leaving it. Assigning Response starts the
 * build: Init sets the flag texture and shows the win or loss object, then waits 1.8 seconds
 * before InitFightResult adds a result panel under tranParnt. On back, any pending award boxes go
 * to a reward viewer first. Otherwise EndBox clears the cached fight state and queues a result
 * lock scene.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;

public class FightResultOperationScript : SceneViewer
{
    public UITexture textureFlag;

    public GameObject objFightResult;

    public GameObject[] objFightResult2;



    /// <summary>
    /// Indexed directly by Result_type, so that value must be 0 to 10. Values 0–4 share one
    /// texture, 5–9 a second, and 10 a third.
    /// </summary>
    private readonly string[] flagTexturePaths = new string[] { "fight/10117", "fight/10117", "fight/10117", "fight/10117", "fight/10117", "fight/10122", "fight/10122", "fight/10122", "fight/10122", "fight/10122", "fight/10119" };

    private PlayerFightResponse response;

    public PlayerFightResponse Response
    {		
        get { return this.response; }
        // Only the first assignment is stored and runs Init. Later assignments are ignored, so the
        // screen is built once.
        set
        {
            if (!this.inst)
            {
                this.inst = true;
                this.response = value;
                this.Init();
            }
        }

    }

    private bool inst = false;

    protected override void _OnAwake()
    {
        base._OnAwake();
        // Resets the time scale to 1 so the Invoke in Init fires after 1.8 real seconds, since
        // Invoke runs on scaled time.
        UnityEngine.Time.timeScale = 1;
    }


    public Transform tranParnt;




    public override void OnBack()
    {
        // With award boxes pending, this opens the reward viewer with this object as event
        // receiver. It then clears the cached awards, so a later OnBack falls through to EndBox.
        if (GameCache.AwardResponse != null && GameCache.AwardResponse.AwardBoxRensponseList.Count > 0)
        {
            RewardViewer reward = SceneManager.loadScene<RewardViewer>(60043);
            if (reward)
            {
                reward.EventReceiver = this.gameObject;
                reward.AwardLis = GameCache.AwardResponse.AwardBoxRensponseList;
            }
            GameCache.AwardResponse = null;
            return;

        }
        EndBox();
    }


    private void EndBox()
    {
        PlunderViewer.isFight = false;


        GameCache.saveDugeon = null;
        GameCache.IsLockFightResult = false;

        // Queues a RESULT-style lock scene with SceneId 0 after the fight flags and saved dungeon
        // are cleared.
        com.think.data.cache.lockscene.LockSceneItem itm = new com.think.data.cache.lockscene.LockSceneItem();
        itm.SceneId = 0;
        itm.Style = com.think.data.cache.lockscene.LockSceneStyle.RESULT;
        global::SceneManager.Instance.AddLockScene(itm);
    }


    public void Init()
    {
        if (this.response != null)
        {
            //人物胜利的旗还是怪物胜利的旗
            if (this.textureFlag != null)
            {
                Material m = new Material(Shader.Find("Unlit/Transparent Colored"));
                m.mainTexture = Utils.LoadTextureAsResource(flagTexturePaths[response.Result_type]);
                textureFlag.material = m;
            }


            if (this.objFightResult != null && this.objFightResult2 != null && this.objFightResult2.Length > 0)
            {
                Utils.SetActive(this.objFightResult2[this.response.IsSucc ? 0 : 1], true);
                // Called by method name, so renaming InitFightResult breaks this delayed step
                // without a compile error.
                this.Invoke("InitFightResult", 1.8f);
            }
        }
    }



    private void InitFightResult()
    {
        Utils.SetActive(this.objFightResult, false);
        if (this.response.IsSucc && GameCache.playAduio)
        {
            AudioClip audiosuccess = global::SceneManager.Instance.loadAudioClip(11);
            if (audiosuccess != null)
            {
                NGUITools.PlaySound(audiosuccess, 1f, 1f);
            }
        }

        // In effect, a win or a loss with no borrow list shows the result item. Only a loss that
        // carries a borrow list shows the help panel.
        if (this.response.IsSucc || (!this.response.IsSucc && this.response.BorrowGeneralList == null))
        {
            GameObject goRes = Utils.getInst(this.tranParnt.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.FIGHT_RESULT_ITEM));
            FightResultItem res = goRes.GetComponent<FightResultItem>();

            res.MPatrnt = this;
            res.Response = response;
        }
        else if (!this.response.IsSucc && this.response.BorrowGeneralList != null)
        {
            GameObject goGeneral = Utils.getInst(this.tranParnt.gameObject, PrefabComponentManager.instance.GetPrefabComponent(Param.FIGHT_RESULT_HELP));
            FightRequesGeneralHelpScript help = goGeneral.GetComponent<FightRequesGeneralHelpScript>();
            help.BoorowGenerals = response.BorrowGeneralList;
        }
    }
}
