/*
 * Drives a level through typed commands and checks what the game scripts make of them. The tests
 * cover the HUD set up at start, the ball rolled by axes and stick, the camera buttons and their
 * lock, trigger effects, bumpers, gear and water, and the pause menu. Each test starts from a
 * fresh run and opens its level with the but<n> button. Mouse positions count pixels from the
 * bottom left of the stub's 1280 by 800 screen.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
	static Vector3 Ball() { return Find("Player").transform.position; }
	static Vector3 Velocity() { return Find("Player").rigidbody.velocity; }
	static bool Lit(string arrow) { return Find(arrow).renderer.enabled; }

	[Fact]
	public void LevelStartSetsUpTheHud()
	{
		PlayerPrefs.SetFloat("volume", 0.4f);
		// Both values are set before the level opens, to show that its start resets the score and
		// copies the saved volume into the listener and the slider.
		GameController.tempScore = 99;
		Level(2);
		foreach (string text in new[] { "ScoreText", "TotalScore", "LevelNumber" }) Assert.Equal(Color.yellow, Find(text).guiText.material.color);
		Assert.Equal(0, GameController.tempScore);
		Assert.Equal("Level2", GameController.Levelname);
		Assert.Equal(0.4f, AudioListener.volume);
		Assert.Equal(0.4f, GamePause.hSliderValue);
		// These insets are the button areas the mouse commands aim at: 1100 740 lies in jReset,
		// which pauses, 50 740 lies in jCamLeft, and 200 740 lies in jCamRight.
		Assert.Equal(new Rect(1070, 720, 200, 47), Find("jReset").guiTexture.pixelInset);
		Assert.Equal(new Rect(10, 720, 142, 47), Find("jCamLeft").guiTexture.pixelInset);
		Assert.Equal(new Rect(160, 720, 113, 47), Find("jCamRight").guiTexture.pixelInset);
	}

	[Fact]
	public void KeysAndStickRollTheBallTurnedByTheCamera()
	{
		Level(1);
		// Vertical at 1 for 0.2 s, which is 10 frames, rolls the ball toward negative z in the
		// starting view.
		Do("axis Vertical 1", "wait 0.2", "axis Vertical 0");
		Assert.True(Ball().z < -0.1f && Ball().x == 0);

		// With the camera turned to view 3, a forward stick pushes the ball along positive z and
		// lights only arrowYp.
		Do("key space", "stick 1 0.2", "wait 0.2");
		Assert.Equal(3, CameraController.campos);
		Assert.True(Velocity().z > 0 && Velocity().x == 0);
		Assert.True(Lit("arrowYp") && !Lit("arrowYn") && !Lit("arrowXp") && !Lit("arrowXn"));
		Do("stick 0.3 0.2");
		Assert.False(Lit("arrowYp"));

		Do("mouse 1100 740");
		Assert.True(GamePause.GamePaused);
	}

	[Fact]
	public void CameraButtonsStepWithWrapAndLock()
	{
		Level(1);
		Do("mouse 50 740");
		Assert.Equal(3, CameraController.campos);
		// A second press at once leaves campos unchanged, because the camera buttons are locked
		// for a while. The test then waits 0.32 s, 16 frames, before a press that must count.
		Do("mouse 50 740");
		Assert.Equal(3, CameraController.campos);
		Do("wait 0.32", "mouse 50 740");
		Assert.Equal(0, CameraController.campos);
		Do("wait 0.32", "touch 200 740");
		Assert.Equal(3, CameraController.campos);
		Do("touch 200 740", "key space");
		Assert.Equal(0, CameraController.campos);

		// 100 frames let the camera's easing settle on bottomObj's height and depth.
		Do("axis Horizontal 1", "wait 2");
		Transform camera = Find("Camera").transform;
		Vector3 view = Find("bottomObj").transform.position;
		Quaternion turn = Quaternion.Euler(25, 0, 0);
		Assert.True(System.Math.Abs(camera.position.z - view.z) < 0.01f && System.Math.Abs(camera.position.y - view.y) < 0.01f);
		// The absolute dot product compares the two rotations whatever their sign, since q and -q
		// are the same turn. A value near 1 means a 25 degree tilt.
		Assert.True(System.Math.Abs(camera.rotation.x * turn.x + camera.rotation.y * turn.y + camera.rotation.z * turn.z + camera.rotation.w * turn.w) > 0.9999f);
		Assert.True(Ball().x > 10 && System.Math.Abs(Find("CameraPivot").transform.position.x - Ball().x) < 0.5f);
	}

	[Fact]
	public void TriggersScoreSwitchBallAndPush()
	{
		Level(1);
		// The first hit hides the pickup and disables its collider, so Do drops the second hit.
		Do("hit pickup1", "hit pickup1");
		Assert.Equal(80, GameController.tempScore);
		Assert.Equal("80", Find("ScoreText").guiText.text);
		Assert.False(Find("pickup1").renderer.enabled || Find("pickup1").collider.enabled);
		Assert.True(Find("pickup1glow").particleSystem.isPlaying);

		Rigidbody body = Find("Player").rigidbody;
		Do("hit Paper_mat");
		Assert.Equal("ballPaper", body.renderer.material.name);
		Assert.True(body.mass == 1.5f && body.drag == 8f && body.angularDrag == 0f);
		Assert.True(Find("glow_paper").particleSystem.isPlaying && !Find("Paper_mat").renderer.enabled);
		Do("hit Default_mat");
		Assert.Equal("ballDefault", body.renderer.material.name);
		Assert.True(body.mass == 4f && body.drag == 1.1f && body.angularDrag == 0.38f);
		Assert.True(Find("glow_default").particleSystem.isPlaying && !Find("Default_mat").collider.enabled);

		Do("hit jmp");
		Assert.True(Velocity().y > 5);
		float before = Velocity().z;
		Do("hit jmpZnegativeMedium");
		float medium = Velocity().z;
		Do("hit jmpZnegative");
		// jmpZnegative pushes back harder: the drop it makes in z velocity is more than three
		// times that of jmpZnegativeMedium.
		Assert.True(before > medium && medium - Velocity().z > 3 * (before - medium));

		Do("hit DeathPlane");
		Assert.True(EndOfLevel.PlayerDied);
	}

	[Fact]
	public void BumpersGearAndAnimatedTexture()
	{
		Level(1);
		Do("hit pinballPositiveX", "hit pinballPositiveZ");
		Assert.True(Velocity().x > 10 && Velocity().z > 10);
		// Each negative bumper is hit twice, to bring the velocity from above 10 to below -10.
		Do("hit pinballNegativeX", "hit pinballNegativeX", "hit pinballNegativeZ", "hit pinballNegativeZ");
		Assert.True(Velocity().x < -10 && Velocity().z < -10);

		Do("hit ChamferBox008");
		Assert.True(Find("gear").animation.isPlaying);

		Material water = Find("Water").renderer.material;
		Vector2 first = water.GetTextureOffset("_MainTex");
		Do("wait 0.1");
		Vector2 next = water.GetTextureOffset("_MainTex");
		// The offset steps through quarters, ten steps a second. For example, at Time.time 0.26,
		// (int)2.6 % 4 is 2, so x is 0.5, while y stays 0.75.
		Assert.Equal(((int)(Time.time * 10) % 4) * 0.25f, next.x);
		Assert.Equal(0.75f, next.y);
		Assert.NotEqual(first.x, next.x);
	}

	[Fact]
	public void PauseMenuVolumeAndResume()
	{
		Level(1);
		Do("mouse 1100 740");
		Assert.True(GamePause.GamePaused && GameController.ShowAds);
		// With timeScale at 0 the host skips FixedUpdate and the body step, so holding Vertical
		// does not move the ball.
		Assert.Equal(0, Time.timeScale);
		Vector3 ball = Ball();
		Do("axis Vertical 1", "mouse 630 210");
		Assert.Equal(ball, Ball());
		// The release over the slider sets the listener volume at once. The saved volume stays 0
		// until resume stores it.
		Assert.Equal(0.505f, AudioListener.volume, 3);
		Assert.Equal(0f, PlayerPrefs.GetFloat("volume"));

		Do("axis Vertical 0", "mouse 640 610");
		Assert.False(GamePause.GamePaused);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(0.505f, PlayerPrefs.GetFloat("volume"), 3);
		log.GetStringBuilder().Clear();
		Do("wait 0.02");
		// The banner is hidden on the frame after resume.
		Assert.Contains("hide banner", log.ToString());
		Assert.False(GameController.ShowAds);
	}

	[Fact]
	public void PauseMenuRestartMainMenuAndExit()
	{
		Level(4);
		// 640 420 is the restart button: the same level reloads, with the score and pickups reset
		// and time running again.
		Do("key space", "hit pickup1", "wait 0.5", "mouse 1100 740", "mouse 640 420", "wait 0.02");
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(2, CameraController.campos);
		Assert.Equal(0, GameController.tempScore);
		Assert.True(Find("pickup1").renderer.enabled);
		Assert.Equal(1, Time.timeScale);

		// 640 520 opens the main menu, and 640 320 below quits.
		Do("mouse 1100 740", "mouse 640 520");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);

		Level(4);
		Do("mouse 1100 740", "mouse 640 320");
		Assert.True(Host.quit);
	}
}
