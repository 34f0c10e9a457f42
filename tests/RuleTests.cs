/*
 * Checks game rules by playing from the menu or a started race, then reading component fields,
 * renderers, signs and live objects. Most tests share Race's setup and the static helpers from
 * Play.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// De regels, takken en foutpaden waar de taken op rusten.
/// </summary>
public class RuleTests
{
	[Fact]
	public void Menu_WrapsBothWaysAndAHeldAxisStepsOnce()
	{
		Play play = new Play().Run("Return", "", "Horizontal=-1", "Horizontal=-1");
		Scene_Changer menu = Get<Scene_Changer>("Scene_Changer");
		// Two Horizontal=-1 lines in a row count as one held press, stepping from 0 back to 7. The
		// empty line releases the axis, so the next press wraps forward to 0.
		Assert.Equal(7, menu.m_CurrentPosition);
		play.Run("", "Horizontal=1");
		Assert.Equal(0, menu.m_CurrentPosition);
	}

	[Fact]
	public void Pads_ShieldedCarGetsNoWeaponsAndComputerCarsShowNoIcons()
	{
		// The defence pad comes first, so the attack pad after it must not switch weapons on.
		Race().Run("touch DefencePad Enemy_Red", "touch AttackPad Enemy_Red", "touch HealthPad Enemy_Red", "touch DeathPad Enemy_Red");
		Assert.False(Get<AI_CarStatus>("Enemy_Red").weaponsActivated);
		Assert.False(Get<Renderer>("HealthAct").enabled);
		Assert.False(Get<Renderer>("DeathAct").enabled);
		Assert.True(Obj("DeathTrigger").active);
	}

	[Fact]
	public void Weapons_FireOnlyWhileTheButtonIsHeld()
	{
		Race().Run("touch AttackPad DodgePlayer", "wait 1");
		Assert.Null(Obj("BulletPlayer"));
	}

	[Fact]
	public void Bullet_TouchingTheBottomColliderStays()
	{
		// Holding Fire1 for 0.15 s should leave two BulletPlayer objects. Touching the bottom
		// collider must neither remove them nor spawn a spark.
		Race().Run("touch AttackPad DodgePlayer", "hold Fire1", "wait 0.15", "release Fire1", "", "touch BulletPlayer BottomCollider");
		Assert.Equal(2, Engine.Live().Count(o => o.name == "BulletPlayer"));
		Assert.Null(Obj("Spark(Clone)"));
	}

	[Fact]
	public void Waypoints_OnlyWaypointNamesOfNineOrMoreCount()
	{
		// Death and attack pads must leave the waypoint count at 0 with no next target. Waypoint_2
		// then sets the count to 2 and targets Waypoint_3.
		Play play = Race().Run("touch DeathPad DodgePlayer", "touch AttackPad DodgePlayer");
		GetWayPointJs wayPoint = Get<GetWayPointJs>("DodgePlayer");
		Assert.Equal(0, wayPoint.GetWayPoint());
		Assert.Null(wayPoint.nextWay);
		play.Run("touch Waypoint_2 DodgePlayer");
		Assert.Equal(2, wayPoint.GetWayPoint());
		Assert.Equal("Waypoint_3", wayPoint.nextWay);
	}

	[Fact]
	public void StartLine_CountsNoLapBeforeTheCountdownRunsOut()
	{
		// Of three crossings spread over 16.6 s of waiting, only one may count as a lap.
		Play play = Race().Run("touch StartLine DodgePlayer", "wait 10.1", "touch StartLine DodgePlayer", "wait 6.5", "touch StartLine DodgePlayer");
		Assert.Equal(1, Get<SetPositionCsharp>("DodgePlayer").GetLap());
	}

	[Fact]
	public void Damage_OnlyListedSourcesAndColoursCount()
	{
		Race().Run("touch BottomCollider Enemy_Red");
		AI_TakeDamage red = Get<AI_TakeDamage>("Enemy_Red");
		Assert.Equal(100, red.TotalHealth);
		// Player points and the bottom collider leave Red's damage at zero, while Green is a
		// listed colour and records 25.
		red.AddPoints("Player", 25);
		red.AddPoints("Green", 25);
		Assert.Equal(0, red.m_DamagePlayer + red.m_DamageRed + red.m_DamageBlack);
		Assert.Equal(25, red.m_DamageGreen);
	}

	[Fact]
	public void Boundaries_LeavingTheZoneInTimeKeepsTheCar()
	{
		// Leaving after 1 s and waiting 2 s more must keep the sign off and the car at the origin.
		Race().Run("touch OutOfBounds DodgePlayer", "wait 1", "part OutOfBounds DodgePlayer", "wait 2");
		Assert.False(Get<GUITexture>("OutOfBoundsSign").enabled);
		Assert.Equal(Vector3.zero, Get<Transform>("DodgePlayer").position);
	}

	[Fact]
	public void WrongWay_ASetWayPointTriggerRestoresTheHeading()
	{
		Play play = Race().Run("touch WrongWay_0 DodgePlayer");
		Assert.True(Get<GUITexture>("WrongWaySign").enabled);
		play.Run("touch Direction_0 DodgePlayer");
		Assert.False(Get<GUITexture>("WrongWaySign").enabled);
	}

	[Fact]
	public void Car_StopsWithoutGasAndReversesWhenBraking()
	{
		// The gear should read N once the car coasts to a stop, then R after braking for half a
		// second.
		Play play = Race().Run("hold Vertical=1", "wait 0.5", "release Vertical=1", "wait 3");
		Assert.Equal("N", Get<TextMesh>("Gear").text);
		play.Run("hold Vertical=-1", "wait 0.5");
		Assert.Equal("R", Get<TextMesh>("Gear").text);
	}
}
