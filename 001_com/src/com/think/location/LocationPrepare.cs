/*
 * Runs prepare from Awake; the base version does nothing and subclasses override it.
 */
using UnityEngine;

namespace com.think.location
{
	public class LocationPrepare : MonoBehaviour
	{
		void Awake()
		{
			prepare();
		}

		public virtual void prepare()
		{
		}
	}
}
