using UnityEngine;

public class RandomRotation : MonoBehaviour
{
    public float tumble;
    // Use this for initialization
    void Start()
    {
        // Random.insideUnitSphere has length at most 1, so the spin speed is at most tumble.
        GetComponent<Rigidbody>().angularVelocity = Random.insideUnitSphere * tumble;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
