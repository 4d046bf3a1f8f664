/*
 * Shows a banner ad two seconds after start, then on the Menu scene each frame shows it while
 * HideObject is inactive and hides it while ShowObject is inactive.
 */
using UnityEngine;
using System.Collections;

public class HideAndShow : MonoBehaviour
{

	public GameObject ShowObject;
	public GameObject HideObject;
	public bool isHiding;
	
	void Start ()
	{
		StartCoroutine(WaitMe());
	}

	void Update ()
	{

	
				if (Application.loadedLevelName == "Menu") {
						if (!HideObject.activeSelf) {
								AdmobShow._showBanner ();
								isHiding = false;
			
						}
			

						// Runs after the show step, so if both objects are inactive the banner
						// ends the frame hidden with isHiding true.
						if (!ShowObject.activeSelf) {
							
								AdmobShow._hideBanner ();
        					                isHiding = true;
				
						}

				}
		}

	IEnumerator WaitMe(){
		
		yield return new WaitForSeconds(2);	
		AdmobShow._showBanner ();
		
	}
}
