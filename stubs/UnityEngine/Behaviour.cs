// Stands in for Unity's Behaviour: a component that can be enabled or disabled.
namespace UnityEngine;

public class Behaviour : Component
{
	internal bool on = true;
	public bool enabled
	{
		get => on;
		set
		{
			if (on == value) return;
			on = value;
			if (this is MonoBehaviour m) Engine.SyncB(m);
		}
	}
	public bool isActiveAndEnabled => on && go.activeInHierarchy;
}
