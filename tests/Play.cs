/*
 * Drives the game through a Host that writes into a shared StringWriter, feeding it input lines
 * one at a time, and looks up live objects by name for assertions. Engine.Log and Application are
 * static, so tests run one after another.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Speelt het spel zoals een speler: via de host van example/, regel voor regel.
/// </summary>
public class Play
{
	public readonly StringWriter Output = new StringWriter();
	public readonly Host Host;

	public Play()
	{
		Engine.Log = TextWriter.Null;
		Host = new Host(Output);
	}

	public static Play Race()
	{
		Play play = new Play();
		// The race setup replays a fixed input sequence, and it stops the test at once unless
		// level 8 is loaded.
		play.Run("Return", "", "Return", "wait 4.1", "Return", "");
		Assert.Equal(8, Application.loadedLevel);
		return play;
	}

	public Play Run(params string[] lines)
	{
		foreach (string line in lines)
			Host.Run(line);
		return this;
	}

	public static GameObject Obj(string name)
	{
		foreach (GameObject go in Engine.Live())
			if (go.name == name)
				return go;
		// A missing name gives null, so Get then fails when it calls GetComponent.
		return null;
	}

	public static T Get<T>(string name) where T : Component
	{
		return Obj(name).GetComponent<T>();
	}
}
