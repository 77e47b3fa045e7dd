// The console host: does Unity's part for the game's scripts, with a player's input typed one command a line.
using System;
using UnityEngine;

Engine.PrefsFile = "playerprefs.txt";
Host.Start();
string line;
while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
	Host.Do(line);
