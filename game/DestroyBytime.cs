/*
 * Destroys its own object Lifetime seconds after Start runs.
 */
using UnityEngine;

[System.Serializable]
public class DestroyBytime : MonoBehaviour {
	public float Lifetime = 0;
	public virtual void Start () {
		Destroy(gameObject, Lifetime);
	}
}
