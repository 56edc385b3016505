// The start: one level, with Unity's part done through the stand-in in stubs/. It builds the
// scene, sends the hits that the player's weapon sends in the game, and prints each second the
// clock, the player's health slider, where the animals are and what they play, and what the
// scripts logged in that second (each line once, with how often).
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

PlayerPrefs.SetInt("Level", args.Length > 0 ? int.Parse(args[0]) : 1);
var controller = Level.Controller();
var objectives = Level.Objectives(new[] { "Gazelle", "LionSV" }, new[] { 1, 1 });
var player = Level.Player(new Vector3(0, 0, 0), controller);
var clock = Level.Clock();
var gazelle = Level.Animal("Gazelle", new Vector3(40, 0, 0), player, objectives, new Vector3(40, 0, 10), new Vector3(50, 0, 0));
var lion = Level.Animal("LionSV", new Vector3(16, 0, 0), player, objectives);
var hits = new (int second, Health_Bar_Decreas animal)[] { (5, gazelle), (8, lion), (9, lion), (10, lion) };
var panels = new[] { controller.LevelCompletePanel, controller.LevelFailedPanel, controller.TimesUpPanel };
var console = Console.Out;
Console.WriteLine($"Level {PlayerPrefs.GetInt("Level")}: objective {string.Join(", ", objectives.Animals.Zip(objectives.Counts, (a, n) => $"{n} {a}"))}");
for (int second = 1; second <= 400 && !panels.Any(p => p.activeSelf); second++)
{
    var log = new StringWriter();
    Console.SetOut(log);
    foreach (var hit in hits.Where(h => h.second == second))
    {
        Console.WriteLine($"(the player's weapon hits {hit.animal.gameObject.name})");
        hit.animal.SendMessage("Death_Of_All");
    }
    Level.Run(1f);
    Console.SetOut(console);
    var logged = log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
        .GroupBy(line => line).Select(g => g.Count() > 1 ? $"{g.Key} x{g.Count()}" : g.Key);
    Console.WriteLine($"{clock.GetComponent<Text>().text} | slider {player.slider_.value} | {Show(gazelle)} | {Show(lion)} | log: {string.Join(", ", logged)}");
}
var shown = panels.FirstOrDefault(p => p.activeSelf);
Console.WriteLine($"The level ended: {shown?.name ?? "no panel"} shown, Time.timeScale {Time.timeScale}, player active {player.gameObject.activeSelf}");

static string Show(Health_Bar_Decreas animal)
{
    if (!animal) return "gone";
    var at = animal.transform.position;
    return $"{animal.gameObject.name} {animal.GetComponent<Animation>().played} at ({at.x:0.0}, {at.z:0.0}), bar {animal.bar.transform.localScale.x:0.0}";
}
