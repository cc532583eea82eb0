/*
 * Spawns skill visuals for a FightScene: a charge effect attached to the attacker, and the main
 * skill effect placed on a slot on the target's side. Prefab paths come from
 * PrefabComponentManager by id and are loaded through Resources. When the scene's speedRate is not
 * 1, every timing on a spawned effect is scaled by it. CreateSK also starts the attacker and
 * target skill animations with timings taken from the effect. FightQueue must be assigned before
 * any method runs.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.prefab;

public class FightSkillCreator : MonoBehaviour {
	public FightScene FightQueue{
		get;
		set;
	}

	/// <summary>
	/// The id is chosen by side; a soldier config whose Image equals the one listed string uses a
	/// separate pair of ids.
	/// </summary>
	public GameObject createXiQiS(SoliderGroup attacker){
		int skillId = (attacker.isEnemy?90002:90001);

		if(attacker.soliderConfig != null && attacker.soliderConfig.Image != null && attacker.soliderConfig.Image.Equals("10103"))
		{
			skillId = (attacker.isEnemy?13500:13501);
		}
		return createXiQiS(attacker,skillId);
	}
	
	public GameObject createXiQiS(SoliderGroup attacker,int skillId)
	{
		PrefabComponentManager.ComponentConfigItem xqItem = PrefabComponentManager.instance.GetPrefabComponentConfig(skillId);

		GameObject go = Instantiate(Resources.Load(xqItem.Path)) as GameObject; 
		if(FightQueue.MParnt.speedRate!=1)
			setSpeedRate(go,FightQueue.MParnt.speedRate);
		// Parenting the effect to the attacker with a zeroed local transform makes it follow the
		// attacker.
		go.transform.parent = attacker.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;

		return go;
	}


	/// <summary>
	/// Creates the SK.
	/// </summary>
	/// <returns>The SK.</returns>
	/// <param name="attacker">Attacker.</param>
	/// <param name="target">Target.</param>
	public GameObject CreateSK(FightActionResponse action, SoliderGroup attacker, SoliderGroup target, SoliderGroup[] harmTargets, Transform[] mTransEnemy, Transform[] mTransMe){
		int skillId = action.SkillID;
		if(!target.isEnemy)
			skillId +=10000;
		PrefabComponentManager.ComponentConfigItem skillItem = PrefabComponentManager.instance.GetPrefabComponentConfig(skillId);
		if(skillItem == null)return null;
		byte keep = skillItem.Keep;

		Transform mTranTarget = target.transform;
		switch(keep){
		case 1:
			Transform[] trans = target.isEnemy ? mTransEnemy : mTransMe;
			mTranTarget = trans[4];
			break;
		case 2:
			mTranTarget = target.transform;
			break;
		case 3:
			int rowMiddleIndex = (target.GroupIndex / 3) * 3 + 1;
			mTranTarget = target.isEnemy ? mTransEnemy[rowMiddleIndex] : mTransMe[rowMiddleIndex];
			break;
		case 4:
			int columnFirstIndex = (target.GroupIndex % 3);
			mTranTarget = target.isEnemy ? mTransEnemy[columnFirstIndex] : mTransMe[columnFirstIndex];
			break;
		}

		GameObject go = Instantiate(Resources.Load(skillItem.Path)) as GameObject; 
		if(FightQueue.MParnt.speedRate!=1)
			setSpeedRate(go,FightQueue.MParnt.speedRate);
		go.transform.parent = mTranTarget.parent;
		go.transform.localPosition = mTranTarget.localPosition;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		// These 0.5 s defaults apply when the effect root has no SM_destroyThisTimedC.
		float skillTime = 0.5f;
		float destroyTime = 0.5f;
		SM_destroyThisTimedC sm =go.GetComponent<SM_destroyThisTimedC>();
		if(sm!=null)
		{
			skillTime = sm.skillTime;
			destroyTime = sm.destroyTime;
		}
		if(attacker!=null)attacker.beginAttackerSkill(skillTime);
		if(harmTargets!=null)
		{
			foreach(SoliderGroup s in harmTargets)
			{
				if(s!=null)
					s.beginTargetSkill(destroyTime);
			}
		}
		return go;
	}

	/// <summary>
	/// Multiplies every delay, duration and lifetime: with speedRate 0.5, a 2 s tween lasts 1 s,
	/// matching the shorter tick interval in FightScene. Only the first SM_destroyThisTimedC found
	/// among the children is scaled.
	/// </summary>
	private void setSpeedRate(GameObject o,float speedRate)
	{
		SM_destroyThisTimedC sm =o.GetComponentInChildren<SM_destroyThisTimedC>();
		if(sm!=null)
		{
			sm.destroyTime*=speedRate;
			sm.skillTime*=speedRate;
		}
		ParticleEmitter[] ps = o.GetComponentsInChildren<ParticleEmitter>();
		if(ps!=null)
		{
			for(int i=0,n=ps.Length;i<n;i++)
			{
				ps[i].minEnergy*=speedRate;
				ps[i].maxEnergy*=speedRate;
			}
		}
		UITweener[] tw = o.GetComponentsInChildren<UITweener>();
		if(tw!=null)
		{
			for(int i=0,n=tw.Length;i<n;i++)
			{
				tw[i].delay*=speedRate;
				tw[i].duration*=speedRate;
			}
		}
		ParticleSystem[] pss = o.GetComponentsInChildren<ParticleSystem>();
		if(pss!=null)
		{
			for(int i=0,n=pss.Length;i<n;i++)
			{
				pss[i].startDelay*=speedRate;
				pss[i].startLifetime*=speedRate;
			}
		}
	}


}
