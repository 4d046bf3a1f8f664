/*
 * Launches the attached rigidbody along the object's forward axis at speed, once on start.
 */
using UnityEngine;

public class Mover : MonoBehaviour
{
    public float speed;
    // Use this for initialization
     void Start()
     {
		   GetComponent<Rigidbody> ().velocity = transform.forward* speed;
     }

    void Update()
    {

    }
    }
