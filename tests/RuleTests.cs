using System.Collections.Generic;
using System.Linq;
using Xunit;

// The rules that the game's play rests on.
public class RuleTests : Game
{
	// The start's ball takes a speed of 10 a unit of force; one physics step has damped it since.
	[Theory]
	[InlineData(2, 0.2f)]
	[InlineData(4, 0.8f)]
	[InlineData(10, 2.2f)]
	public void ChargeOfUpTo1Point3Hits0Point2AndUpTo1Point7Hits0Point8(int frames, float force)
	{
		Level(1);
		Run($"hold 1100 620 {frames}", "release");
		Assert.Equal(force, Find("ball").rigidbody.velocity.z * 1.02f / 10, 2);
	}

	[Fact]
	public void ChargeRunsUpToAboutFiveThenBackDownToAboutOneAndUpAgain()
	{
		Level(1);
		List<float> charge = new List<float>();
		for (int frame = 0; frame < 80; frame++)
		{
			Run("hold 1100 620 1");
			charge.Add(shooterScript.PressTime);
		}
		int top = charge.IndexOf(charge.Max());
		Assert.InRange(charge[top], 5, 5.2f);
		Assert.InRange(charge.Skip(top).Min(), 0.8f, 1.05f);
		Assert.True(charge[79] > charge.Skip(top).Min() + 0.5f);
	}

	[Theory]
	[InlineData("on", true)]
	[InlineData("On", false)]
	public void TileOpensOnlyForExactlyOn(string stored, bool open)
	{
		UnityEngine.PlayerPrefs.SetString("2", stored);
		Run("click 1100 470");
		Assert.Equal(open, Shows("button level 2 "));
		Assert.Equal(!open, Shows("texture lockScreenTexture (450, 270"));
	}

	[Fact]
	public void HighScoreIsKeptUnlessBeaten()
	{
		UnityEngine.PlayerPrefs.SetFloat("Level1_high_score", 119);
		Level(1);
		Run("hold 1100 620 15", "release", "wait 80");
		Assert.True(Shows("label \"HIGHSCORE: 119\""));
		Assert.Equal(119, UnityEngine.PlayerPrefs.GetFloat("Level1_high_score"));
		UnityEngine.PlayerPrefs.SetFloat("Level1_high_score", 100);
		Run("wait 1");
		Assert.Equal(118, UnityEngine.PlayerPrefs.GetFloat("Level1_high_score"));
	}

	// Menu, Retry and Next each open the level after; Next on the last level returns to the main menu.
	[Theory]
	[InlineData(1, 430, "mainMenu", "button play")]
	[InlineData(1, 660, "level1", "button power")]
	[InlineData(20, 890, "mainMenu", "button play")]
	public void ClearedScreenButtonsUnlockTheNextLevel(int level, int x, string scene, string shown)
	{
		Level(level);
		Run("hold 1100 620 15", "release", "wait 80", $"click {x} 570");
		Assert.Equal(scene, Scene);
		Assert.Equal("on", UnityEngine.PlayerPrefs.GetString((level + 1).ToString()));
		Assert.True(Shows(shown));
	}
}
