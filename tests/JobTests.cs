using UnityEngine;
using Xunit;

/// <summary>
/// Een korte test per taak van het spel, zoals een speler het speelt.
/// </summary>
public class JobTests
{
	[Fact]
	public void Bullets_ExpireAfterEightSeconds()
	{
		Play play = Play.Race().Run("touch AttackPad DodgePlayer", "hold Fire1", "wait 0.15", "release Fire1", "wait 7");
		Assert.NotNull(Play.Obj("BulletPlayer"));
		play.Run("wait 1.1");
		Assert.Null(Play.Obj("BulletPlayer"));
	}
}
