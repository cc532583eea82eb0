/*
 * Only defines the nested TipMessage pair of a label and an index.
 */
using UnityEngine;

public class TipScript : MonoBehaviour
{
	public class TipMessage
	{
		public string label;
		public int index;
	}
}
