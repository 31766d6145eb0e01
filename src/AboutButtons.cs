/*
 * Clicking the PlaneAbout object loads the scene at build index 0.
 */
using UnityEngine;

public class AboutButtons : MonoBehaviour 
{
	void OnMouseDown()
	{
		if(gameObject.name=="PlaneAbout")
		{
			Application.LoadLevel(0);
		}

		
	}
}
