using UnityEngine;

[System.Serializable]
public class DestroyOb : MonoBehaviour {
	public DestroyOb() {
	}
	/// <summary>
	/// Removes whatever enters this trigger, with no tag check.
	/// </summary>
	public virtual void OnTriggerEnter (Collider col) {
		Destroy(col.gameObject);
	}
	public virtual void Main () {
	}
}
