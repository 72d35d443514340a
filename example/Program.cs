// The start: loads the menu and plays the game from commands read one per line (see Host.cs).
using System;
using UnityEngine;

Host.Start();
string line;
while (!Engine.Quitting && (line = Console.ReadLine()) != null)
{
    Host.Command(line);
}
PlayerPrefs.Save();
