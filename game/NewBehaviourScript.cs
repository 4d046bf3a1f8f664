/*
 * Moves the object along its local forward and right axes from the Vertical and Horizontal input,
 * scaled by speed and frame time.
 */
using UnityEngine;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour {
	public int speed = 10;
	public virtual void Start () {
	}
	public virtual void Update () {
		float distance = speed * Time.deltaTime;
		float v = Input.GetAxis("Vertical");
		float h = Input.GetAxis("Horizontal");
		transform.Translate(Vector3.forward * v * distance);
		transform.Translate(Vector3.right * h * distance);
	}
}
