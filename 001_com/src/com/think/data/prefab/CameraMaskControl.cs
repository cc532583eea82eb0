/*
 * Limits UI input to cameras on a chosen object's layer plus cameras marked with CameraExcept; a
 * null object gives input back to all cameras.
 */
using UnityEngine;

namespace com.think.data.prefab
{
	public static class CameraMaskControl
	{
		public static void SetFocus(GameObject go)
		{
			foreach (UICamera cam in UICamera.CameraList)
			{
				bool on = go == null || cam.gameObject.layer == go.layer || cam.GetComponent<CameraExcept>() != null;
				// Each camera takes events only from its own layer, e.g. layer 8 gives mask 256; 0
				// blocks it.
				cam.eventReceiverMask.value = on ? 1 << cam.gameObject.layer : 0;
			}
		}

		public static void ResetFocus()
		{
			SetFocus(null);
		}

		public static bool isInExpLayer(int layer)
		{
			foreach (UICamera cam in UICamera.CameraList)
			{
				if (cam.gameObject.layer == layer && cam.GetComponent<CameraExcept>() != null)
				{
					return true;
				}
			}
			return false;
		}
	}
}
