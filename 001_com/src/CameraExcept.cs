/*
 * Marker component: ResolutionAdapter leaves the orthographic size of any camera carrying it
 * unchanged.
 */
using UnityEngine;

public class CameraExcept : MonoBehaviour{
}
