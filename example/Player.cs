// The player's side of the example: runs the frames for each typed command, with the clicks and
// keys held as a player holds them, and tells what changed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Player
{
	const string help = "commands: click NAME | key KEY | frames N | move NAME x y z | move NAME OTHER | speed NAME vx vy vz | show NAME | get Type.member | quit";
	readonly TextWriter output;
	/// <summary>
	/// Each object with its activeInHierarchy at the last snapshot; Report prints -name or +name
	/// for each whose state has changed and then takes a new snapshot. An object made after a
	/// snapshot is not in it, so it is never printed as +.
	/// </summary>
	List<(GameObject, bool)> before = new List<(GameObject, bool)>();
	/// <summary>
	/// Load sets this when a command's frames load a level. Run clears it first and afterwards runs
	/// the new level's first frame instead of reporting, because Load has already reported the old
	/// level.
	/// </summary>
	bool loaded;

	// Loads "Menu" and runs its first frame.
	public Player(TextWriter output)
	{
		this.output = output;
		Engine.quit = false;
		// The builder must be set before Engine.Load, which calls it. Quit is cleared because
		// Frames runs nothing while it is set.
		Engine.builder = Load;
		Engine.Load("Menu");
		Started();
	}

	public void Run(string command)
	{
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		loaded = false;
		// A missing word, a bad number or key name, or an unknown object throws. The message is
		// printed after "? ", and the report below still runs, so frames run before the throw are
		// reported.
		try
		{
			switch (words[0])
			{
				case "click": Click(Find(words[1])); break;
				case "key": Press(Enum.Parse<KeyCode>(words[1])); break;
				case "frames": Frames(int.Parse(words[1])); break;
				case "move":
					// With three words the object takes the other object's position; otherwise
					// words 2 to 4 are its x, y and z. One frame then runs so the scripts see the
					// move before the report.
					Find(words[1]).transform.position = words.Length == 3 ? Find(words[2]).transform.position : Vector(words);
					Frames(1);
					break;
				case "speed":
					Find(words[1]).rigidbody.velocity = Vector(words);
					Frames(1);
					break;
				case "show": Show(Find(words[1])); break;
				case "get": Get(words[1]); break;
				case "quit": Application.Quit(); break;
				default: output.WriteLine(help); break;
			}
		}
		catch (Exception e)
		{
			output.WriteLine("? " + e.Message);
		}
		if (loaded)
			Started();
		else
			Report();
	}

	// The builder, as the engine calls it: what changed in the last level, then the new one.
	void Load(string level)
	{
		// This runs inside Engine.Load after the old objects have left the engine's list but
		// before they are marked destroyed, so the report still sees their last state. The
		// snapshot it then takes is empty.
		Report();
		output.WriteLine("scene " + level);
		Scenes.Build(level);
		loaded = true;
	}

	// The new level's first frame, so that its scripts have started.
	void Started()
	{
		// The snapshot comes after the first frame, so whatever the Start methods show or hide is
		// not reported as a change.
		Frames(1);
		before = Snapshot();
	}

	void Report()
	{
		foreach ((GameObject o, bool was) in before)
			if ((o && o.activeInHierarchy) != was)
				output.WriteLine((was ? "-" : "+") + o.name);
		before = Snapshot();
	}

	static List<(GameObject, bool)> Snapshot()
	{
		return Engine.objects.Select(o => (o, o.activeInHierarchy)).ToList();
	}

	// The active object of that name, else an inactive one.
	public static GameObject Find(string name)
	{
		// OrderBy on !activeInHierarchy puts active objects first, since false sorts first.
		// OrderBy is stable, so among equals the earliest in the engine's list wins.
		GameObject found = Engine.objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault();
		if (found == null)
			throw new ArgumentException("no object " + name);
		return found;
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame();
	}

	// One frame held over the object's place on the screen, the next released.
	static void Click(GameObject target)
	{
		// The mouse position is the target's position in the camera's own space, with z dropped.
		// The engine sends OnMouseDown only on a frame where the button goes from up to down, so
		// the release frame lets the next click count.
		Vector3 place = Camera.main.transform.InverseTransformPoint(target.transform.position);
		Engine.mousePosition = new Vector3(place.x, place.y, 0);
		Engine.mouseHeld = true;
		Frames(1);
		Engine.mouseHeld = false;
		Frames(1);
	}

	static void Press(KeyCode key)
	{
		Engine.key = key;
		Frames(1);
		Engine.key = KeyCode.None;
		Frames(1);
	}

	static Vector3 Vector(string[] words)
	{
		// The three words after the object's name are read with a dot as the decimal mark: "speed
		// car 1 2.5 -3" gives (1, 2.5, -3). Fewer than three numbers throws, and Run prints the
		// error.
		float[] v = words.Skip(2).Take(3).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
		return new Vector3(v[0], v[1], v[2]);
	}

	void Show(GameObject o)
	{
		output.WriteLine(o.name + (o.activeInHierarchy ? " active" : " inactive") + " position " + Format(o.transform.position) + " angles " + Format(o.transform.eulerAngles));
		foreach (Component c in Engine.ComponentsOf(o).Where(c => !(c is Transform)))
		{
			string line = "  " + c.GetType().Name;
			if (c is Behaviour)
				line += ((Behaviour)c).enabled ? " enabled" : " disabled";
			if (c is Rigidbody)
				line += " sleeping " + ((Rigidbody)c).IsSleeping();
			// What the engine's and the outside scripts' stand-ins hold.
			if (c.GetType().Assembly == typeof(Engine).Assembly)
			{
				const BindingFlags held = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
				foreach (FieldInfo field in c.GetType().GetFields(held))
					line += " " + field.Name + " " + Format(field.GetValue(c));
				foreach (PropertyInfo property in c.GetType().GetProperties(held))
					line += " " + property.Name + " " + Format(property.GetValue(c));
			}
			output.WriteLine(line);
		}
	}

	// A static field, property or plain method of the game or the engine.
	void Get(string path)
	{
		int dot = path.LastIndexOf('.');
		// The path is split at its last dot: "Time.frameCount" gives type "Time" and member
		// "frameCount". With no dot, dot is -1, so the type name is empty and the member is the
		// whole path.
		string typeName = path.Substring(0, Math.Max(dot, 0)), member = path.Substring(dot + 1);
		Type type = typeof(Menu).Assembly.GetType(typeName) ?? typeof(Engine).Assembly.GetType(typeName) ?? typeof(Engine).Assembly.GetType("UnityEngine." + typeName);
		if (type == null)
			throw new ArgumentException("no type " + typeName);
		const BindingFlags statics = BindingFlags.Public | BindingFlags.Static;
		FieldInfo field = type.GetField(member, statics);
		PropertyInfo property = type.GetProperty(member, statics);
		// Type.EmptyTypes matches only a public static method with no parameters. A field wins
		// over a property, and a property over a method.
		MethodInfo method = type.GetMethod(member, statics, Type.EmptyTypes);
		object value = field != null ? field.GetValue(null)
			: property != null ? property.GetValue(null)
			: method != null ? method.Invoke(null, null)
			: throw new ArgumentException("no static " + path);
		output.WriteLine(path + " = " + Format(value));
	}

	static string Format(object value)
	{
		switch (value)
		{
			case null: return "none";
			// At most three decimals, invariant: 1.23456 gives "1.235" and 2 gives "2".
			case float f: return f.ToString("0.###", CultureInfo.InvariantCulture);
			case Vector3 v: return "(" + Format(v.x) + ", " + Format(v.y) + ", " + Format(v.z) + ")";
			case Color c: return "(" + Format(c.r) + ", " + Format(c.g) + ", " + Format(c.b) + ", " + Format(c.a) + ")";
			case Material m: return m.name + " (shader " + m.shader.name + ", _EmisColor " + Format(m.GetColor("_EmisColor")) + ")";
			case UnityEngine.Object o: return o.name;
			case Array a: return "[" + string.Join(", ", a.Cast<object>().Select(Format)) + "]";
			default: return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
