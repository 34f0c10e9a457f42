/*
 * Drives the game from text lines: each Run call turns one line into one frame of input, a run of
 * empty frames, or an inspection of one object. After every line, Report writes the level name
 * when it changes and every text mesh or GUI text that appeared or changed. Held buttons and axes
 * stay in this object between lines and are copied into Engine's input before each frame. Keys,
 * axes and buttons named on a single line apply to that frame only. The constructor registers the
 * levels and starts at level 0, so the first report names the first level.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Het deel van de host: elke regel is de invoer van een frame van 1/60 s, of een opdracht. Na elke
/// regel meldt de host een nieuw level en elke tekst die veranderd is.
/// </summary>
public class Host
{
	public const double FrameTime = 1.0 / 60;

	private TextWriter m_Out;
	private HashSet<string> m_HeldButtons = new HashSet<string>();
	private Dictionary<string, float> m_HeldAxes = new Dictionary<string, float>();
	private Dictionary<Component, string> m_Texts = new Dictionary<Component, string>();
	/// <summary>
	/// Starts at -1, so the report from the constructor always counts as a level change and prints
	/// the first level's name.
	/// </summary>
	private int m_Level = -1;

	public Host(TextWriter output)
	{
		m_Out = output;
		Levels.Register();
		Engine.Start(0);
		Report();
	}

	public bool Quit
	{
		get { return Engine.QuitRequested; }
	}

	public void Run(string line)
	{
		string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		switch (command)
		{
			case "wait":
				double seconds = double.Parse(words[1], CultureInfo.InvariantCulture);
				// Example: wait 0.5 runs Math.Round(0.5 / (1/60)) = 30 empty frames, and stops
				// early once the game asks to quit; wait 0.001 rounds to zero frames.
				for (int i = 0; i < Math.Round(seconds / FrameTime) && !Quit; i++)
					Frame(new string[0]);
				break;
			case "hold":
			case "release":
				for (int i = 1; i < words.Length; i++)
					Hold(words[i], command == "hold");
				break;
			case "touch":
			case "part":
				GameObject a = Find(words[1]), b = Find(words[2]);
				if (command == "touch")
					Engine.Touch(a, b);
				else
					Engine.Part(a, b);
				// Touch and Part only queue the contact in Engine; this frame is what delivers it.
				Frame(new string[0]);
				break;
			case "click":
				// Substring(5) drops the word click from the trimmed line, so the rest, inner
				// spaces included, becomes the click's name.
				Engine.Clicks.Add(line.Trim().Substring(5).Trim());
				Frame(new string[0]);
				break;
			case "show":
				Show(Find(words[1]));
				break;
			default:
				Frame(words);
				break;
		}
		Report();
	}

	private void Hold(string word, bool on)
	{
		// A word with exactly one = sets or drops an axis. Releasing a plain word drops it both as
		// a button and as an axis of that name, so release Horizontal also ends hold
		// Horizontal=-1.
		string[] axis = word.Split('=');
		if (axis.Length == 2)
		{
			if (on)
				m_HeldAxes[axis[0]] = float.Parse(axis[1], CultureInfo.InvariantCulture);
			else
				m_HeldAxes.Remove(axis[0]);
		}
		else if (on)
			m_HeldButtons.Add(word);
		else
		{
			m_HeldButtons.Remove(word);
			m_HeldAxes.Remove(word);
		}
	}

	// Een woord is een toets (Return, P, 1), een as (Horizontal=-1) of een knop (Fire1, escape)
	private void Frame(string[] words)
	{
		// The held sets are copied, so keys, axes and buttons given on this line last one frame
		// and never join the held ones.
		Engine.Buttons = new HashSet<string>(m_HeldButtons);
		Engine.Axes = new Dictionary<string, float>(m_HeldAxes);
		foreach (string word in words)
		{
			string[] axis = word.Split('=');
			if (axis.Length == 2)
				Engine.Axes[axis[0]] = float.Parse(axis[1], CultureInfo.InvariantCulture);
			else if (Engine.KeyFromName(word) != KeyCode.None)
				Engine.Keys.Add(Engine.KeyFromName(word));
			else
				Engine.Buttons.Add(word);
		}
		Engine.Frame(FrameTime);
		// Buttons and axes need no clearing here, because the next frame rebuilds them from the
		// held sets.
		Engine.Keys.Clear();
		Engine.Clicks.Clear();
	}

	private static GameObject Find(string name)
	{
		foreach (GameObject go in Engine.Live())
			if (go.name == name)
				return go;
		throw new ArgumentException("No object named " + name);
	}

	private void Report()
	{
		if (Application.loadedLevel != m_Level)
		{
			m_Level = Application.loadedLevel;
			// Stored texts are dropped on a level change, so every non-empty text of the new level
			// is reported afresh.
			m_Texts.Clear();
			m_Out.WriteLine("level: " + Levels.Names[m_Level]);
		}
		foreach (GameObject go in Engine.Live())
		{
			Component text = (Component)go.GetComponent<TextMesh>() ?? go.GetComponent<GUIText>();
			if (text == null)
				continue;
			// Een tekst die verschijnt of verandert wordt gemeld
			string now = go.active ? Text(text) : null;
			string before;
			// A known text is printed only when it differs from last time, and a new one only when
			// it is not empty. An inactive object stores null, so its text is printed again when
			// the object becomes active.
			if (now != null && (m_Texts.TryGetValue(text, out before) ? before != now : now != ""))
				m_Out.WriteLine(go.name + ": " + now.Replace("\n", " | "));
			m_Texts[text] = now;
		}
		if (Quit)
			m_Out.WriteLine("quit");
	}

	private static string Text(Component text)
	{
		return text is TextMesh ? ((TextMesh)text).text : ((GUIText)text).text;
	}

	private void Show(GameObject go)
	{
		m_Out.WriteLine(go.name + ": active " + go.active + ", position " + go.transform.position + ", rotation " + go.transform.eulerAngles);
		foreach (Component c in go.GetComponents(typeof(Component)))
		{
			if (c is Transform)
				continue;
			List<string> fields = new List<string>();
			foreach (FieldInfo field in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (field.Name != "material")
					fields.Add(field.Name + "=" + Value(field.GetValue(c)));
			// The texture is read through the material, which the field loop above skips.
			if (c is Renderer)
				fields.Add("texture=" + Value(((Renderer)c).material.GetTexture("_MainTex")));
			m_Out.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", fields));
		}
	}

	private static string Value(object value)
	{
		if (value is UnityEngine.Object)
			return ((UnityEngine.Object)value) ? ((UnityEngine.Object)value).name : "none";
		// Strings are tested before IEnumerable, which they also are, so they print quoted with
		// newlines escaped rather than as a list of characters.
		if (value is string)
			return "\"" + ((string)value).Replace("\n", "\\n") + "\"";
		if (value is IEnumerable)
		{
			List<string> items = new List<string>();
			foreach (object item in (IEnumerable)value)
				items.Add(Value(item));
			return "[" + string.Join(" ", items) + "]";
		}
		if (value is Rect)
		{
			Rect r = (Rect)value;
			// Example: a pixelInset of 0, 0, 64, 64 prints (0, 0, 64, 64), and 12.34 would print
			// as 12.3.
			return string.Format(CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", r.x, r.y, r.width, r.height);
		}
		return value == null ? "none" : Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
