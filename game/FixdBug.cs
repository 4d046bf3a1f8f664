/*
 * Declares a component whose Start and Update hooks have empty bodies.
 */
using UnityEngine;

[System.Serializable]
public class FixdBug : MonoBehaviour {
	public virtual void Start () {
	}
	public virtual void Update () {
	}
}
