using UnityEngine;
using System.Collections;

public class CameraController : MonoBehaviour 
{
	int buttonLock;
	/// <summary>
	/// Values are 0 bottom, 1 left, 2 front, 3 right and 4 end of level. It is static so GamePause
	/// can reset it, and the buttons here only ever cycle 0-3.
	/// </summary>
	public static int campos = 2;
	
	void Start()
	{
		// Static values survive a scene reload, so each scene starts again from the front view.
		campos = 2;
	}
	IEnumerator WaitAndReset() 
	{
		// While buttonLock is 1, Update skips button polling, so one press moves one step.
		// WaitForSeconds uses scaled time, so the lock stays on while timeScale is 0.
		buttonLock = 1;//Makes it a boolean. For the GUI buttons to work						
		yield return new WaitForSeconds(.3f); //Wait for .3 seconds
		buttonLock = 0;//Makes it a boolean
	}
	void touchCam()
	{
		GameObject guiLeft = GameObject.Find("jCamLeft");
		GameObject guiRight = GameObject.Find("jCamRight");
		
		foreach (Touch touch in Input.touches)
		{
			// Left steps up and wraps 3 to 0; right steps down and wraps 0 to 3.
			if(touch.phase == TouchPhase.Began && guiLeft.guiTexture.HitTest(touch.position))//this gui texture
			{
				if(campos<3)
				{
					campos++;
					StartCoroutine(WaitAndReset());
				}
				else
				{
					campos =0;
					StartCoroutine(WaitAndReset());
				}
			}
				
			if(touch.phase == TouchPhase.Began && guiRight.guiTexture.HitTest(touch.position))//this gui texture
			{
				if(campos>0)
				{
					campos--;
					StartCoroutine(WaitAndReset());
				}
				else
				{
					campos =3;
					StartCoroutine(WaitAndReset());
				}
			}
			
		}
	}
	void mouseCam()
	{
		GameObject guiLeft = GameObject.Find("jCamLeft");
		GameObject guiRight = GameObject.Find("jCamRight");
		// Mouse clicks act on release, while touches act when they begin.
		if(Input.GetMouseButtonUp(0) && guiLeft.guiTexture.HitTest(Input.mousePosition))//this gui texture
		{
			if(campos<3)
			{
				campos++;
				StartCoroutine(WaitAndReset());
			}
				else
			{
				campos =0;
					StartCoroutine(WaitAndReset());
			}
		}
			
		if(Input.GetMouseButtonUp(0)  && guiRight.guiTexture.HitTest(Input.mousePosition))//this gui texture
		{
			if(campos>0)
			{
				campos--;
				StartCoroutine(WaitAndReset());
			}
			else
			{
				campos =3;
				StartCoroutine(WaitAndReset());
			}
		}
			
	}
	
	void Update()
	{
		if(buttonLock==0)
		{
			touchCam();//if not touched
			mouseCam();//if not clicked
		}
		// The space key ignores the 0.3 s lock.
		if (Input.GetKeyDown("space"))
		{//for testing
			if(campos<3)
			{
				campos++;
			}
			else
			{
				campos =0;
			}
		}
	}
	
	/// <summary>
	/// Every object looked up here must exist in the scene, since Find returns null and the next
	/// access throws. With a 0.02 s step, the factor 9 moves the camera 0.18 of the remaining
	/// distance each step.
	/// </summary>
	void FixedUpdate () 
	{
		GameObject player = GameObject.Find("Player");
		GameObject CameraGO = GameObject.Find("Camera");
		
		
		//Four predecided camera positions. Camera PANS to these positions
		GameObject bottomCamObj = GameObject.Find("bottomObj");
		GameObject frontCamObj = GameObject.Find("frontObj");
		GameObject leftCamObj = GameObject.Find("leftObj");
		GameObject rightCamObj = GameObject.Find("rightObj");
		GameObject endCamObj = GameObject.Find("EndGameObj");
		
	
		Vector3 playerPosition = new Vector3(player.rigidbody.position.x,player.rigidbody.position.y,player.rigidbody.position.z);
		Vector3 camPosition = new Vector3(bottomCamObj.transform.position.x,bottomCamObj.transform.position.y,bottomCamObj.transform.position.z);
		// If campos is outside 0-4, no branch runs and the camera keeps its last pose.
		Quaternion camRotation = Quaternion.Euler(0,0,0);
		
		//moves this object to the player's position
		transform.position = playerPosition;
		
		//setting posotion of camera acording to campos
		if(campos ==0)//bottom of screen
		{
			camPosition = new Vector3(bottomCamObj.transform.position.x,bottomCamObj.transform.position.y,bottomCamObj.transform.position.z);
			CameraGO.transform.position = Vector3.Lerp(CameraGO.transform.position,camPosition,Time.deltaTime*9);
			
			// Each view pitches down 25 degrees; the yaw is 0, 90, 180 or 270.
			camRotation = Quaternion.Euler(25,0,0);
			CameraGO.transform.rotation = Quaternion.Lerp(CameraGO.transform.rotation,camRotation,Time.deltaTime*9);		
		}
		
		if(campos ==1)//left of screen
		{
			camPosition = new Vector3(leftCamObj.transform.position.x,leftCamObj.transform.position.y,leftCamObj.transform.position.z);
			CameraGO.transform.position = Vector3.Lerp(CameraGO.transform.position,camPosition,Time.deltaTime*9);
			
			camRotation = Quaternion.Euler(25,90,0);
			CameraGO.transform.rotation = Quaternion.Lerp(CameraGO.transform.rotation,camRotation,Time.deltaTime*9);	
		}

		if(campos ==2)//front of screen
		{
			camPosition = new Vector3(frontCamObj.transform.position.x,frontCamObj.transform.position.y,frontCamObj.transform.position.z);
			CameraGO.transform.position = Vector3.Lerp(CameraGO.transform.position,camPosition,Time.deltaTime*9);
			
			camRotation = Quaternion.Euler(25,180,0);
			CameraGO.transform.rotation = Quaternion.Lerp(CameraGO.transform.rotation,camRotation,Time.deltaTime*9);
		}

		
		if(campos ==3) //right of screen
		{
			camPosition = new Vector3(rightCamObj.transform.position.x,rightCamObj.transform.position.y,rightCamObj.transform.position.z);
			CameraGO.transform.position = Vector3.Lerp(CameraGO.transform.position,camPosition,Time.deltaTime*9);
				
			camRotation = Quaternion.Euler(25,270,0);
			CameraGO.transform.rotation = Quaternion.Lerp(CameraGO.transform.rotation,camRotation,Time.deltaTime*9);	
		}
		
		//Only used when level is completed
		if(campos ==4)
		{
		camPosition = new Vector3(endCamObj.transform.position.x,endCamObj.transform.position.y,endCamObj.transform.position.z);
		// The end view uses slower factors, 5 for position and 8 for rotation.
		CameraGO.transform.position = Vector3.Lerp(CameraGO.transform.position,camPosition,Time.deltaTime*5);
		
		camRotation = Quaternion.Euler(25,180,0);
		CameraGO.transform.rotation = Quaternion.Lerp(CameraGO.transform.rotation,camRotation,Time.deltaTime*8);
		}
	}
}
