// Stands in for Unity's script attributes: RequireComponent, ExecuteInEditMode, HideInInspector, SerializeField, AddComponentMenu.
using System;

namespace UnityEngine;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
public sealed class RequireComponent : Attribute
{
	public Type m_Type0, m_Type1, m_Type2;
	public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	/// <summary>
	/// Unity also has a three-type constructor, but here m_Type2 is never set.
	/// </summary>
	public RequireComponent(Type requiredComponent, Type requiredComponent2) : this(requiredComponent) { m_Type1 = requiredComponent2; }
}

public sealed class ExecuteInEditMode : Attribute { }

public sealed class HideInInspector : Attribute { }

public sealed class SerializeField : Attribute { }

public sealed class AddComponentMenu : Attribute
{
	public AddComponentMenu(string menuName) { }
}
