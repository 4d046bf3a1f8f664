using UnityEngine;

public class ScrolingTextuer : MonoBehaviour
{

    public float scrollSpeed = 0.9f;
    public float scrollSpeed2 = 0.9f;

    void FixedUpdate()
    {

        // The offset grows with total game time, so the texture wraps and the scroll repeats
        // forever.
        float Y = Time.time * scrollSpeed;
        float z = Time.time * scrollSpeed2;
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(z, -Y);
    }
}
