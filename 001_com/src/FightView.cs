/*
 * Runs the fight screen. Assigning Response builds the 3D fight scene once, picks its background
 * from the response, and hands the same response to fightScene and fightInfo. A button cycles the
 * global game speed through 1x, 2x and 4x, and ResetSpeed returns it to 1x. A soldier-UI
 * visibility setting is kept in PlayerPrefs and passed on to the scene. When the view is
 * destroyed, it frees soldier textures and atlases, clears the cached fight response, destroys the
 * scene object and stops audio.
 */
using com.think.data.prefab;
using UnityEngine;
using System.Collections.Generic;
using com.think;
using com.think.messages;
using com.think.manager.solider;

public class FightView : SceneViewer
{
    public float speedRate = 1;
    private const string HIDE_SOLIDER_UI_SETTING = "hideSoliderUISetting";
    public FightScene fightScene { get; set; }
    public FightInfo fightInfo;

    private FightAction fightState;

    private com.think.messages.FightActionResponse action;

    public float adviserFasterRate = 0.5f;

    public float waitForHarm = 0.2f;

    public float waitForResultTime = 0.1f;

    public float durationPerTurn = 0.025f;

    public float duration = 0.001f;

    public int frameRandom = 6;

    private SoliderGroup attacker;

    private SoliderGroup target;

    private List<SoliderGroup> targetList;

    public bool skipSkill;

    public UILabel labelSkipSkill,labelSpeedRate;

    public FightSkillCreator skillCreator;

    private float wfrt = 0.0f;

    private float lastPerTurn;

    private float lastWaitForHarm;

    private float last;

    private float lastBeFightWaitTime;

    public float moveDuration = 0.5f;
    public float moveAttackerDelay = 0.2f;
    public float moveEndToFightDelay = 0.2f;
    public float movePersonDelay = 0.1f;

    private bool isPlayKillEnemyAll;

    private bool isPause = false;

    public int[] mTimeScale = new int[] { 1, 2, 4 };
    public string[] mIconName = new string[] { "10359", "10360", "10361" };
    public int mTimeIndex = 0;
    public GameObject mBtnSpeed;

    private com.think.messages.PlayerFightResponse response;
    /// <summary>
    /// Setting this reruns Init, so each new response is pushed into the existing scene and
    /// fightInfo straight away.
    /// </summary>
    public com.think.messages.PlayerFightResponse Response
    {
        get { return response; }
        set 
        {
            response = value;
            Init();            
        }
    }

    protected override void _OnStart()
    {
        base._OnStart();
        // Uses a random roll to choose one of two sound ids: 2 when the roll exceeds 5, otherwise
        // 3.
        SceneManager.Instance.PlaySound(Utils.GetRand(0, 10)>5?2:3, true);

        if (FightEventMoraViewScript.Exist)
        {
            FightEventMoraViewScript.Instance.OnBack();
        }
        UIEventListener.Get(mBtnSpeed).onClick = OnOnclickSpeed;
        mBtnSpeed.SetActive(false);
    }

    private bool isFirstFight = false;
    /// <summary>
    /// The first call starts the fight through fightScene.OnBeginFight and sets isFirstFight. Every
    /// later call replays it with PlayBack. Nothing happens while fightScene is null.
    /// </summary>
    public void OnBeginFight()
    {
        if (fightScene != null)
        {
            if (isFirstFight)
            {
                fightScene.PlayBack();
            }
            else
            {
                fightScene.OnBeginFight();
                isFirstFight = true;
            }
        }
    }
    
    private void FightMoveEnd(TweenPosition tp) {
        // Removes only the finished tween component, leaving its GameObject in place.
        GameObject.DestroyImmediate(tp);
    }

    protected override void _OnAwake() {
        base._OnAwake();
        // A missing key reads as 0, so the soldier UI is shown by default.
        mHideSoliderUI = UnityEngine.PlayerPrefs.GetInt(HIDE_SOLIDER_UI_SETTING) == 1;
        
        isPause = false;
    }

    protected override void _OnDisable() {
        base._OnDisable();
    }

    protected override void _OnDestroy() {
        SoliderManager.instance.clearSoliderTexture();
        SoliderManager.instance.clearAllDefenderAtlas();
        
        GameCache.fightResp = null;
        if (fightScene != null) {
            Utils.SetActive(fightScene.gameObject, false);
            GameObject.Destroy(fightScene.gameObject);
        }
        base._OnDestroy();

        SceneManager.Instance.stopAudio();
    }

    private void Init() {
        if (response != null) {
            // The scene prefab is instantiated only once. Later responses reuse the same
            // fightScene.
            if (fightScene == null) {
                Object obj = PrefabComponentManager.instance.GetPrefabComponent(Param.FIGHT_3D_FIGHT);
                if(obj != null)
                {
                    GameObject go = GameObject.Instantiate(obj) as GameObject;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;
                    fightScene = go.GetComponent<FightScene>();
                    fightScene.MParnt = this;
                    // The background prefab id is 60000 plus the response's scene number, so Scene
                    // 3 loads prefab 60003.
                    Object mixBg = PrefabComponentManager.instance.GetPrefabComponent(60000 + response.Scene);
                    GameObject bgObj = Utils.getInst(fightScene.gameObject,mixBg);
                    fightScene.fightMix = bgObj.GetComponent<FightMix>();
                    
                    // The background may lack a FightMix component, so this is checked before
                    // closing it.
                    if(fightScene.fightMix != null)
                        fightScene.fightMix.IsOpen = false;
                }
            }
            fightScene.Response = response;
            this.fightInfo.MParnt = this;
            this.fightInfo.Response = response;
        }
    }

    private void OnShowResult() {
        // Opens the result scene and hands it the same response that drove the fight.
        FightResultOperationScript mScript = SceneManager.loadScene<FightResultOperationScript>(60013);
        if (mScript)
            mScript.Response = response;
    }

    private void playFightAudio(byte audioIndex)
    {
    }

    private void OnResult() {

        if (fightScene != null) {
            fightScene.OnResult();
        }
    }

    public void KillAllDefenders() {
        fightInfo.KillAllDefenders();
        isPlayKillEnemyAll = true;
    }

    private void OnSkipSkill() {
        // Flips the flag and sets the label to the text for the new state.
        skipSkill = !skipSkill;

        labelSkipSkill.text = skipSkill ? "显示技能" : "隐藏技能";
    }
    public UISprite mSpRate;
    private void OnOnclickSpeed(GameObject go)
    {
        
        // Wraps after index 2, which matches the three entries in mTimeScale and mIconName. From
        // index 2 a click goes back to 0 and speed 1.
        mTimeIndex++;
        if (mTimeIndex > 2)
            mTimeIndex = 0;
        // Time.timeScale is global, so the chosen rate stays in effect until ResetSpeed or the
        // next click.
        Time.timeScale = mTimeScale[mTimeIndex];
        labelSpeedRate.text = mTimeScale[mTimeIndex]+"倍加速";
        mSpRate.spriteName = mIconName[mTimeIndex];
    }

    public void SetBtnSpeed(bool isShow)
    {
        mBtnSpeed.SetActive(isShow);
    }

    public void ResetSpeed()
    {
        mTimeIndex = 0;
        Time.timeScale = mTimeScale[mTimeIndex];
        labelSpeedRate.text = mTimeScale[mTimeIndex] + "倍加速";
        mSpRate.spriteName = mIconName[mTimeIndex];
    }

    public float adviserSkillDuration = 2.0f;

    private bool mHideSoliderUI;
    public bool hideSoliderUI {
        get {
            return mHideSoliderUI;
        }
        set {
            // Only a real change is saved and forwarded. The scene receives the negated value.
            if (mHideSoliderUI != value) {
                mHideSoliderUI = value;
                PlayerPrefs.SetInt(HIDE_SOLIDER_UI_SETTING, mHideSoliderUI ? 1 : 0);
                if (fightScene != null) {
                    fightScene.hideSoliderUI = !value;
                }
            }
        }
    }

}
