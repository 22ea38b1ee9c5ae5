/*
 * Runs the game scenes from the console: arguments pick the scene, screen size and phone mode,
 * then each recognised input line plays one frame and prints the visible GUI.
 */
using System;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		int scene = args.Length > 0 ? int.Parse(args[0]) : 0;
		int width = args.Length > 2 ? int.Parse(args[1]) : 1024;
		int height = args.Length > 2 ? int.Parse(args[2]) : 768;
		Scenes.Start(scene, width, height, args.Length > 3 && args[3] == "phone");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			if (Scenes.Play(line)) Console.Write(Scenes.Show());
			else Console.WriteLine("unknown line: " + line);
		}
		if (Engine.quit) Console.WriteLine("quit");
	}
}
