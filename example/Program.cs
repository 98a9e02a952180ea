// Starts the game at build index 0 and plays the typed commands of standard input, one a line.
using System;
using UnityEngine;

Scenes.Register ();
Host.LoadScene (0);
var commands = new Commands (Console.Out);
commands.PrintLog ();
string line;
while ((line = Console.ReadLine ()) != null) {
	commands.Run (line);
}
