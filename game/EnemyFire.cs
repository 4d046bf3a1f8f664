/*
 * Spawns the EnemyBuilt prefab at this transform every secondBetween seconds; it fires on the
 * first frame, since trackTimer starts at 0.
 */
using UnityEngine;

[System.Serializable]
public class EnemyFire : MonoBehaviour {
	public GameObject EnemyBuilt = null;
	public float secondBetween = 2;
	public float trackTimer = 0;
	public virtual void Update () {
		trackTimer -= Time.deltaTime;
		if (trackTimer <= 0) {
			Instantiate(EnemyBuilt, transform.position, transform.rotation);
			trackTimer = secondBetween;
		}
	}
}
