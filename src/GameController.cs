using UnityEngine;

public class GameController : MonoBehaviour 
{
	public static string Levelname;
	public static float startGameTime;
	public static float endGameTime;
	public AudioClip ScoreClip;
	public AudioClip JumpClip;
	
	public static bool ShowAds;
	
	public static int tempScore = 0;
	
	void Start () 
	{
		startGameTime = Time.time;
		GameObject.Find("TotalScore").guiText.material.color = Color.yellow;
		GameObject.Find("LevelNumber").guiText.material.color = Color.yellow;
		GameObject.Find("ScoreText").guiText.material.color = Color.yellow;

		// Statics outlive scene reloads, so the score must be cleared here.
		tempScore = 0;//make the score zero everytime the game starts
		
		Levelname = Application.loadedLevelName;
		
		
		
		//retrieving last volume when restarting the game
		if(PlayerPrefs.GetFloat("volume")>0)
		{
			AudioListener.volume = PlayerPrefs.GetFloat("volume");
			GamePause.hSliderValue = PlayerPrefs.GetFloat("volume");
		}
		
		GameObject resetbut = GameObject.Find("jReset");
		GameObject camLeftbut = GameObject.Find("jCamLeft");
		GameObject camRightbut = GameObject.Find("jCamRight");
		
		// With the position at the origin, pixelInset is measured in pixels from the bottom-left
		// corner. Reset sits 210 px from the right edge; all buttons have their bottom edges 80 px
		// below the top.
		camRightbut.transform.position = new Vector3(0,0,0);//set back in the old position. That was weird
		camLeftbut.transform.position = new Vector3(0,0,0);
		resetbut.transform.position = new Vector3(0,0,0);
		
		
		resetbut.guiTexture .pixelInset = new Rect(Screen.width-210,Screen.height-80,200,47);//do the work here
		camLeftbut.guiTexture.pixelInset = new Rect(10,Screen.height-80,142,47);
		camRightbut.guiTexture.pixelInset = new Rect(160,Screen.height-80,113,47);
	}
	
	// Update is called once per frame
	void Update () 
	{
	//counting total time to finish when its not completed yet
		if(!EndOfLevel.LevelComplete)
		{
		// endGameTime stops advancing once LevelComplete is true.
		GameController.endGameTime = Time.time;
		}
	}
	
	/// <summary>
	/// Triggers are matched by name. Every object passed to Find here must exist in the level, or
	/// the comparison throws.
	/// </summary>
	void OnTriggerEnter (Collider other1)
		{
		//setting off different animation from here wit material changing when ball interacts with the prefabs/ other triggers
		if(other1.gameObject.name == GameObject.Find("DeathPlane").gameObject.name)
		{
			EndOfLevel.PlayerDied = true;
		}
		if(other1.gameObject.tag == "scores")
		{
			// Each pickup adds 80. Pickups need unique names and a matching "<name>glow" object.
			tempScore += 80;
			GameObject.Find("ScoreText").guiText.text = tempScore.ToString();
			// The renderer and collider are disabled rather than the object deactivated, because
			// Find skips inactive objects.
			GameObject.Find(other1.gameObject.name).renderer.enabled = false;
			GameObject.Find(other1.gameObject.name).collider.enabled = false;
			GameObject.Find(other1.gameObject.name+"glow").particleSystem.Play();
			audio.PlayOneShot(ScoreClip);
		}
		
		
		
		if(other1.gameObject.name == GameObject.Find("Paper_mat").gameObject.name)
		{
			//dropping paper ball
			Material newMat = Resources.Load("ballPaper",typeof(Material)) as Material;
			
			GameObject.Find("Player").renderer.material = newMat;
			// Paper has mass 1.5, drag 8 and no angular drag; metal has mass 4, drag 1.1 and
			// angular drag 0.38.
			GameObject.Find("Player").rigidbody.mass = 1.5f;
			GameObject.Find("Player").rigidbody.drag = 8f;
			GameObject.Find("Player").rigidbody.angularDrag = 0f;
			GameObject.Find("glow_paper").particleSystem.Play();
			GameObject.Find("Paper_mat").renderer.enabled = false;
			GameObject.Find(other1.gameObject.name).collider.enabled = false;
			
		}
		
		if(other1.gameObject.name == GameObject.Find("Default_mat").gameObject.name)
		{
			//dripping metal ball
			Material newMat = Resources.Load("ballDefault",typeof(Material)) as Material;
			
			
			GameObject.Find("Player").renderer.material = newMat;
			GameObject.Find("Player").rigidbody.mass = 4f;
			GameObject.Find("Player").rigidbody.drag = 1.1f;
			GameObject.Find("Player").rigidbody.angularDrag = 0.38f;
			GameObject.Find("glow_default").particleSystem.Play();
			GameObject.Find("Default_mat").renderer.enabled = false;
			GameObject.Find(other1.gameObject.name).collider.enabled = false;
		}
		
		if(other1.gameObject.name == GameObject.Find("jmp").gameObject.name)
		{
			//force to jump
			GameObject.Find("Player").rigidbody.AddForce(new Vector3(0,1900,0));
			audio.PlayOneShot(JumpClip);
		}		
		
		if(other1.gameObject.name == GameObject.Find("jmpZnegative").gameObject.name)
		{
			//force to push to Z negative
			GameObject.Find("Player").rigidbody.AddForce(new Vector3(0,0,-18000));
		}		
		
		if(other1.gameObject.name == GameObject.Find("jmpZnegativeMedium").gameObject.name)
		{
			//force to push to Z negative medium
			GameObject.Find("Player").rigidbody.AddForce(new Vector3(0,0,-4000));
		}		
	}		
}
