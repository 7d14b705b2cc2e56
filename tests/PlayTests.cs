/*
 * Plays the game as a player would, through Program.Command, from the fresh start that the Game
 * base class gives every test, and checks what each run leaves behind: the loaded scene, static
 * fields of the scripts, the sound and ad lines printed, the GUI items of the last frame and where
 * objects stand. Each frame is 0.02 s of game time, so the frame counts in waits and holds are
 * times: 50 frames make one second.
 */
using UnityEngine;
using Xunit;

// One test for each thing the game does, played from the start.
public class PlayTests : Game
{
	[Fact]
	public void PlayOpensTheLevelGridAndLevelOneLoads()
	{
		Run("click 1100 470");
		Assert.Equal(1, mainMenu.ScreenNo);
		Run("click 250 300");
		Assert.Equal("level1", Scene);
	}

	[Fact]
	public void MainMenuPlaysMusicTogglesSettingsOpensThePageAndQuits()
	{
		// Each sound placeholder is named after the field it fills, so bdSound here, like the
		// other clip names in these tests, is a script's field name; Printed still holds what the
		// start printed.
		Assert.Contains("sound: bdSound looped", Printed);
		Assert.Contains("ads: banner shown", Printed);
		// Turning the music off stops it and stores 1 under music; turning it on again replays it
		// and stores 0.
		Assert.Contains("sound: music stopped", Run("click 1100 700"));
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.Contains("sound: bdSound looped", Run("click 1100 700"));
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Run("click 1180 130");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Run("click 1100 580");
		Assert.True(Shows("button close page"));
		Run("click 640 400");
		Assert.True(Shows("button play"));
		Run("escape");
		Assert.True(Shows("button quit"));
		Run("click 635 450");
		Assert.False(Shows("button quit"));
		// Escape opens the quit dialog again, and this time the second click sets Engine.quit.
		Run("escape", "click 635 590");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void LevelGridTurnsPagesShowsLocksAndGoesBack()
	{
		PlayerPrefs.SetString("12", "on");
		Run("click 1100 470");
		// Shows matches by prefix, so the space after the number keeps level 1 from also matching
		// level 10 to level 19; with only key 12 set, level 2 stays locked.
		Assert.True(Shows("button level 1 "));
		Assert.False(Shows("button level 2 "));
		Assert.True(Shows("texture lockScreenTexture (450, 270"));
		// (1180, 400) is the same next-page click that Game.Level uses for levels 11 to 20.
		Run("click 1180 400");
		Assert.True(Shows("button level 12 "));
		Assert.False(Shows("button level 1 "));
		Run("click 80 400");
		Assert.True(Shows("button level 1 "));
		Run("click 150 700");
		Assert.Equal(0, mainMenu.ScreenNo);
		Run("click 1100 470", "escape");
		Assert.Equal(0, mainMenu.ScreenNo);
		Assert.Contains("sound: menu_click_sound once", Run("click 1100 470", "click 1180 400", "click 440 300"));
		Assert.Equal("level12", Scene);
	}

	[Fact]
	public void HoldingPowerChargesAndReleaseHitsTheBallAwayFromTheCamera()
	{
		Level(1);
		Run("hold 1100 620 10");
		Assert.Equal(2.2f, shooterScript.PressTime, 3);
		Assert.True(Shows("texture progressInnerr (1100, 575, 38, -129"));
		Assert.Contains("sound: hitSound once", Run("release"));
		Vector3 velocity = Find("ball").rigidbody.velocity;
		Assert.Equal(0, velocity.x, 3);
		Assert.InRange(velocity.z, 21, 22);
		// Only x and y of the rect are checked, since Shows compares prefixes.
		Assert.True(Shows("label \"1\" (110, 93"));
		Assert.False(Find("pointer").gameObject.activeSelf);
		Run("hold 1100 620 5");
		Assert.Equal(1, shooterScript.PressTime);
	}

	[Fact]
	public void BallStopsThenThePointerReturnsForTheNextStroke()
	{
		Level(1);
		Run("hold 1100 620 4", "release", "wait 100");
		// The drag in Engine.Step only divides the speed by 1.02 each frame when drag is 1, so
		// damping alone never gives an exact zero; this assertion needs the ball to have stopped
		// outright.
		Assert.Equal(0, Find("ball").rigidbody.velocity.magnitude);
		Assert.False(shooterScript.buttonRelease2);
		Assert.False(Find("pointer").gameObject.activeSelf);
		// The next 80 frames are 1.6 s, after which the pointer is shown again.
		Run("wait 80");
		Assert.True(Find("pointer").gameObject.activeSelf);
		Assert.Contains("sound: hitSound once", Run("hold 1100 620 4", "release"));
		Assert.True(Shows("label \"2\" (110, 93"));
	}

	[Fact]
	public void CameraFollowsTheBallAndOrbitsByDragAndArrowKeys()
	{
		Level(1);
		Run("drag 640 400 10 15");
		// The camera starts at (0, 5, −12), behind the ball at the origin; 15 frames of dragging
		// by 10 take it a quarter turn round, to (−12, 5, 0).
		AssertCamera(-12, 5, 0);
		Run("drag 1090 700 10 15");
		// A drag that starts at (1090, 700) leaves the camera where it was.
		AssertCamera(-12, 5, 0);
		Run("right 90");
		// 90 frames of the right arrow key turn it another quarter, to (0, 5, 12).
		AssertCamera(0, 5, 12);
		Run("hold 1100 620 10", "release", "drag 640 400 10 15", "wait 20");
		Vector3 ball = Find("ball").position;
		// Seen from +z, the ball hit away from the camera travels toward −z; the drag during its
		// flight does not turn the camera, which stays 12 behind it on z.
		Assert.True(ball.z < -10);
		AssertCamera(0, 5, ball.z + 12);
	}

	static void AssertCamera(float x, float y, float z)
	{
		Vector3 camera = Find("camera").position;
		Assert.Equal(x, camera.x, 2);
		Assert.Equal(y, camera.y, 2);
		Assert.Equal(z, camera.z, 2);
	}

	[Fact]
	public void HudShowsTheClockInMinutesAndPaddedSecondsAndTheStrokes()
	{
		Level(1);
		Assert.True(Shows("label \"01:59\""));
		// 2720 frames of 0.02 s are 54.4 s of game time, and the seconds keep two digits.
		Run("wait 2720");
		Assert.True(Shows("label \"01:05\""));
		Assert.True(Shows("label \"0\" (110, 93"));
	}

	[Fact]
	public void PauseFreezesTheGameAndOffersResumeRestartAndMainMenu()
	{
		Level(1);
		Run("hold 1100 620 10", "release");
		string paused = Run("click 645 80");
		Assert.Contains("ads: Heyzap interstitial", paused);
		Assert.Contains("ads: banner shown", paused);
		Assert.True(Shows("button resume"));
		Vector3 ball = Find("ball").position;
		float clock = cameraScript.GameTime;
		Run("wait 10");
		// The ball and the clock can only stand still over ten frames if Time.deltaTime is 0,
		// which makes Engine.Step return at once.
		Assert.Equal(ball.z, Find("ball").position.z);
		Assert.Equal(clock, cameraScript.GameTime);
		Run("click 635 365");
		Assert.True(Find("ball").position.z > ball.z);
		// Two clicks on the pause button pause and then resume, which leaves timeScale at 1.
		Run("click 645 80", "click 645 80");
		Assert.Equal(1, Time.timeScale);
		Run("escape");
		Assert.Equal(0, Time.timeScale);
		Run("click 635 475");
		// The restart reloads the level, so the ball is back at the origin.
		Assert.Equal(0, Find("ball").position.z);
		Assert.Equal(1, Time.timeScale);
		Run("escape", "click 635 585");
		Assert.Equal("mainMenu", Scene);
		Assert.True(Shows("button play"));
	}

	[Fact]
	public void HolingOutShowsTheScoreAndNextOpensTheNextLevel()
	{
		Level(1);
		string holed = Run("hold 1100 620 15", "release", "wait 80");
		Assert.Contains("sound: holeSound once", holed);
		Assert.Contains("ads: AdMob interstitial", holed);
		Assert.True(Shows("label \"SCORE: 118\""));
		Assert.True(Shows("label \"HIGHSCORE: 118\""));
		Assert.True(Shows("label \"STROKES: 1\""));
		Assert.Equal(118, PlayerPrefs.GetFloat("Level1_high_score"));
		// In the 150 frames after the score, the cleared sound plays and no second AdMob
		// interstitial appears.
		string later = Run("wait 150");
		Assert.Contains("sound: levelCleared2 once", later);
		Assert.DoesNotContain("AdMob", later);
		Run("click 890 570");
		Assert.Equal("level2", Scene);
		Assert.Equal("on", PlayerPrefs.GetString("2"));
	}

	[Fact]
	public void OutOfBoundsOrTheClockEndsTheRoundWithMenuAndRetry()
	{
		Level(1);
		// From the start position, right 90 puts the camera at (−12, 5, 0), so the shot away from
		// it heads toward +x, into the out-of-bounds box that runs from x 10 to 14.
		string over = Run("right 90", "hold 1100 620 15", "release", "wait 100");
		Assert.Contains("sound: levelFailure once", over);
		Assert.Contains("ads: AdMob interstitial", over);
		Assert.Equal(0, Time.timeScale);
		Run("click 635 400");
		Assert.Equal("level1", Scene);
		Assert.Equal(1, Time.timeScale);
		// 5950 frames are 119 s, long enough for the clock of the retried level to run out without
		// a stroke.
		Assert.Contains("sound: levelFailure once", Run("wait 5950"));
		Assert.True(Shows("button menu (510, 490"));
		Run("click 635 540");
		Assert.Equal("mainMenu", Scene);
		Assert.True(Shows("button play"));
	}

	[Fact]
	public void SettingsReachTheLevelsAndSurviveARestart()
	{
		Run("click 1100 700", "click 1180 130");
		Restart();
		Assert.DoesNotContain("sound:", Printed);
		Assert.True(Shows("button music off"));
		// A restart keeps the PlayerPrefs file, so both settings stay off; none of the menu, level
		// or end-of-round steps then print a sound line.
		string played = Level(1) + Run("hold 1100 620 15", "release", "wait 200", "click 660 570", "right 90", "hold 1100 620 15", "release", "wait 100");
		Assert.True(Shows("button retry (510, 350"));
		Assert.DoesNotContain("sound:", played);
		Restart();
		Run("click 1100 470");
		// Level 2 shows on the grid because holing out in level 1 unlocked it, and that unlock
		// also survives the restart.
		Assert.True(Shows("button level 2 "));
		Assert.Equal(118, PlayerPrefs.GetFloat("Level1_high_score"));
	}
}
