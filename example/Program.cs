// The host's part: loads the start screen, then plays typed commands, one a line.
using System;
using UnityEngine;

Host.Register();
Engine.Load("startscene");
Engine.Step();
Console.Write(Host.Screen());
string line;
while ((line = Console.ReadLine()) != null)
{
    if (Host.Run(line)) Console.Write(Host.Screen());
    else Console.WriteLine("usage: click X Y | hold KEYS SECONDS (keys among W A S D) | wait SECONDS");
}
