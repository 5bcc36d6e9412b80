using System;
using UnityEngine;

/// <summary>
/// Starts the game on the engine stand-in and plays it from commands on standard input, one a
/// line, until the game quits or the input ends.
/// </summary>
public static class Program {
	public static void Main(){
		Host.Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null){
			if (line.Trim().Length > 0){
				Host.Command(line.Trim());
			}
		}
	}
}
