/*
 * Singleton slots for delegates that clear roots, create a root component per layer, and read or
 * write a component's text. Each slot stays null until assigned, and invoking an unassigned
 * delegate throws.
 */
using UnityEngine;

namespace com.think.location
{
	public class LocationManager
	{
		public delegate void ClearRoots();
		public delegate void CreateRootComponent(int layer, out Component root);
		public delegate void GetTextComponentValue(Component c, out string value);
		public delegate void SetTextComponentValue(Component c, string value);

		public static readonly LocationManager Instance = new LocationManager();

		public ClearRoots onClearRoots;
		public CreateRootComponent onCreateRootComponent;
		public GetTextComponentValue onGetTextComponentValue;
		public SetTextComponentValue onSetTextComponentValue;
		public SetTextComponentValue onSetTextComponentValueInEditor;

		private LocationManager() { }
	}
}
