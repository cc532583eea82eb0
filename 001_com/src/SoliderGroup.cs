using System;
using System.Collections.Generic;
using UnityEngine;
using com.think.messages;
using com.think.manager.solider;
using com.think.data.prefab;

public class SoliderGroup : MonoBehaviour
{
    public bool isAdviser = false;
    public UILabel labelDamageHp;
    private GameObject bufferRoot;
    public Transform[] gameObjectSolider;
    public Transform gameObjectGeneral;
    public Transform[] tranSoliders;
    public Transform tranGeneral;
    public Transform tranShadow;
    private Vector3 cachedLocalScaleGeneral;
    private Vector3 cachedLocalScaleSolider;
    private string[] spriteNameGeneral;
    private string[] spriteNameSolider;
    private int groupIndex;
    private bool mIsLeader;
    private bool mUseSkill;
    private System.Random rand = new System.Random();
    private List<SigleSoliderItem> soliders = new List<SigleSoliderItem>();
    public int objId;
    private string skillName;
    private bool mHideSoliderUI;
    public GameObject prefabHp;
    public GameObject prefabHead;
    private HUDText mText;
    public Transform transHP;
    public Transform transHead;
    public float useSkillWaitTime = 0.8f;
    private FightAction currentAction = FightAction.Move;
    public float duration = 0.08f;
    public int dodgeOffsetMax = 5;
    public float dodgeXOffset = 2f;
    public float dodgeYOffset = 2f;
    public int dodgeBackFrameMax = 10;
    private string[] damageTypeSpriteNames = new string[]{"10049","10050","10052","10048"};
    public float disableHpTime = 3f;
    private bool isInScene;
    private FightFriendDataResponse information;
    private int prefabSaveId;
    private float last;
    private int frame;
    private int dodgeBackFrame;
    private int dodegOffset;
    private Vector3 mCachePosition;
    private bool isFightActionOver;
    private bool isNeedMove;
    private int isMoved;
    private HarmTargetResponse harm;
    private byte attackEffect;
    private int hp;
    private int damageHp;
    public bool isEnemy;
    private bool isHarmActionOver = true;
    private bool isBloodAnimPlayOver = true;
    private bool isSkillHarmPlayOver = true;
    private bool specialControl;
    public int frameRandom = 6;
    private GameObject objEffect;
    private byte generalEffectType = 254;
    private List<GameObject> listHuiCheng;

    public FightScene FightQueue { get; set; }

    public Transform beAttackPosition { get; set; }

    public Transform moveStartPosition { get; set; }

    public Transform moveEndPosition { get; set; }

    public SoliderItem soliderConfig { get; set; }

    public UIAtlas atlasGeneral { get; set; }

    public string[] SpriteNameGeneral
    {
        set
        {
            this.spriteNameGeneral = value;
        }
    }

    public string[] SpriteNameSolider
    {
        set
        {
            this.spriteNameSolider = value;
        }
    }

    public byte Key_Index { get; set; }

    public int GroupIndex
    {
        get
        {
            return groupIndex;
        }
        set
        {
            groupIndex = value;
        }
    }

    public bool IsLeader
    {
        get
        {
            return mIsLeader;
        }
        set
        {
            mIsLeader = value;
        }
    }

    public bool UseSkill
    {
        set
        {
            mUseSkill = value;
        }
    }

    public string SkillName
    {
        set { skillName = value; }
    }

    public SoliderHead sHead { get; set; }

    private void AddHuD()
    {
        if (prefabHp != null)
        {
            GameObject newObj = NGUITools.AddChild(HUDRoot.go,prefabHp);
            mText = newObj.GetComponentInChildren<HUDText>();
            UIFollowTarget target = newObj.AddComponent<UIFollowTarget>();
            target.target = transHP;
            mText.fontSize = 50;
        }
    }

    private void AddHead()
    {
        if (prefabHead != null&&sHead==null)
        {
            GameObject newObj = NGUITools.AddChild(HUDRoot.go, prefabHead);
            sHead = newObj.GetComponentInChildren<SoliderHead>();
            UIFollowTarget target = newObj.AddComponent<UIFollowTarget>();
            target.target = transHead;
        }
    }

    void Awake()
    {
        AddHead();
        if (sHead != null)
        {
            Utils.SetActive(sHead.parentIcon.transform.parent.gameObject, false);
        }
    }

    public bool hideSoliderUI
    {
        get { return mHideSoliderUI; }
        set
        {
            if (mHideSoliderUI != value)
            {
                mHideSoliderUI = value;
                SetHeadInit();
            }
        }
    }

    public bool IsInScene
    {
        set
        {
            isInScene = value;
            SetHeadInit();
        }
    }

    private void SetHeadInit()
    {
        if (sHead != null)
        {
            Utils.SetActive(sHead.parentIcon, isInScene&&mHideSoliderUI&&information.Icon!=0);
        }
    }

    public FightFriendDataResponse Information
    {
        get { return information; }
        set
        {
            this.information = value;
            this.objId = information.Role_instance_id;
            if (!isAdviser)
            {
                loadSoliders();

                hp = information.Hp;
                if (hp == 0)
                	hp = information.MaxHp;
                float _hp = (float)hp / (float)information.MaxHp;
                sHead.AngerValue = information.Dander;
                sHead.BarHpValue = _hp < 1 ? _hp : 1;
                if (information.Category_type > 0 )
                    sHead.spriteIconBackground.color = Color_.GetTraitColor(information.Category_type);
                sHead.labelName.text = information.Role_name;
                if (information.Icon>0||mIsLeader)
                {
                    sHead.activeIcon(information.Icon);
                }
                else
                {
                    sHead.activeFlag();
                }
                if (information.Ordnance_type>0)
                {
                    this.GeneralEffectType = information.Ordnance_type;
                }

                if (isEnemy)
                {
                    Utils.SetActive(sHead.parentIcon.transform.parent.gameObject,!isAdviser);
                }
                
            }
            else
            {
                string path = "Prefabs/component/fight/adviser/" + information.Icon;
                UnityEngine.Object go = Resources.Load(path);
                soliders.Add(loadSoliderItem(gameObjectGeneral, go, isEnemy, Convert.ToString(information.Image)));
                GameCache.tempAdvrisId++;
                if (GameCache.tempAdvrisId >= GameCache.adviserName.Length / 2)
                {
                    GameCache.tempAdvrisId = 0;
                }
            }
            setSprite(0, false);
        }
    }

    private void loadSoliders()
    {
        prefabSaveId = GetPrefabsId(soliderConfig.Image);
        foreach (byte i in soliderConfig.Position)
        {
            soliders.Add(loadSoliderItem(gameObjectSolider[i - 1], GetSolider(soliderConfig.Image), soliderConfig.Image,isEnemy));
        }
    }

    private int GetPrefabsId(string idName)
    {
        int id = 0;
        char[] ch = idName.ToCharArray();
        int cate_id = Convert.ToInt32(String.Empty + ch[0]);
        id += cate_id*10000;
        int img_id = Convert.ToInt32(String.Empty + ch[4]);
        id += img_id;
        return id;
    }

    private static UnityEngine.Object GetSolider(string idName)
    {
        int id = 0;
        char[] ch = idName.ToCharArray();
        int cate_id = Convert.ToInt32(String.Empty + ch[0]);
        id += cate_id * 10000;
        int img_id = Convert.ToInt32(String.Empty + ch[4]);
        id += img_id;
        int type = Convert.ToInt32(String.Empty + ch[2]);
        string path = "Prefabs/component/fight/" + id;
        return Resources.Load(path);
    }

    public static SigleSoliderItem loadSoliderItem(Transform root, UnityEngine.Object objS ,string idName, bool isEnemy)
    {
        GameObject obj = Utils.getInst(root.gameObject, objS);
        SigleSoliderItem soldierItem = obj.GetComponent<SigleSoliderItem>();
        soldierItem.ImageName = idName;
        soldierItem.IsEnemy = isEnemy;
        soldierItem.changeImage();
        return soldierItem;
    }

    public static SigleSoliderItem loadSoliderItem(Transform root, string idName, bool isEnemy)
    {
        GameObject obj = Utils.getInst(root.gameObject, GetSolider(idName));
        SigleSoliderItem soldierItem = obj.GetComponent<SigleSoliderItem>();
        soldierItem.ImageName = idName;
        soldierItem.IsEnemy = isEnemy;
        soldierItem.transform.localEulerAngles = Vector3.zero;
        soldierItem.changeImage();
        return soldierItem;
    }

    public static SigleSoliderItem loadSoliderItem(Transform root, UnityEngine.Object objSolider, bool isEnemy ,string idName)
    {
        GameObject obj = Utils.getInst(root.gameObject, objSolider);
        SigleSoliderItem soldierItem = obj.GetComponent<SigleSoliderItem>();
        soldierItem.ImageName = idName;
        soldierItem.IsEnemy = isEnemy;
        soldierItem.transform.localEulerAngles = Vector3.zero;
        soldierItem.changeImage();
        return soldierItem;
    }

    public static SigleSoliderItem loadSoliderItem(Transform root, string idName)
    {
        GameObject obj = Utils.getInst(root.gameObject, GetSolider(idName));
        SigleSoliderItem soldierItem = obj.GetComponent<SigleSoliderItem>();
        soldierItem.ImageName = idName;
        soldierItem.changeImage();
        return soldierItem;
    }

    public static SigleSoliderItem loadSoliderItem(Transform root, int prefabId, bool isEnemy)
    {
        string path = "Prefabs/component/fight/" + prefabId;
        UnityEngine.Object objS = Resources.Load(path);
        GameObject obj = Utils.getInst(root.gameObject, objS);
        SigleSoliderItem soldierItem = obj.GetComponent<SigleSoliderItem>();
        soldierItem.ImageName = Convert.ToString(prefabId);
        soldierItem.IsEnemy = isEnemy;
        soldierItem.changeImage();
        return soldierItem;
    }

    public Color getCategoryColor(byte categoryType)
    {
        switch (categoryType)
        {
            case 1:
                return new Color(130/255.0f, 255/255.0f, 0/255.0f,150/255.0f);
            case 2:
                return new Color(60/255.0f, 255/255.0f, 225/255.0f,150/255.0f);
            case 3:
                return new Color(255/255.0f, 0/255.0f, 0/255.0f,150/255.0f);
            case 4:
                return new Color(225/255.0f, 100/255.0f, 225/255.0f,150/255.0f);
            case 5:
                return new Color(220/255.0f, 255/255.0f, 0/255.0f,150/255.0f);
        }
        return Color.white;
    }

    public Vector3 CachePosition
    {
        set { mCachePosition = value; }
    }

    public bool IsFightActionOver
    {
        get { return isFightActionOver; }
        set { isFightActionOver = value; }
    }

    public bool IsNeedMove
    {
        get { return isNeedMove; }
        set { isNeedMove = value; }
    }

    public int IsMoved
    {
        get { return isMoved; }
        set
        {
            isMoved = value;
        }
    }

    public Vector3 MoveTargetPosition { get; set; }

    public HarmTargetResponse Harm
    {
        get { return harm; }
        set
        {
            harm = value;
            DamageHp = harm.DamageHp;
            if (harm.__isset.bufferList)
            {
                sHead.BufferIdList = harm.BufferList;
            }
            if (!FightQueue.isAttacker(this.Information.Role_instance_id))
            {
                sHead.AngerValue = harm.TargetDander;
            }
            AttackEffect = harm.DamageType;
        }
    }

    public byte AttackEffect
    {
        get { return attackEffect; }
        set
        {
            attackEffect = value;
            if (attackEffect != 0)
            {
                switch (attackEffect)
                {
                    case 1: //miss
                    {
                        SetFightAction(FightAction.Dodge);
                    } break;
                }
                #if !ART_DEBUG
                showAttackEffect();
#endif
            }
        }
    }

    private void showAttackEffect()
    {
        if (attackEffect > 0)
        {
            sHead.spriteDamageType.spriteName = damageTypeSpriteNames[attackEffect - 1];
            Utils.SetActive(sHead.spriteDamageType.gameObject,true);
        }
    }

    public int DamageHp
    {
        get { return damageHp; }
        set
        {
            damageHp = value;
            if (damageHp != 0)
            {
                isBloodAnimPlayOver = false;
                
                hp += damageHp;
                float _hp = (float)hp / (float)information.MaxHp;
                sHead.BarHpValue = _hp < 1 ? _hp : 1;
                AddAttribute(damageHp+"",damageHp>0);
                if (damageHp < 0)
                {
                    SetFightAction(FightAction.BeAttack);
                }
                else if(damageHp>0)
                {
                    addition();
                }
            }
        }
    }

    public void AddAttribute(string mes,bool isAdd)
    {
        sHead.SetFightHp(mes, isAdd ? Color_.GetColor(49, 255, 49) : Color_.GetColor(255, 49, 49));
        Invoke("OnDisableHp", disableHpTime);
    }

    private void addDamageHp(int damageHp)
    {
        if (damageHp > 0)
        {
            sHead.SetFightHp(Convert.ToString(damageHp), Color_.GetColor(49, 255, 49));
            Invoke("OnDisableHp", disableHpTime);
        }
        else if (damageHp < 0)
        {
            sHead.SetFightHp(Convert.ToString(damageHp), Color_.GetColor(255, 49, 49));
            Invoke("OnDisableHp", disableHpTime);
        }
    }

    private void doDamage()
    {
        if (damageHp != 0)
        {
            if (damageHp < 0)
            {
                minus();
            }
        }
    }

    private void minus()
    {
        float soldierNum = (float)hp*soliders.Count/information.MaxHp;
        if (soldierNum <= 0)
        {
            soldierNum = 0;
            foreach (SigleSoliderItem i in soliders)
            {
                if (Utils.IsActive(i.gameObject, true))
                {
                    SoliderDeadAnimation animation = i.transform.parent.GetComponent<SoliderDeadAnimation>();
                    if(animation!=null)
                        DestroyImmediate(animation);
                    animation = i.transform.parent.gameObject.AddComponent<SoliderDeadAnimation>();
                    animation.target = i.gameObject;
                    animation.tick = 0.1f;
                    animation.duration = 0.5f;
                    animation.OnStart();
                }
            }
            Invoke("OnDisableGeneral", 0.6f);
        }
        else if(soldierNum > 0 && soldierNum <= 1)
        {
            List<SigleSoliderItem> list = new List<SigleSoliderItem>();
            foreach (SigleSoliderItem i in soliders)
            {
                if (Utils.IsActive(i.gameObject, true))
                {
                    list.Add(i);
                }
            }
            int rand = this.rand.Next() % list.Count;
            for (int i = 0, j = list.Count; i < j; i++)
            {
                if (i != rand)
                {
                    SoliderDeadAnimation animation =  list[i].transform.parent.GetComponent<SoliderDeadAnimation>();
                    if (animation != null)
                        DestroyImmediate(animation);
                    animation =  list[i].transform.parent.gameObject.AddComponent<SoliderDeadAnimation>();
                    animation.target = list[i].gameObject;
                    animation.tick = 0.1f;
                    animation.duration = 0.5f;
                    animation.OnStart();
                }
            }
        }
        else
        {
            List<SigleSoliderItem> list = new List<SigleSoliderItem>();
            foreach (SigleSoliderItem i in soliders)
            {
                if (Utils.IsActive(i.gameObject, true))
                {
                    list.Add(i);
                }
            }
            int count = (int)(list.Count + 1 - soldierNum);
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    int rand = this.rand.Next() % list.Count;
                    SoliderDeadAnimation animation = list[rand].transform.parent.GetComponent<SoliderDeadAnimation>();
                    if (animation != null)
                        DestroyImmediate(animation);
                    animation = list[rand].transform.parent.gameObject.AddComponent<SoliderDeadAnimation>();
                    animation.target = list[rand].gameObject;
                    animation.tick = 0.1f;
                    animation.duration = 0.5f;
                    animation.OnStart();
                    list.RemoveAt(rand);
                }
            }
            list.Clear();
        }
    }

    private void addition()
    {
        float soldierNum = (float)hp*soliders.Count/information.MaxHp;
        if (soldierNum >= soliders.Count)
        {
            soldierNum = soliders.Count;
            foreach (SigleSoliderItem i in soliders)
            {
                Utils.SetActive(i.gameObject,true);
            }
        }
        else
        {
            List<SigleSoliderItem> list = new List<SigleSoliderItem>();
            List<SigleSoliderItem> inactiveSoliders = new List<SigleSoliderItem>();
            foreach (SigleSoliderItem i in soliders)
            {
                if (Utils.IsActive(i.gameObject))
                {
                    list.Add(i);
                }
                else
                {
                    inactiveSoliders.Add(i);
                }
            }
            int addNum = (int)(soldierNum - list.Count);
            if (addNum > 0)
            {
                for (int k = 0; k < addNum; k++)
                {
                    int rand = this.rand.Next() % inactiveSoliders.Count;
                    Utils.SetActive(inactiveSoliders[rand].gameObject, true);
                    inactiveSoliders.RemoveAt(rand);
                }
            }
            list.Clear();
            inactiveSoliders.Clear();
        }
    }

    private void OnDisableGeneral()
    {
        if (mIsLeader)
        {
            FightQueue.KillAllDefenders();
        }
        Utils.SetActive(gameObject,false);
        if (mText != null)
        {
            Utils.SetActive(mText.gameObject, false);
            Destroy(mText.gameObject);
            mText = null;
        }
        if (sHead != null)
        {
            Utils.SetActive(sHead.gameObject, false);
            Destroy(sHead.gameObject);
            sHead = null;
        }
    }

    public void killSelf()
    {
        SetFightAction(FightAction.BeAttack);
        hp = 0;
        minus();
    }

    public bool IsHarmActionOver
    {
        get { return isHarmActionOver&&isBloodAnimPlayOver&&isSkillHarmPlayOver; }
    }

    public void beginTargetSkill(float skillDestroyTime)
    {
        isSkillHarmPlayOver = false;
        Invoke("OnEndTargetSkill",skillDestroyTime);
    }

    private void OnEndTargetSkill()
    {
        isSkillHarmPlayOver = true;
    }

    private void OnDisableHp()
    {
        isBloodAnimPlayOver = true;
    }

    public bool isMoveToAttack()
    {
        bool b = false;
        if (soliderConfig != null&&sHead)
        {
            b = !(soliderConfig.IsHold || sHead.BufferId == 7);
        }
        return b;
    }

    public void beginAttackerSkill(float skillDurationTime)
    {
        Invoke("OnEndAttackSkill", skillDurationTime);
    }

    private void OnEndAttackSkill()
    {
        isFightActionOver = true;
    }

    void Update()
    {
        if (FightQueue != null && Time.time > last + duration * FightQueue.MParnt.speedRate)
        {
            last = Time.time;
            switch (currentAction)
            {
                case FightAction.Stand:
                {

                };
                break;
                case FightAction.Move:
                {
                };
                break;
                case FightAction.Fight:
                {
                    if (!isAdviser)
                    {
                        if (isMoved == 0)
                        {
                            frame++;
                            if (frame >= 8)
                            {
                                if (!mUseSkill)
                                {
                                    isFightActionOver = true;
                                }
                                if (!string.IsNullOrEmpty(skillName))
                                {
                                    Utils.SetActive(sHead.labelSkill.gameObject,true);
                                    sHead.labelSkill.text = skillName;
                                    sHead.labelSkill.gameObject.animation.Play("ShowSkill");
                                    skillName = null;
                                }
                                FightQueue.CallbackActionFrame(FightAction.Fight_End, frame, true);
                                SetFightAction(FightAction.Stand);
                                specialControl = false;
                            }
                            else
                            {
                                FightQueue.CallbackActionFrame(FightAction.Fight, frame, true);
                                if (!specialControl)
                                {
                                    specialControl = true;
                                    if (prefabSaveId == 10003)
                                    {
                                        FightQueue.MParnt.skillCreator.createXiQiS(this,isEnemy?80015:80014);
                                    }
                                }
                                setSprite(frame, true);
                            }
                        }
                    }
                    else
                    {
                        frame++;
                        if (frame >= 3)
                        {
                            if (!mUseSkill)
                            {
                                isFightActionOver = true;
                            }
                            if (!string.IsNullOrEmpty(skillName)&&sHead!=null)
                            {
                                Utils.SetActive(sHead.labelSkill.gameObject, true);
                                sHead.labelSkill.text = skillName;
                                sHead.labelSkill.gameObject.animation.Play("ShowSkill");
                                skillName = null;
                            }
                            FightQueue.CallbackActionFrame(FightAction.Fight_End, frame, true);
                            SetFightAction(FightAction.Stand);
                        }
                        else
                        {
                            FightQueue.CallbackActionFrame(FightAction.Fight, frame, true);
                            setSprite(frame, true);
                        }
                    }
                    
                }
                break;
                case FightAction.BeAttack:
                {
                    frame++;
                    if (frame >= 12)
                    {
                        FightQueue.CallbackActionFrame(FightAction.BeAttack_End, frame, false);
                        doDamage();
                        isHarmActionOver = true;
                        SetFightAction(FightAction.Stand);
                    }
                    else
                    {
                        FightQueue.CallbackActionFrame(FightAction.BeAttack, frame, false);
                        setSprite(frame, false);
                    }
                }
                break;
                case FightAction.Dodge:
                {
                    dodegOffset++;
                    if (dodegOffset >= dodgeOffsetMax)
                    {
                        transform.localPosition = mCachePosition;
                        FightQueue.CallbackActionFrame(FightAction.BeAttack_End, frame, false);
                        isHarmActionOver = true;
                        SetFightAction(FightAction.Stand);
                    }
                    else
                    {
                        if (dodgeBackFrame++ >= dodgeBackFrameMax)
                        {
                            dodgeBackFrame = 0;
                            if (isEnemy)
                            {
                                gameObject.transform.localPosition = new Vector3(transform.localPosition.x+dodgeXOffset,transform.localPosition.y+dodgeYOffset,transform.localPosition.z);
                            }
                            else
                            {
                                gameObject.transform.localPosition = new Vector3(transform.localPosition.x-dodgeXOffset,transform.localPosition.y-dodgeYOffset,transform.localPosition.z);
                            }
                        }
                    }
                }
                    break;
            }
        }
    }

    private void setSprite(int frame, bool isRand)
    {
    }

    public void SetFightAction(FightAction action)
    {
        currentAction = action;
        switch (action)
        {
            case FightAction.Stand:
            {
                frame = 0;
                setSprite(frame, false);
                foreach (SigleSoliderItem s in soliders)
                {
                    s.setState("Wait", true);
                    s.setState("Run", false);
                    s.setState("Attack", false);
                    s.setState("Attacked", false);
                }
            };
                break;
            case FightAction.Fight:
            {
                specialControl = false;
                isFightActionOver = false;
                frame = 0;
                setSprite(frame, false);
                if (isNeedMove&&IsMoved==0)
                {
                    moveToAttack();
                }
                else
                {
                    IsMoved = 0;
                    foreach (SigleSoliderItem s in soliders)
                    {
                        s.setState("Attack", true);
                    }
                }
            };
                break;
            case FightAction.BeAttack:
            {
                isHarmActionOver = false;
                frame = 8;
                setSprite(frame, false);
                foreach (SigleSoliderItem s in soliders)
                {
                    s.setState("Attacked", true);
                }
            };
                break;
            case FightAction.Move:
            {
                frame = 1;
                setSprite(frame, false);
                foreach (SigleSoliderItem s in soliders)
                {
                    s.setState("Run", true);
                }
                moveToAttack();
            };
                break;
            case FightAction.Dodge:
            {
                frame = 1;
                dodegOffset = 0;
                foreach (SigleSoliderItem s in soliders)
                {
                    s.setState("Attacked", true);
                }
                isHarmActionOver = false;
                setSprite(frame, false);
            };
                break;
        }
    }

    private void moveToAttack()
    {
        if (isMoved != 1)
        {
            IsMoved = 1;
            TweenPosition t = gameObject.GetComponent<TweenPosition>();
            if (t)
            {
                DestroyImmediate(t);
            }
            t = gameObject.AddComponent<TweenPosition>();
            t.from = mCachePosition;
            t.to = MoveTargetPosition;
            t.duration = 0.1f;
            t.method = UITweener.Method.EaseOut;
            t.eventReceiver = gameObject;
            t.callWhenFinished = "EndMoveToAttack";
        }
    }

    public void Activation()
    {
        Utils.SetActive(gameObject,true);
        Utils.SetActive(gameObjectGeneral.gameObject,true);
        foreach (Transform t in gameObjectSolider)
        {
            Utils.SetActive(t.gameObject,true);
        }
        if (bufferRoot)
        {
            Destroy(bufferRoot);
        }
        Utils.SetActive(labelDamageHp.gameObject, false);
    }

    private void EndMoveToAttack()
    {
        IsMoved = 2;
        TweenPosition t = GetComponent<TweenPosition>();
        if (t)
        {
            DestroyImmediate(t);
        }
        FightQueue.beginAttack();
    }

    public void backToPosition()
    {
        Invoke("back2",0.45f);
    }

    private void back2()
    {
        IsMoved = 0;
        transform.localPosition = mCachePosition;
    }

    private void EndEnterIn(TweenPosition p)
    {
        IsMoved = 0;
        SetFightAction(FightAction.Stand);
        DelHerCheng();
        if (sHead != null)
        {
            Utils.SetActive(sHead.parentIcon.transform.parent.gameObject, !isAdviser);
        }
    }

    public byte GeneralEffectType
    {
        set
        {
            if (generalEffectType != value)
            {
                generalEffectType = value;
                if (objEffect != null)
                {
                    Utils.SetActive(objEffect.gameObject, false);
                    DestroyImmediate(objEffect);
                    objEffect = null;
                }
                UnityEngine.Object o = PrefabComponentManager.instance.GetPrefabComponent(Param.WEIPAI_EFFECT_FIGHT + generalEffectType-1);
                if (o != null)
                {
                    objEffect = Utils.getInst(tranShadow.gameObject, o);
                }
            }
        }
    }

    internal void AddHeiCheng()
    {
        UnityEngine.Object o = PrefabComponentManager.instance.GetPrefabComponent(Param.FIGHT_3D_HuiChen);
        if(o!=null&&listHuiCheng==null)
        {
            listHuiCheng = new List<GameObject>();
            foreach(byte _b in soliderConfig.Position)
            {
                listHuiCheng.Add(Utils.getInst(gameObjectSolider[_b-1].gameObject,o));
            }
        }
    }

    internal void DelHerCheng()
    {
        if (listHuiCheng != null)
        {
        	for(int i=0,count=listHuiCheng.Count;i<count;i++)
        	{
        		Utils.SetActive(listHuiCheng[i].gameObject,false);
            	Destroy(listHuiCheng[i].gameObject);
        	}
            
            listHuiCheng = null;
        }
    }

}
