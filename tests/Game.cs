// What every test starts from: the program started anew with nothing saved, and a player at the
// example's "Menu" who types commands.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game keeps its state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game : IDisposable
{
	// The game's statics as the program loads them.
	static readonly (FieldInfo, object)[] loaded = typeof(Menu).Assembly.GetTypes()
		.SelectMany(type => type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
		.Where(field => !field.IsLiteral && !field.IsInitOnly).Select(field => (field, field.GetValue(null))).ToArray();
	readonly TextWriter stdout = Console.Out;
	readonly TextWriter stderr = Console.Error;
	protected readonly StringWriter output = new StringWriter();
	protected Player player;

	protected Game()
	{
		Console.SetOut(output);
		Console.SetError(TextWriter.Null);
		PlayerPrefs.DeleteAll();
		Restart();
	}

	public void Dispose()
	{
		Console.SetOut(stdout);
		Console.SetError(stderr);
	}

	// A new start of the program, with what is saved kept.
	protected void Restart()
	{
		foreach ((FieldInfo field, object value) in loaded)
			field.SetValue(null, value);
		Time.timeScale = 1;
		player = new Player(output);
	}

	// What the commands printed.
	protected string Run(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands)
			player.Run(command);
		return output.ToString().Substring(start);
	}

	protected void ChooseCar(int car)
	{
		PlayerPrefs.SetInt("Select_cars_enter", car);
		Restart();
	}

	// From the menu to the map, through the game mode (none where it is already chosen), the time of
	// day and the weather.
	protected void ToMap(string mode, string time = "Menu_pogoda_DAY", string weather = "Menu_pogode_clear")
	{
		if (mode != null)
			Run("click start_game_but", "click " + mode);
		Run("click map1_button", "click " + time, "click " + weather);
		Assert.Equal("map1_new", Engine.level);
	}

	protected static GameObject Find(string name)
	{
		return Player.Find(name);
	}

	protected static bool Active(string name)
	{
		GameObject o = Player.Find(name);
		return o && o.activeInHierarchy;
	}

	protected static T On<T>(string name) where T : Component
	{
		return Player.Find(name).GetComponent<T>();
	}
}
