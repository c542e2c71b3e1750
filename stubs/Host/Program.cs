// Stand-in for the Unity player's host: loads "title", runs frames and reads typed commands, one a line:
// tap [NAME], back, wait SECONDS, show. An optional first argument seeds Random.
using System;
using UnityEngine;

Engine.Reset(args.Length > 0 ? int.Parse(args[0]) : Environment.TickCount);
Application.LoadLevel("title");
Engine.Frame();
string line;
while (!Engine.quit && (line = Console.ReadLine()) != null) {
	string[] words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
	string command = words.Length > 0 ? words[0] : "";
	string argument = words.Length > 1 ? words[1] : null;
	if (command == "tap" && !Engine.Tap(argument)) Console.WriteLine("no object " + argument);
	else if (command == "back") Engine.Back();
	else if (command == "wait" && float.TryParse(argument, out float seconds)) Engine.Wait(seconds);
	else if (command == "show") Show();
	else if (command != "tap") Console.WriteLine("commands: tap [NAME], back, wait SECONDS, show");
}

static void Show() {
	Console.WriteLine("level " + Application.loadedLevelName);
	foreach (GameObject go in Engine.Live) {
		string line = "  " + go.name + " " + go.transform.position;
		GUIText guiText = go.GetComponent<GUIText>();
		TextMesh textMesh = go.GetComponent<TextMesh>();
		Renderer renderer = go.GetComponent<Renderer>();
		if (guiText) line += " \"" + guiText.text + "\"" + (guiText.enabled ? " shown" : " hidden");
		if (textMesh) line += " \"" + textMesh.text + "\"";
		if (renderer) line += renderer.enabled ? " shown" : " hidden";
		Console.WriteLine(line);
	}
}
