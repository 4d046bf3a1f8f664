/*
 * Destroys any object that enters this trigger, whatever its tag.
 */
using UnityEngine;

[System.Serializable]
public class DestroyOb : MonoBehaviour {
	public virtual void OnTriggerEnter (Collider col) {
		Destroy(col.gameObject);
	}
}
