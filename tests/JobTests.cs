// One test for each job of the game script, through the real controller in the example's scene and
// the stand-in's frames, then the rules that the jobs rest on.
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test builds a fresh Host, drives it with the commands a player would type, and reads
/// results from the report text and the controller's static fields.
/// </summary>
public class JobTests
{
	/// <summary>
	/// The fire button's point, counted from the top left of the 1280 by 720 screen; Input sees it
	/// at y 160 after the frame's flip.
	/// </summary>
	private const string fire = "tap 1180 560";

	private const string scope = "tap 1190 400";

	private const string pause = "tap 50 35";

	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every test: stored prefs, the
	/// platform and the static score outlive a test, and the assembly attribute keeps tests from
	/// running at once because they share that state.
	/// </summary>
	public JobTests()
	{
		PlayerPrefs.DeleteAll();
		Application.platform = RuntimePlatform.Android;
		SniperShooterController.score = 0;
	}

	/// <summary>
	/// Whole-word matches only, so FireSound counts once in "FireSound, shellSound" and a longer
	/// name containing it does not count.
	/// </summary>
	private static int Count(string report, string sound)
	{
		return Regex.Matches(report, "\\b" + sound + "\\b").Count;
	}

	[Fact]
	public void StartClearsTheScoreOnLevelOneOnlyAndTurnsTheRadarOnLater()
	{
		// Set before level 2 loads, to show that only a level 1 start zeroes it.
		SniperShooterController.score = 8;
		Host host = new Host(2);
		Assert.Equal(8, SniperShooterController.score);
		Assert.Equal(1000f, SniperShooterController.currentHealth);
		Assert.Contains("header_bg", host.Report());
		Assert.False(host.controller.radarobject1.activeSelf);
		host.Do("wait 0.02");
		Assert.True(host.controller.radarobject1.activeSelf);
		new Host(1);
		Assert.Equal(0, SniperShooterController.score);
	}

	[Fact]
	public void SoundIsOnUnlessStoredOff()
	{
		Host host = new Host(1);
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(3f, AudioListener.volume);
		Assert.True(host.controller.heliAudio.activeSelf);
		PlayerPrefs.SetString("SoundOn", "False");
		host = new Host(1);
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(host.controller.heliAudio.activeSelf);
	}

	[Fact]
	public void ATouchOnTheFireButtonShootsAndOneElsewhereDoesNot()
	{
		Host host = new Host(1);
		// 600, 600 lies off the fire button, so nothing is shot.
		Assert.DoesNotContain("FireSound", host.Do("tap 600 600"));
		Assert.Contains("FireSound, shellSound", host.Do(fire));
		Assert.True(host.controller.GunMachine.animation.IsPlaying("Fire"));
	}

	[Fact]
	public void TheThirtiethShotReloadsAndHoldsFireAndTheScopeForThreeToFourSeconds()
	{
		Host host = new Host(1);
		// 5 seconds are 250 frames of a held press, yet exactly 30 shots sound, followed by one
		// reload.
		string burst = host.Do("hold 1180 560 5");
		Assert.Equal(30, Count(burst, "FireSound"));
		Assert.Equal(1, Count(burst, "ReloadSound"));
		Assert.True(host.controller.GunMachine.animation.IsPlaying("Reload"));
		// 2.6 more seconds of holding bring no shot, and a scope tap during the reload leaves
		// isSnipper false; within 1.2 seconds after that a shot sounds again.
		Assert.DoesNotContain("FireSound", host.Do("hold 1180 560 2.6"));
		host.Do(scope);
		Assert.False(SniperShooterController.isSnipper);
		Assert.Contains("FireSound", host.Do("hold 1180 560 1.2"));
	}

	[Fact]
	public void TheWindowsEditorFiresOnAMousePressOnTheButton()
	{
		// Set before the Host is built, so the very first frame already runs as the editor.
		Application.platform = RuntimePlatform.WindowsEditor;
		Host host = new Host(1);
		// hold gives a press with no click, so only the mouse-button path can fire; 0.2 seconds
		// are 10 frames.
		Assert.DoesNotContain("FireSound", host.Do("hold 600 600 0.2"));
		string pressed = host.Do("hold 1180 560 0.2");
		Assert.Contains("FireSound", pressed);
		// Rects print with one decimal, so the fire button's drawn rect begins "shoot (1104.4,
		// 499"; the prefix leaves the rest unchecked.
		Assert.Contains("shoot (1104.4, 499", pressed);
	}

	[Fact]
	public void AMissDoesNothingMoreAndAShotEnemyScoresDiesSpeaksAndIsRemoved()
	{
		Host host = new Host(1);
		// With nothing in the crosshair, the shot plays exactly these two sounds.
		Assert.Equal("FireSound, shellSound", Regex.Match(host.Do(fire), "played: (.*)").Groups[1].Value);
		host.Do("wait 0.2");
		host.Do("target Enemy1");
		GameObject enemy = GameObject.Find("Enemy1");
		// Any of hit1 to hit5 counts.
		Assert.Matches("hit[1-5]", host.Do(fire));
		Assert.Equal(1, SniperShooterController.score);
		Assert.True(SniperShooterController.isPlayeAttack);
		Assert.True(enemy.animation.IsPlaying("Daying_on_belt"));
		// By 2.5 seconds Find no longer returns the enemy.
		host.Do("wait 2.5");
		Assert.Null(GameObject.Find("Enemy1"));
	}

	[Theory]
	[InlineData("Enemy1", 1)]
	[InlineData("Enemy2", 10)]
	[InlineData("Enemy3", 10)]
	[InlineData("TopEnemy", 1)]
	public void ADyingEnemyScoresOnce(string tag, int points)
	{
		Host host = new Host(1);
		host.Do("target " + tag);
		host.Do(fire);
		host.Do("wait 0.2");
		// A second shot into the dying enemy still fires once but adds nothing, so the score
		// equals one kill's points.
		Assert.Equal(1, Count(host.Do(fire), "FireSound"));
		Assert.Equal(points, SniperShooterController.score);
	}

	[Fact]
	public void EveryFifthHitOnEitherHeliEnemyKillsForThirty()
	{
		Host host = new Host(1);
		host.Do("target HeliStandingEnemy");
		// Shots one and two hit the standing enemy; the sitting one, added before shot three, is
		// nearer and takes shots three to five, so the fifth hit, which kills for 30, is counted
		// across both tags.
		for (int i = 0; i < 4; i++)
		{
			if (i == 2)
			{
				host.Do("target HeliSittingEnemy");
			}
			host.Do(fire);
			host.Do("wait 0.2");
		}
		Assert.Equal(0, SniperShooterController.score);
		host.Do(fire);
		Assert.Equal(30, SniperShooterController.score);
		Assert.True(GameObject.Find("HeliSittingEnemy").animation.IsPlaying("Daying_squat"));
		Assert.False(GameObject.Find("HeliStandingEnemy").animation.isPlaying);
	}

	[Theory]
	[InlineData("Metal", "metalSound", "+metalEffect(Clone)")]
	[InlineData("Wood", "woodSound", "+woodEffect(Clone)")]
	[InlineData("Concrete", "concreteSound", "+concreteEffect(Clone)")]
	[InlineData("Water", "waterSound", "+waterEffect(Clone)")]
	[InlineData("EnemyHeli", "metalSound", "+enemyHeliSmoke")]
	[InlineData("Drum", "explosionSound", "+drumExplosionEffect(Clone)")]
	[InlineData("Noofdrum", "explosionSound", "+HighdrumExplosionEffect(Clone)")]
	public void ASurfaceShowsItsEffectAndSound(string tag, string sound, string effect)
	{
		Host host = new Host(1);
		host.Do("target " + tag);
		string shot = host.Do(fire);
		Assert.Contains(sound, shot);
		Assert.Contains(effect, shot);
		// Only Drum and Noofdrum end in "rum": for them a drumFireEffect copy appears within 0.5
		// seconds and the target leaves the scene, while other targets stay.
		Assert.Equal(tag.EndsWith("rum"), host.Do("wait 0.5").Contains("+drumFireEffect(Clone)"));
		Assert.Equal(tag.EndsWith("rum"), GameObject.Find(tag) == null);
	}

	[Fact]
	public void TheScopeZoomsWithAMarkerThatTurnsGreenAndToggledBackShowsTheCrosshair()
	{
		Host host = new Host(1);
		host.Do(scope);
		// timeleft is set by hand to choose the marker: 1.5 shows scopered, 1 shows scopegreen.
		host.controller.timeleft = 1.5f;
		string scoped = host.Do("wait 0.02");
		Assert.Equal(5f, host.controller.camera.fieldOfView);
		Assert.Contains("texsnipperPointer", scoped);
		Assert.Contains("scopered", scoped);
		// The trailing space matches texSnipper followed by its rect, not a longer name that
		// begins the same way.
		Assert.Contains("texSnipper ", scoped);
		host.controller.timeleft = 1f;
		Assert.Contains("scopegreen", host.Do("wait 0.02"));
		string back = host.Do(scope);
		Assert.Equal(35f, host.controller.camera.fieldOfView);
		Assert.Contains("texTargetPointer", back);
	}

	[Fact]
	public void TheHudShowsScoreBestAndAHealthBarThatFollowsMaxHealth()
	{
		PlayerPrefs.SetInt("bestScore", 20);
		Host host = new Host(1);
		string hud = host.Do("health 500");
		Assert.Contains("header_bg", hud);
		// A label reports as its quoted text and then its style name: score 0 and best 20, both in
		// custom13.
		Assert.Contains("\"0\" custom13", hud);
		Assert.Contains("\"20\" custom13", hud);
		Assert.Contains("redcross", hud);
		Assert.Contains("lifebar_upper (165.6, 7.2, 116.6, 61.2)", hud);
	}

	[Fact]
	public void PauseStopsTheTimerAndMutesThenResumesRestartsOrLeaves()
	{
		Host host = new Host(3);
		SniperShooterController.score = 25;
		host.Do("wait 0.1");
		Assert.Contains("layout_pause", host.Do(pause));
		Assert.Equal(0f, AudioListener.volume);
		Assert.False(host.controller.radarobject1.activeSelf);
		Assert.False(host.controller.heliAudio.activeSelf);
		float tim = SniperShooterController.tim;
		// While paused, this tap sets Sliderval to 10 and tim does not move.
		host.Do("tap 242 504");
		Assert.Equal(tim, SniperShooterController.tim);
		Assert.Equal(10f, SniperShooterController.Sliderval);
		// 700 across, at 350, 450 and 230 down, are resume, restart and leave; leaving asks for
		// level 0.
		host.Do("tap 700 350");
		Assert.False(SniperShooterController.isPause);
		Assert.Equal(3f, AudioListener.volume);
		Assert.True(host.controller.heliAudio.activeSelf);
		host.Do(pause);
		host.Do("tap 700 450");
		// A restart on level 3 replays from 18, the score level 2 clears with.
		Assert.Equal(18, SniperShooterController.score);
		Assert.Equal(3, Application.loadedLevel);
		Assert.False(SniperShooterController.isPause);
		host.Do(pause);
		host.Do("tap 700 230");
		Assert.True(host.menu);
	}

	[Fact]
	public void WithSoundStoredOffResumeRestartAndNextStillWork()
	{
		PlayerPrefs.SetString("SoundOn", "False");
		Host host = new Host(2);
		host.Do("wait 0.1");
		host.Do(pause);
		host.Do("tap 700 350");
		Assert.True(host.controller.radarobject1.activeSelf);
		host.Do(pause);
		host.Do("tap 700 450");
		Assert.False(SniperShooterController.isPause);
		SniperShooterController.score = 5;
		// health 0 ends the run; 650, 290 restarts with full health and level 2's replay score of
		// 8.
		host.Do("health 0");
		host.Do("tap 650 290");
		Assert.Equal(1000f, SniperShooterController.currentHealth);
		Assert.Equal(8, SniperShooterController.score);
		SniperShooterController.score = 18;
		// A wait of 2.1 seconds is enough for the success screen; 730, 216 then moves from level 2
		// to level 3.
		host.Do("wait 2.1");
		host.Do("tap 730 216");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void GameOverSavesTheBestScoreShowsItsScreenAndLeavesForTheMenu()
	{
		Host host = new Host(1);
		SniperShooterController.score = 5;
		Assert.Contains("bg_gameover", host.Do("health 0"));
		Assert.True(SniperShooterController.playerDead);
		Assert.False(host.controller.Player_Gun.activeSelf);
		Assert.False(host.controller.AudioSource1.activeSelf);
		Assert.True(host.controller.AudioSource2.activeSelf);
		Assert.Equal(5, PlayerPrefs.GetInt("bestScore"));
		host.Do("tap 500 460");
		Assert.True(host.menu);
	}

	[Fact]
	public void ANewRunKeepsAHigherStoredBest()
	{
		PlayerPrefs.SetInt("bestScore", 20);
		// The static best is cleared before each run, so only the stored value can keep 20.
		SniperShooterController.bestScore = 0;
		Host host = new Host(1);
		SniperShooterController.score = 3;
		host.Do("health 0");
		Assert.Equal(20, PlayerPrefs.GetInt("bestScore"));
		SniperShooterController.bestScore = 0;
		host = new Host(1);
		SniperShooterController.score = 25;
		host.Do("health 0");
		Assert.Equal(25, PlayerPrefs.GetInt("bestScore"));
	}

	[Fact]
	public void EightKillsOnLevelOneClearItAndNextCarriesTheScore()
	{
		Host host = new Host(1);
		for (int i = 0; i < 8; i++)
		{
			host.Do("target Enemy1");
			host.Do(fire);
			host.Do("wait 0.2");
		}
		// The success screen has not appeared 2 seconds after the last shot, counting the loop's
		// final wait, but has 0.3 seconds later.
		Assert.DoesNotContain("bg_successful", host.Do("wait 1.8"));
		Assert.Contains("bg_successful", host.Do("wait 0.3"));
		Assert.Equal("True", PlayerPrefs.GetString("level1cleared"));
		host.Do("tap 730 216");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(8, SniperShooterController.score);
	}

	[Theory]
	[InlineData(1, 8, 0)]
	[InlineData(2, 18, 8)]
	[InlineData(3, 30, 18)]
	[InlineData(4, 45, 30)]
	[InlineData(5, 65, 45)]
	public void OnlyTheExactTargetClearsALevelAndARestartReplaysFromTheLevelBefore(int level, int target, int replay)
	{
		// One point over the level's target does not clear it, the exact target does; replay is
		// the previous row's target, and 0 for level 1.
		Host host = new Host(level);
		SniperShooterController.score = target + 1;
		Assert.DoesNotContain("bg_successful", host.Do("wait 2.1"));
		SniperShooterController.score = target;
		Assert.Contains("bg_successful", host.Do("wait 2.1"));
		Assert.Equal("True", PlayerPrefs.GetString("level" + level + "cleared"));
		host.Do("health 0");
		host.Do("tap 650 290");
		Assert.Equal(level, Application.loadedLevel);
		Assert.Equal(replay, SniperShooterController.score);
	}

	[Fact]
	public void OtherScriptsShakeAndStopItRepositionTheCameraAndHitThePlayer()
	{
		Host host = new Host(1);
		host.Do("send Shake");
		host.Do("send Shake");
		// Two Shakes leave Player at y 0.16, to three decimals.
		Assert.Equal(0.16f, GameObject.Find("Player").transform.localPosition.y, 3);
		// A Shake scheduled 0.1 seconds ahead is followed by StopShake, and the exact y after 0.2
		// seconds is asserted.
		host.controller.Invoke("Shake", 0.1f);
		host.Do("send StopShake");
		host.Do("wait 0.2");
		Assert.Equal(0.392745f, GameObject.Find("Player").transform.localPosition.y);
		host.Do("send CameraRepositioning");
		Assert.Equal(0.9070835f, GameObject.Find("Main Camera").transform.localPosition.y);
		Assert.Equal(1.294332f, GameObject.Find("heliInterier").transform.localPosition.y);
		Assert.Contains("playerGotHit", host.Do("send PlayerGotHit"));
	}
}
