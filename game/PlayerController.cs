/*
 * Moves the player left and right and fires shots from touches on three on-screen GUI textures
 * found by name at start. Update handles firing with a cooldown. FixedUpdate moves the player with
 * touches on the Left and Right textures, then clamps x into the Boundary range.
 */
using UnityEngine;

[System.Serializable]
public class Boundary
{
    public float xMin, xMax, zMin, zMax;
}

public class PlayerController : MonoBehaviour
{

    public float speed;
    public Boundary boundary;
    public GameObject shot;
    public Transform[] ShotPoint;
    public float fireRate = 0.5f;
    /// <summary>
    /// This is the Time.time after which the next volley may fire; with this starting value,
    /// nothing fires in the first half second.
    /// </summary>
    private float nextFire = 0.5f;
    public GameObject Left, Right, Fire;
    // Use this for initialization
     void Start()
    {
        Left = GameObject.Find("Left");
        Right = GameObject.Find("Right");
        Fire = GameObject.Find("Fire");
    }
    // Update is called once per frame
   
   
void Update ()
	{
		
	
		foreach (Touch touch in Input.touches)
		{
			// A touch on the Fire texture in any phase except Ended counts as holding fire.
			if (Fire.guiTexture.HitTest(touch.position) && touch.phase != TouchPhase.Ended)
			{
				if(Time.time > nextFire)
				{
				// One volley spawns a shot at every ShotPoint and plays the sound once per shot,
				// and nextFire moves fireRate seconds ahead; firing at 3.0 with 0.5 blocks the
				// next volley until after 3.5.
				for (int i = 0; i < ShotPoint.Length; i++)
				{
					nextFire = Time.time + fireRate;
					Instantiate(shot, ShotPoint[i].position, ShotPoint[i].rotation);
					GetComponent<AudioSource>().Play();
					
				}
				}
			}
		}
		
		
	}
    
     void FixedUpdate()
    {

        foreach (Touch touch in Input.touches)
        {

            if (Left.guiTexture.HitTest(touch.position) && touch.phase != TouchPhase.Ended)
            {
                // Inside FixedUpdate, deltaTime is the fixed step, so each touch on Left shifts x
                // by a set amount per physics step, and two fingers there move it twice as far.
                gameObject.transform.position = new Vector3(gameObject.transform.position.x - speed * Time.deltaTime, gameObject.transform.position.y, gameObject.transform.position.z);
            }
            else
            {
                gameObject.transform.rotation = new Quaternion(gameObject.transform.rotation.x, gameObject.transform.rotation.y, 0 * Time.deltaTime, gameObject.transform.rotation.w);
            }

            if (Right.guiTexture.HitTest(touch.position))
            {
                if (touch.phase != TouchPhase.Ended)
                {
                    gameObject.transform.position = new Vector3(gameObject.transform.position.x + speed * Time.deltaTime, gameObject.transform.position.y, gameObject.transform.position.z);
                }
            }
        }
        // The clamp runs after all touches are handled, so x ends within xMin to xMax however many
        // touches moved it.
        if (transform.position.x < boundary.xMin)
        {
            transform.position = new Vector3(boundary.xMin, transform.position.y, transform.position.z);
        }
        if (transform.position.x > boundary.xMax)
        {
            transform.position = new Vector3(boundary.xMax, transform.position.y, transform.position.z);
        }
    }
}
