// The start: builds the game's scenes, loads Main_Screen and runs one command a line from standard input.
using System;

Host.Start();
for (var line = Console.ReadLine(); line != null; line = Console.ReadLine())
    Host.Run(line);
