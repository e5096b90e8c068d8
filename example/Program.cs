// The example: does the engine's part for the game's scripts. It loads "Menu" first, then reads a
// player's commands from standard input, one a line, until Application.Quit or the end of input.
using System;
using UnityEngine;

Player player = new Player(Console.Out);
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null)
	player.Run(line);
