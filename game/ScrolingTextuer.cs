/*
 * Scrolls the renderer's main texture offset with elapsed time, x forward and y backward, each at
 * its own speed.
 */
using UnityEngine;

public class ScrolingTextuer : MonoBehaviour
{

    public float scrollSpeed = 0.9f;
    public float scrollSpeed2 = 0.9f;

    void FixedUpdate()
    {

        float y = Time.time * scrollSpeed;
        float x = Time.time * scrollSpeed2;
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(x, -y);
    }
}
