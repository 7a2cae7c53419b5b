// Plays the engine's part for the first scene: the Intro object, its frames, and the intro animation's calls.
using System;
using UnityEngine;

var intro = new GameObject("Intro").AddComponent<Intro>();
Engine.Frame(0.02f);
intro.LoadMainMenu();
for (int i = 0; i < 50; i++) Engine.Frame(0.02f);
Console.WriteLine("Scene while the intro plays: " + (Application.loadedLevelName ?? "Intro"));
intro.FinishedAllTrans();
for (int i = 0; i < 10; i++) Engine.Frame(0.02f);
Console.WriteLine($"Device range: {PlayerPrefs.GetInt("device_range")}, language: {Localization.language}, speed unit: {(PlayerPrefs.GetInt("speed") == 0 ? "km/h" : "mph")}");
Console.WriteLine("Loaded scene: " + Application.loadedLevelName);
