using UnityEngine;

/*
 Sits on the level's goal trigger. Ends the level when the ball reaches it and restarts the level when the ball falls
*/

public class EndOfLevel : MonoBehaviour 
{
	public static bool LevelComplete;
	public static bool PlayerDied;
	
	void Start () 
	{
		// Statics outlive scene reloads, so each level starts unfinished.
		LevelComplete = false;
		PlayerDied = false;
	}
	
	void Update () 
	{
		//GameController sets PlayerDied when the ball meets the DeathPlane
		if(PlayerDied)
		{
			Application.LoadLevel(Application.loadedLevel);
		}
	}
	
	void OnTriggerEnter (Collider other1)
	{
		if(other1.gameObject.name == "Player" && !LevelComplete)
		{
			LevelComplete = true;
			CameraController.campos = 4;//end of level view
			//saving the points and the finished flag that the main menu reads
			PlayerPrefs.SetInt(Application.loadedLevel + "_level", GameController.tempScore);
			PlayerPrefs.SetInt(Application.loadedLevel + "_levelDone", 1);
			PlayerPrefs.Save();
			AdMobPlugin.ShowBannerView();
			GameController.ShowAds = true;
		}
	}
}
