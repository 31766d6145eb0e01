/*
 * Draws a pause menu on every GUI pass while the static GamePaused flag is set: time is frozen,
 * and there are Resume, Main Menu, Restart and Exit buttons plus a volume slider. The volume is
 * kept in hSliderValue and saved to PlayerPrefs on Resume. While paused, the banner ad is shown
 * and GameController.ShowAds is set. After unpausing, unless the level is complete, the banner is
 * hidden and the flag is cleared, so hiding runs only once.
 */
using UnityEngine;

/*
 Works on game pause. Creates a pause menu
*/

public class GamePause : MonoBehaviour
{

	public static bool GamePaused;
	public static float hSliderValue=0;//store the volume
	
	void OnGUI()
	{
		GUI.skin.button.fontSize = 30;//setting theme for the game
		GUI.skin.box.fontSize = 30;
		GUI.skin.label.fontSize = 20;
		
	if(GamePaused)//game paused or not
	{
	    // This runs on every GUI pass while paused, so timeScale stays 0 until a button sets it
	    // back to 1.
	    Time.timeScale = 0;
	    GUI.Box (new Rect (Screen.width/2 - 175,Screen.height/2 -300, 350,500), "Game Paused");
		
		if(GUI.Button (new Rect (Screen.width/2 - 125,Screen.height/2 -250, 250,80), "Resume"))
		{
			GamePaused = false;
			Time.timeScale = 1;
			PlayerPrefs.SetFloat("volume",hSliderValue);//saving the volume
			PlayerPrefs.Save();
		}
		if(GUI.Button (new Rect (Screen.width/2 - 125,Screen.height/2 -160, 250,80), "Main Menu"))
		{
			GamePaused = false;
			Time.timeScale = 1;
			Application.LoadLevel(0);
		}
		
		
		if(GUI.Button (new Rect (Screen.width/2 - 125,Screen.height/2 -60, 250,80), "Restart"))
		{
			Application.LoadLevel(Application.loadedLevel);
			GamePaused = false;
			CameraController.campos = 2;		
			GameController.endGameTime = 0f;
			Time.timeScale = 1;
		}
		
		if(GUI.Button (new Rect (Screen.width/2 - 125,Screen.height/2 +40, 250,80), "Exit"))
		{
			Application.Quit(); 
		}
		
		GUI.Label(new Rect(Screen.width/2 -110, Screen.height/2 +130, 200,50), "Music volume:");
        // The 0.01 floor keeps the saved volume above zero, because GameController only restores a
        // saved volume that is greater than 0.
        hSliderValue = GUI.HorizontalSlider(new Rect(Screen.width/2 -110, Screen.height/2 +160, 200,60), hSliderValue, 0.01f, 1.0f);
		AudioListener.volume = hSliderValue;
		
		//showing an ad when game is paused
		AdMobPlugin.ShowBannerView();	
		GameController.ShowAds = true;
	}
	
	else if(!EndOfLevel.LevelComplete && GameController.ShowAds == true)
	{
		AdMobPlugin.HideBannerView();
		AdMobPlugin.HideBannerView();	
		AdMobPlugin.HideBannerView();	
		GameController.ShowAds = false;
		Debug.Log("Hide ads");
		}
	}
}
