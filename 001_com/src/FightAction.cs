/// <summary>战斗中部队和战斗流程的状态</summary>
public enum FightAction
{
	/// <summary>
	/// As the first member, Init is the value 0 that an unset FightAction field holds.
	/// </summary>
	Init,
	Stand,
	Move,
	Fight,
	Fight_End,
	BeAttack,
	BeAttack_End,
	Dodge,
	Wait,
	Attacker_Enter,
	Attacker_Begin,
	Attacker_Doing,
	Target_Begin,
	Target_Doing,
	Target_End
}
