/*
 * Spawns cloud prefabs at random spots over the world map on a fixed timer, keeping at most
 * maxCount alive and spawning only at zoom level 0; Delete takes a cloud out of the count so
 * another can spawn.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>WeatherController 世界地图上飘过的云</summary>
public class WeatherController : MonoBehaviour {
	public static WeatherController Instance;
	public GameObject prefabCloud;
	public int maxCount = 5;
	public float interval = 2f;
	public Vector2 range = new Vector2(600, 300);
	/// 地图镜头级别，0为整个世界
	public int fovIndex;
	private readonly List<CloudItem> clouds = new List<CloudItem>();

	void Awake() {
		Instance = this;
	}

	void Start() {
		// First call after interval seconds, then every interval seconds; the string must match
		// the Create method's name.
		InvokeRepeating("Create", interval, interval);
	}

	void OnDestroy() {
		if (Instance == this) {
			Instance = null;
		}
	}

	void Create() {
		if (prefabCloud == null || fovIndex != 0 || clouds.Count >= maxCount) {
			return;
		}
		// Uniform around the controller, e.g. with the default range x lies in [-600, 600] and y
		// in [-300, 300].
		Vector3 pos = new Vector3(Random.Range(-range.x, range.x), Random.Range(-range.y, range.y), 0);
		clouds.Add(Utils.getInst(gameObject, prefabCloud, pos).GetComponent<CloudItem>());
	}

	public void Delete(CloudItem cloud) {
		clouds.Remove(cloud);
	}
}
