/*
 * Plays the game through the Play helper, one test per game job. Each test starts either from the
 * first level (new Play()) or from a race (Race()), then passes Run a list of step strings: button
 * and key names, axis values such as "Horizontal=-1", "hold"/"release", "wait" with seconds,
 * "touch" with two object names, and "click" with a GUI button's text. After those steps, the test
 * reads the engine's state through Get and Obj: renderer and active flags, transforms, texts,
 * textures, the loaded level and Engine.Live(). Run returns the same Play, so steps can be chained
 * and the test can go on after each group of asserts.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// Een korte test per taak van het spel (../shared/JOBS.md), gespeeld zoals een speler het speelt.
/// </summary>
public class JobTests
{
	/// <summary>
	/// The logo is still shown at 2.9 s and hidden by 3.1 s, so it must hide somewhere between
	/// those two times.
	/// </summary>
	[Fact]
	public void Job01_LogoHidesAfterThreeSecondsAndFire1OpensTheMenu()
	{
		Play play = new Play().Run("wait 2.9");
		Assert.True(Get<Renderer>("Logo").enabled);
		play.Run("wait 0.2");
		Assert.False(Get<Renderer>("Logo").enabled);
		play.Run("Fire1");
		Assert.Equal(1, Application.loadedLevel);
	}

	/// <summary>
	/// The xUnit Assert.Equal overload with a precision of 0 rounds both angles to whole degrees,
	/// so a value of 44.6 still counts as 45. The Where filter keeps only active objects that have
	/// a TextMesh, because a missing component converts to false.
	/// </summary>
	[Fact]
	public void Job02_StartMenuStepsTurnsShowsOneEntryAndChooses()
	{
		Play play = new Play().Run("Return", "", "Horizontal=-1");
		Assert.Equal(7, Get<Scene_Changer>("Scene_Changer").m_CurrentPosition);
		Assert.True(Get<AudioSource>("Scene_Changer").isPlaying);
		play.Run("wait 3");
		Assert.Equal(45, Get<Transform>("Main Camera").eulerAngles.y, 0);
		Assert.Equal(180, Get<Transform>("Plane_Info2").eulerAngles.y, 0);
		Assert.Equal(new[] { "Text_Exit2" }, Engine.Live().Where(o => o.active && o.GetComponent<TextMesh>()).Select(o => o.name));
		play.Run("Horizontal=1", "", "Horizontal=1", "Return");
		Assert.Equal("Controller1_Menu", Levels.Names[Application.loadedLevel]);
	}

	[Fact]
	public void Job03_ControlsScreenBeepsAndReturns()
	{
		Play play = new Play().Run("Return", "", "Horizontal=1", "Return", "");
		Assert.Equal("Controller1_Menu", Levels.Names[Application.loadedLevel]);
		Assert.True(Get<AudioSource>("Controller_Scene").isPlaying);
		play.Run("Return");
		Assert.Equal("Start_Menu", Levels.Names[Application.loadedLevel]);
	}

	[Fact]
	public void Job04_InfoScreenBeepsAndReturns()
	{
		Play play = new Play().Run("Return", "", "Horizontal=-1", "", "Horizontal=-1", "Return", "");
		Assert.Equal("Game_Info2_Menu", Levels.Names[Application.loadedLevel]);
		Assert.True(Get<AudioSource>("Info_Scene").isPlaying);
		play.Run("Fire1");
		Assert.Equal("Start_Menu", Levels.Names[Application.loadedLevel]);
	}

	[Fact]
	public void Job05_LoadingScreenWaitsFourSecondsForTheRace()
	{
		Play play = new Play().Run("Return", "", "Return", "");
		Assert.True(Get<AudioSource>("Loading_Scene").isPlaying);
		play.Run("wait 3.8", "Return");
		Assert.Equal("Load_Game1", Levels.Names[Application.loadedLevel]);
		Assert.Equal("Loading", Get<Renderer>("Plane").material.GetTexture("_MainTex").name);
		play.Run("wait 0.2");
		Assert.Equal("Continue", Get<Renderer>("Plane").material.GetTexture("_MainTex").name);
		play.Run("Return");
		Assert.Equal("ROD", Levels.Names[Application.loadedLevel]);
	}

	/// <summary>
	/// LateUpdate runs after the Update calls of the same frame, so Seen records the time scale
	/// that the pause script left for that frame.
	/// </summary>
	private class TimeScaleProbe : MonoBehaviour
	{
		public float Seen = -1;

		public void LateUpdate()
		{
			Seen = Time.timeScale;
		}
	}

	/// <summary>
	/// The car is read before Restart so that NotSame can show the scene was rebuilt rather than
	/// reset in place. The probe is added afterwards, so only the "escape" frames after the restart
	/// can set Seen to 0.
	/// </summary>
	[Fact]
	public void Job06_PauseMenuStopsTimeAndItsButtonsWork()
	{
		Play play = Race().Run("P", "");
		Assert.True(Get<Renderer>("Menu").enabled);
		Assert.True(Screen.showCursor);
		Assert.Equal(0, Time.timeScale);
		play.Run("click Back to game", "");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Get<Renderer>("Menu").enabled);
		GameObject car = Obj("DodgePlayer");
		play.Run("P", "click Restart", "");
		Assert.NotSame(car, Obj("DodgePlayer"));
		Assert.False(Get<Menu>("Menu").MenuActive);
		TimeScaleProbe probe = Obj("PauseGame").AddComponent<TimeScaleProbe>();
		play.Run("", "escape");
		Assert.Equal(0, probe.Seen);
		play.Run("P", "click Quit");
		Assert.True(play.Host.Quit);
	}

	/// <summary>
	/// Fire1 is held for 1 s and the test then waits 10 s more, 11 s in all. By then weapons, the
	/// attack icon and the countdown text must all be off.
	/// </summary>
	[Fact]
	public void Job07_PlayerFiresBulletsForElevenSeconds()
	{
		Play play = Race();
		Assert.False(Get<Renderer>("FireTime").enabled);
		play.Run("touch AttackPad DodgePlayer");
		Assert.True(Get<Renderer>("AttackAct").enabled);
		Vector3 bar = Get<Transform>("FireBar").position;
		play.Run("hold Fire1", "wait 1", "release Fire1");
		Assert.Equal(16, Engine.Live().Count(o => o.name == "BulletPlayer"));
		Assert.Equal("9", Get<TextMesh>("FireTime").text);
		Assert.True(Get<Transform>("FireBar").position.x > bar.x);
		play.Run("wait 10");
		Assert.False(Get<CarStatus>("DodgePlayer").weaponsActivated);
		Assert.False(Get<Renderer>("AttackAct").enabled);
		Assert.Equal("", Get<TextMesh>("FireTime").text);
	}

	/// <summary>
	/// The test waits 1 s plus 10.1 s, 11.1 s in all, just past the eleven seconds of fire.
	/// </summary>
	[Fact]
	public void Job08_ComputerCarFiresWithoutButtons()
	{
		Play play = Race().Run("touch AttackPad Enemy_Red", "wait 1");
		Assert.Equal(16, Engine.Live().Count(o => o.name == "BulletRed"));
		play.Run("wait 10.1");
		Assert.False(Get<AI_CarStatus>("Enemy_Red").weaponsActivated);
	}

	[Fact]
	public void Job09_AttackPadArmsTheCrossingCar()
	{
		Race().Run("touch AttackPad Enemy_Black");
		Assert.True(Get<AI_CarStatus>("Enemy_Black").weaponsActivated);
		Assert.False(Get<AI_CarStatus>("Enemy_Red").weaponsActivated);
		Assert.True(Obj("AttackPad").GetComponents(typeof(AudioSource)).All(a => ((AudioSource)a).isPlaying));
	}

	/// <summary>
	/// Enemy_Green is armed for attack before it touches the DefencePad, so that second pad touch
	/// must not switch its shield on.
	/// </summary>
	[Fact]
	public void Job10_DefencePadShieldsUnlessAttackIsOn()
	{
		Race().Run("touch DefencePad DodgePlayer", "touch AttackPad Enemy_Green", "touch DefencePad Enemy_Green");
		Assert.True(Get<CarStatus>("DodgePlayer").defenceActivated);
		Assert.True(Get<Renderer>("DefenceAct").enabled);
		Assert.False(Get<AI_CarStatus>("Enemy_Green").defenceActivated);
	}

	/// <summary>
	/// Both cars start at 100, so one pad touch gives 100 + 50 = 150. The final "wait 1" after a
	/// fresh touch shows that the three-second icon timer starts again.
	/// </summary>
	[Fact]
	public void Job11_HealthPadAddsFiftyAndShowsTheIconThreeSeconds()
	{
		Play play = Race().Run("touch HealthPad DodgePlayer", "touch HealthPad Enemy_Green");
		Assert.Equal(150, Get<TakeDamage>("DodgePlayer").TotalHealth);
		Assert.Equal(150, Get<AI_TakeDamage>("Enemy_Green").TotalHealth);
		Assert.True(Get<Renderer>("HealthAct").enabled);
		play.Run("wait 3.1");
		Assert.False(Get<Renderer>("HealthAct").enabled);
		play.Run("touch HealthPad DodgePlayer", "wait 1");
		Assert.True(Get<Renderer>("HealthAct").enabled);
	}

	/// <summary>
	/// The spikes stand at 25° 3 s after the touch. The trigger is off at 3 + 7.1 = 10.1 s, and
	/// after 3 s more the spikes are back at 0°. A new touch then raises them again.
	/// </summary>
	[Fact]
	public void Job12_DeathPadRaisesTheSpikesForTenSeconds()
	{
		Play play = Race().Run("touch DeathPad DodgePlayer", "wait 3");
		Assert.True(Obj("DeathTrigger").active);
		Assert.True(Get<Renderer>("DeathAct").enabled);
		Assert.Equal(25, Get<Transform>("DeathSpikes").eulerAngles.z, 0);
		play.Run("wait 7.1");
		Assert.False(Obj("DeathTrigger").active);
		Assert.False(Get<Renderer>("DeathAct").enabled);
		play.Run("wait 3");
		Assert.Equal(0, Get<Transform>("DeathSpikes").eulerAngles.z, 0);
		play.Run("touch DeathPad DodgePlayer", "wait 1");
		Assert.True(Obj("DeathTrigger").active);
	}

	/// <summary>
	/// The gate icon is on at 3.3 s and off at 3.6 s, which brackets the three and a half seconds.
	/// The door's x angle is checked as a range, because eulerAngles only gives values from 0 to
	/// 360.
	/// </summary>
	[Fact]
	public void Job13_UnlockPadOpensTheGateForThreeAndAHalfSeconds()
	{
		Play play = Race().Run("touch UnlockPad DodgePlayer", "wait 3.3");
		Assert.True(Get<Renderer>("UnlockAct").enabled);
		Assert.InRange(Get<Transform>("PoortDeur").eulerAngles.x, 270, 300);
		play.Run("wait 0.3");
		Assert.False(Get<Renderer>("UnlockAct").enabled);
		play.Run("touch UnlockPad DodgePlayer", "wait 3");
		Assert.True(Get<Renderer>("UnlockAct").enabled);
		Assert.InRange(Get<Transform>("PoortDeur").eulerAngles.x, 270, 300);
		play.Run("wait 6");
		Assert.InRange(Get<Transform>("PoortDeur").eulerAngles.x, 340, 360);
	}

	/// <summary>
	/// Bullets from a 0.15 s burst are counted 7 s later. One is removed by a hit, which leaves a
	/// Spark. The last one is gone at 0.15 + 7 + 1.1 = 8.25 s, past eight seconds.
	/// </summary>
	[Fact]
	public void Job14_BulletsExpireAfterEightSecondsOrSparkOnAHit()
	{
		Play play = Race().Run("touch AttackPad DodgePlayer", "hold Fire1", "wait 0.15", "release Fire1", "wait 7");
		Assert.Equal(2, Engine.Live().Count(o => o.name == "BulletPlayer"));
		play.Run("touch BulletPlayer Enemy_Red");
		Assert.Equal(1, Engine.Live().Count(o => o.name == "BulletPlayer"));
		Assert.NotNull(Obj("Spark(Clone)"));
		play.Run("wait 1.1");
		Assert.Null(Obj("BulletPlayer"));
	}

	/// <summary>
	/// Fire2 is held for 0.55 s. The grenade still exists 2.9 s after release and has turned into
	/// Explosion_Player by 3.1 s.
	/// </summary>
	[Fact]
	public void Job15_GrenadeExplodesAfterThreeSeconds()
	{
		Play play = Race().Run("touch DefencePad DodgePlayer", "hold Fire2", "wait 0.55", "release Fire2", "wait 2.9");
		Assert.NotNull(Obj("GrenadePlayer(Clone)"));
		Assert.Null(Obj("Explosion_Player"));
		play.Run("wait 0.2");
		Assert.Null(Obj("GrenadePlayer(Clone)"));
		Assert.NotNull(Obj("Explosion_Player"));
	}

	/// <summary>
	/// The 3.6 s wait comes before the explosions are touched. Each explosion costs its target 100
	/// − 90 = 10 health and records 25 under the colour of the car that threw it.
	/// </summary>
	[Fact]
	public void Job16_ExplosionsDamageAndCreditTheirColour()
	{
		Play play = Race().Run("touch DefencePad Enemy_Green", "touch DefencePad Enemy_Black", "wait 3.6");
		play.Run("touch Explosion_Green Enemy_Red", "touch Explosion_Black DodgeCar");
		Assert.Equal(90, Get<AI_TakeDamage>("Enemy_Red").TotalHealth);
		Assert.Equal(90, Get<TakeDamage>("DodgePlayer").TotalHealth);
		Assert.Equal(25, Get<AI_TakeDamage>("Enemy_Green").m_DamageGreen);
		Assert.Equal(25, Get<AI_TakeDamage>("Enemy_Black").m_DamageBlack);
		Assert.Equal(25, Get<Stat_Damage>("Stats").GetPointsGreen());
	}

	/// <summary>
	/// A single ram costs the player 0.5 health (100 → 99.5), while both damage counters record 5.
	/// With health set to 0.5 beforehand, the next ram wrecks the car. After 0.5 + 4.6 = 5.1 s the
	/// wreck sits at y −500.
	/// </summary>
	[Fact]
	public void Job17_HitsCostHealthAndAWreckDropsAway()
	{
		Play play = Race().Run("touch Enemy_Red DodgePlayer");
		Assert.Equal(99.5f, Get<TakeDamage>("DodgePlayer").TotalHealth);
		Assert.Equal(5, Get<TakeDamage>("DodgePlayer").m_DamageRed);
		Assert.Equal(5, Get<AI_TakeDamage>("Enemy_Red").m_DamagePlayer);
		Get<TakeDamage>("DodgePlayer").SetHealth(0.5f);
		play.Run("touch Enemy_Black DodgePlayer", "wait 0.5");
		Assert.Equal(100, Get<TakeDamage>("DodgePlayer").m_DamageBlack);
		Assert.NotNull(Obj("WreckExplosion(Clone)"));
		Assert.Equal("YOUR DEATH!! ", Get<GUIText>("DeathText").text);
		Assert.True(Get<Rigidbody>("DodgePlayer").velocity.y > 0);
		play.Run("wait 4.6");
		Assert.Equal(-500, Get<Transform>("DodgePlayer").localPosition.y);
	}

	/// <summary>
	/// Touches waypoint 0, then crosses the start line twice, with waits of 10.1 s and 7.1 s
	/// between, so that the player has both laps counted before a test touches the finish.
	/// </summary>
	public static Play Laps(Play play)
	{
		return play.Run("touch Waypoint_0 DodgePlayer", "wait 10.1", "touch StartLine DodgePlayer", "wait 7.1", "touch StartLine DodgePlayer");
	}

	/// <summary>
	/// After the player passes waypoint 1 and Enemy_Green only waypoint 0, the player leads (1/4)
	/// and Enemy_Green is last (4). The finish screen is checked 2.1 s after the FinishLine touch.
	/// </summary>
	[Fact]
	public void Job18_RaceStandingsCountWaypointsAndLapsUpToTheFinish()
	{
		Play play = Race().Run("touch Waypoint_1 DodgePlayer", "touch Waypoint_0 Enemy_Green", "");
		Assert.Equal("POS: 1/4\nLAP: 0/2", Get<TextMesh>("LapPos").text);
		Assert.Equal(4, Get<SetPositionCsharp>("Enemy_Green").GetPos());
		Assert.Equal(2, Get<SetPositionCsharp>("Enemy_Black").GetPos());
		Laps(play);
		Assert.Equal("POS: 1/4\nLAP: 2/2", Get<TextMesh>("LapPos").text);
		Assert.False(Obj("Finished").active);
		play.Run("touch FinishLine DodgePlayer", "wait 2.1");
		Assert.True(Obj("Finished").active);
		Assert.False(Obj("HUD_All").active);
		Assert.False(Obj("LapPos").active);
	}

	/// <summary>
	/// The sign's width is read and then compared again one frame later to show that it animates.
	/// Steering right for 4 s turns the car back, which hides the sign and restores the normal
	/// arrow.
	/// </summary>
	[Fact]
	public void Job19_WrongWaySignShowsUntilTheCarTurnsBack()
	{
		Play play = Race().Run("hold Vertical=1", "wait 1", "touch WrongWay_0 DodgePlayer");
		Assert.True(Get<GUITexture>("WrongWaySign").enabled);
		Assert.True(Obj("WrongArrow_0").active);
		Assert.False(Obj("Arrow_0").active);
		float width = Get<GUITexture>("WrongWaySign").pixelInset.width;
		play.Run("");
		Assert.NotEqual(width, Get<GUITexture>("WrongWaySign").pixelInset.width);
		play.Run("hold Horizontal=1", "wait 4");
		Assert.False(Get<GUITexture>("WrongWaySign").enabled);
		Assert.True(Obj("Arrow_0").active);
	}

	/// <summary>
	/// At 1.8 s the sign shows and the car has not moved from the origin. By 2.1 s the car has been
	/// put back at (0, 1.5, 30), so the move happens in between.
	/// </summary>
	[Fact]
	public void Job20_OutOfBoundsPutsTheCarBackAfterTwoSeconds()
	{
		Play play = Race().Run("touch OutOfBounds DodgePlayer", "wait 1.8");
		Assert.True(Get<GUITexture>("OutOfBoundsSign").enabled);
		Assert.Equal(Vector3.zero, Get<Transform>("DodgePlayer").position);
		play.Run("wait 0.3");
		Assert.Equal(new Vector3(0, 1.5f, 30), Get<Transform>("DodgePlayer").position);
	}

	/// <summary>
	/// The expected needle angle is 60 / 1.1 + 2 ≈ 56.5°. The two rotations are compared by their
	/// quaternion dot product, which is 1 only when they are equal. The rear wheel needs only to
	/// have turned, while the front wheel must match GetTireRotation's y angle to 2 decimals.
	/// </summary>
	[Fact]
	public void Job21_DrivingMovesTheCarAndItsGauges()
	{
		Play play = Race();
		Vector3 bar = Get<Transform>("GearBar").position;
		Quaternion rear = Get<Transform>("WheelRL").rotation;
		play.Run("hold Vertical=1 Horizontal=-1", "wait 1.5");
		Car car = Get<Car>("DodgePlayer");
		Assert.Equal(60, car.GetSpeed(), 0);
		Assert.True(Get<Transform>("DodgePlayer").position.z > 5);
		Assert.True(Get<Transform>("DodgePlayer").eulerAngles.y > 300);
		Assert.Equal("2", Get<TextMesh>("Gear").text);
		Quaternion needle = Quaternion.Euler(-90, 60 / 1.1f + 2, 0), now = Get<Transform>("Needle").localRotation;
		Assert.Equal(1, needle.x * now.x + needle.y * now.y + needle.z * now.z + needle.w * now.w, 3);
		Assert.Equal(bar.x - 4, Get<Transform>("GearBar").position.x, 1);
		Assert.Equal(car.GetTireRotation().eulerAngles.y, Get<Transform>("WheelFL").eulerAngles.y, 2);
		Assert.NotEqual(rear, Get<Transform>("WheelRL").rotation);
	}

	/// <summary>
	/// Activation holds the attack icon and Activation2 the health or death icon; the latest pad
	/// touched takes Activation2. After 11 s both have run out and show no texture.
	/// </summary>
	[Fact]
	public void Job22_StatusIconsShowWhatIsOn()
	{
		Play play = Race().Run("");
		Assert.Null(Get<GUITexture>("Activation").texture);
		play.Run("touch AttackPad DodgePlayer", "touch HealthPad DodgePlayer", "");
		Assert.Equal("Attack", Get<GUITexture>("Activation").texture.name);
		Assert.Equal("Health", Get<GUITexture>("Activation2").texture.name);
		play.Run("touch DeathPad DodgePlayer", "");
		Assert.Equal("Death", Get<GUITexture>("Activation2").texture.name);
		play.Run("wait 11");
		Assert.Null(Get<GUITexture>("Activation").texture);
		Assert.Null(Get<GUITexture>("Activation2").texture);
	}

	/// <summary>
	/// The marker's x is the enemy's screen x minus 20, checked to one decimal, and its y is 555.
	/// After the player drives ahead for 4 s the enemy is behind, and the marker's y drops to 0.
	/// </summary>
	[Fact]
	public void Job23_EnemyMarkersFollowAheadAndDropWhenBehind()
	{
		Play play = Race().Run("");
		Rect marker = Get<GUITexture>("Marker_Enemy_Red").pixelInset;
		Assert.Equal(555, marker.y);
		Assert.Equal(Camera.main.WorldToScreenPoint(Get<Transform>("Enemy_Red").position).x - 20, marker.x, 1);
		play.Run("hold Vertical=1", "wait 4");
		Assert.Equal(0, Get<GUITexture>("Marker_Enemy_Red").pixelInset.y);
	}

	[Fact]
	public void Job24_PointsAndAimText()
	{
		Race().Run("touch Enemy_Red DodgePlayer");
		Assert.Equal("Points:5", Get<TextMesh>("Points").text);
		Assert.Equal("Aiming at: Enemy_Red\nhealth other: 99\nhealth me: 99", Get<GUIText>("AimText").text);
	}

	/// <summary>
	/// The player finishes after one ram from Enemy_Red, so the player's results row shows 5 points
	/// and 99 health. Health3 reads 100, as that car was never hit. Fire1 then goes back to
	/// Start_Menu.
	/// </summary>
	[Fact]
	public void Job25_ResultsRankTheCarsAndFire1GoesToTheMenu()
	{
		Play play = Laps(Race().Run("touch Enemy_Red DodgePlayer")).Run("touch FinishLine DodgePlayer", "wait 2.1");
		Assert.Equal("1st: You", Get<TextMesh>("Position1").text);
		Assert.Equal("Points: 5", Get<TextMesh>("Points1").text);
		Assert.Equal("Health: 99", Get<TextMesh>("Health1").text);
		Assert.StartsWith("2nd: ", Get<TextMesh>("Position2").text);
		Assert.Equal("Health: 100", Get<TextMesh>("Health3").text);
		play.Run("Fire1");
		Assert.Equal("Start_Menu", Levels.Names[Application.loadedLevel]);
	}

	/// <summary>
	/// The weapon objects receive Fire as a message, so this probe counts how many times each
	/// weapon actually fired.
	/// </summary>
	private class FireProbe : MonoBehaviour
	{
		public int Fired;

		public void Fire()
		{
			Fired++;
		}
	}

	/// <summary>
	/// Key 2 makes Weapon2 the active weapon and key 1 makes Weapon1 active again. A Fire1 after
	/// each switch reaches only the active weapon, so each probe counts exactly one shot.
	/// </summary>
	[Fact]
	public void Job26_WeaponKeysChooseTheWeaponThatFires()
	{
		Play play = Race();
		FireProbe first = Obj("Weapon1").AddComponent<FireProbe>(), second = Obj("Weapon2").AddComponent<FireProbe>();
		play.Run("2");
		Assert.False(Obj("Weapon1").active);
		Assert.True(Obj("Weapon2").active);
		play.Run("Fire1", "1", "Fire1");
		Assert.Equal(1, first.Fired);
		Assert.Equal(1, second.Fired);
		Assert.False(Obj("Weapon2").active);
	}
}
