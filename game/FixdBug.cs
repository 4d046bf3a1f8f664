using UnityEngine;

[System.Serializable]
public class FixdBug : MonoBehaviour {
	/// <summary>
	/// Holds no behaviour; all methods are empty.
	/// </summary>
	public FixdBug() {
	}
	public virtual void Start () {
	}
	public virtual void Update () {
	}
	public virtual void Main () {
	}
}
