/*
 * Drives a level-select menu: each button object carries this script, and its own name picks the
 * action when it is clicked. Start sums the per-level values stored in PlayerPrefs into totLevels,
 * repaints buttons for finished levels, then paints the lock material over buttons 18 to 20 when
 * the total is short. OnMouseDown maps the clicked name to a scene index, gating 18 to 20 on the
 * same total, and clears the static GameController.ShowAds flag after hiding the ad banner. The
 * reset button wipes all prefs and reloads scene 0, which reruns Start with zero totals.
 */
using UnityEngine;

public class MainMenuButtons : MonoBehaviour {
	/// <summary>
	/// Sum of every stored "N_level" value, filled once in Start and read by OnMouseDown; each
	/// object running this script keeps its own copy. Example: values 1200, 2500 and 1800 give
	/// 5500, which opens button 18 but not 19 or 20.
	/// </summary>
	private int totLevels;
	
	/// <summary>
	/// Point totals needed before buttons 18, 19 and 20 open. Start locks a button while the total
	/// is below its value, and OnMouseDown opens it once the total reaches it.
	/// </summary>
	private int NeedForLevel_18 = 5000;
	private int NeedForLevel_19 = 9000;
	private int NeedForLevel_20 = 12000;
	
	/// <summary>
	/// Loop counter used only by Start, which sets it to 1 before summing.
	/// </summary>
	private int i;
	
	// Use this for initialization
	void Start () {
		// Scenes 1 to levelCount - 1 are summed, and scene 0 is skipped. A key that was never
		// saved reads as 0, so unplayed levels add nothing.
		i = 1;
		while (i != Application.levelCount) {
			totLevels = totLevels + PlayerPrefs.GetInt(i + "_level");
			i++;
		}
		
		
		
		// Both materials are loaded by name from a Resources folder and reused for every repaint
		// below.
		Material newButtonMat = Resources.Load("button1",typeof(Material)) as Material;
		Material newLockMat = Resources.Load("Lock",typeof(Material)) as Material;
		// A "N_levelDone" flag equal to 1 swaps button butN to the finished-level material; any
		// other value, including a missing key, leaves the material set in the scene.
		if (PlayerPrefs.GetInt("1_levelDone") == 1) {
			GameObject.Find("but1").renderer.material = newButtonMat;		
		}
		if (PlayerPrefs.GetInt("2_levelDone") == 1) {
			GameObject.Find("but2").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("3_levelDone") == 1) {
			GameObject.Find("but3").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("4_levelDone") == 1) {
			GameObject.Find("but4").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("5_levelDone") == 1) {
			GameObject.Find("but5").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("6_levelDone") == 1) {
			GameObject.Find("but6").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("7_levelDone") == 1) {
			GameObject.Find("but7").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("8_levelDone") == 1) {
			GameObject.Find("but8").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("9_levelDone") == 1) {
			GameObject.Find("but9").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("10_levelDone") == 1) {
			GameObject.Find("but10").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("11_levelDone") == 1) {
			GameObject.Find("but11").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("12_levelDone") == 1) {
			GameObject.Find("but12").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("13_levelDone") == 1) {
			GameObject.Find("but13").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("14_levelDone") == 1) {
			GameObject.Find("but14").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("15_levelDone") == 1) {
			GameObject.Find("but15").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("16_levelDone") == 1) {
			GameObject.Find("but16").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("17_levelDone") == 1) {
			GameObject.Find("but17").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("18_levelDone") == 1) {
			GameObject.Find("but18").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("19_levelDone") == 1) {
			GameObject.Find("but19").renderer.material = newButtonMat;
		}
		if (PlayerPrefs.GetInt("20_levelDone") == 1) {
			GameObject.Find("but20").renderer.material = newButtonMat;
		}
		// These checks run after the finished-level ones so the lock material wins: with a total
		// of 7000, but19 and but20 show the lock even if their done flags are 1, while but18 keeps
		// its earlier material.
		if (totLevels < NeedForLevel_20) {
			GameObject.Find("but20").renderer.material = newLockMat;
		}
		if (totLevels < NeedForLevel_19) {
			GameObject.Find("but19").renderer.material = newLockMat;
		}
		if (totLevels < NeedForLevel_18) {
			GameObject.Find("but18").renderer.material = newLockMat;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Called when this object's collider is clicked. Buttons 1 to 17 load the scene with the same
	/// number with no condition, and the banner hide and ShowAds reset still run in the same call
	/// after LoadLevel.
	/// </summary>
	void OnMouseDown () {
		if (gameObject.name == "but1") {
			Application.LoadLevel(1);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but2") {
			Application.LoadLevel(2);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but3") {
			Application.LoadLevel(3);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but4") {
			Application.LoadLevel(4);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but5") {
			Application.LoadLevel(5);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but6") {
			Application.LoadLevel(6);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but7") {
			Application.LoadLevel(7);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but8") {
			Application.LoadLevel(8);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but9") {
			Application.LoadLevel(9);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but10") {
			Application.LoadLevel(10);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but11") {
			Application.LoadLevel(11);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but12") {
			Application.LoadLevel(12);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but13") {
			Application.LoadLevel(13);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but14") {
			Application.LoadLevel(14);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but15") {
			Application.LoadLevel(15);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but16") {
			Application.LoadLevel(16);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		if (gameObject.name == "but17") {
			Application.LoadLevel(17);
			AdMobPlugin.HideBannerView();
			GameController.ShowAds=false;
		}
		// The name test and the total test use the non-short-circuit &, so both are evaluated; a
		// click on a locked button does nothing and its lock material stays.
		if ((gameObject.name == "but18") & (totLevels >= NeedForLevel_18)) {
			Application.LoadLevel(18); 
			AdMobPlugin.HideBannerView(); 
			GameController.ShowAds=false; 
		}
		if ((gameObject.name == "but19") & (totLevels >= NeedForLevel_19)) {
			Application.LoadLevel(19);
			AdMobPlugin.HideBannerView(); 
			GameController.ShowAds=false; 
		}
		if ((gameObject.name == "but20") & (totLevels >= NeedForLevel_20)) { 
			Application.LoadLevel(20); 
			AdMobPlugin.HideBannerView(); 
			GameController.ShowAds=false; 
		}
		// The about button maps to scene 21, past the twenty level scenes.
		if (gameObject.name == "AboutBut") { 
			Application.LoadLevel(21);
			AdMobPlugin.HideBannerView(); 
			GameController.ShowAds=false; 
		}
		// DeleteAll erases every key, scores and done flags alike, and reloading scene 0 reruns
		// Start, so buttons 18 to 20 come back locked.
		if (gameObject.name == "RESETSC") {
			PlayerPrefs.DeleteAll();
			Application.LoadLevel(0);
		}
		if (gameObject.name == "EXIT") {
			Application.Quit();
		}
	}
}
