// Unity's part, done by hand: builds the objects that a level's scene holds and sets their
// inspector fields, as Unity does from the scene file, and runs the frames. No game logic lives
// here: it is all in src/.
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Level
{
    /// <summary>
    /// Run cuts time into frames of this length: Run(1f) gives 8 frames, Run(0.5f) gives 4 and
    /// Run(1.125f) gives 9. A span that is not a whole number of frames is rounded to the nearest
    /// count.
    /// </summary>
    public const float FrameSeconds = 0.125f;

    /// <summary>
    /// The object must be named GameController, because LevelObjectivesManager reaches it through
    /// GameObject.Find by that name. The panels start inactive, and the start and the tests read
    /// how the level ended from whichever one becomes active.
    /// </summary>
    public static GameController Controller()
    {
        var controller = new GameObject("GameController").AddComponent<GameController>();
        controller.LevelFailedPanel = Panel("LevelFailedPanel");
        controller.TimesUpPanel = Panel("TimesUpPanel");
        controller.LevelCompletePanel = Panel("LevelCompletePanel");
        return controller;
    }

    static GameObject Panel(string name)
    {
        var panel = new GameObject(name);
        panel.SetActive(false);
        return panel;
    }

    /// <summary>
    /// The AudioSource is there for Play_DeathSound. Animals and Counts must be set before the
    /// first frame, because Start sizes the kill counts from Animals.
    /// </summary>
    public static LevelObjectivesManager Objectives(string[] animals, int[] counts)
    {
        var manager = new GameObject("LevelObjectiveManager");
        manager.AddComponent<AudioSource>();
        var objectives = manager.AddComponent<LevelObjectivesManager>();
        objectives.Animals = animals;
        objectives.Counts = counts;
        return objectives;
    }

    public static PlayerHealth Player(Vector3 position, GameController controller)
    {
        var body = new GameObject("Player") { layer = 11 };
        body.transform.position = position;
        body.AddComponent<BoxCollider>();
        var player = body.AddComponent<PlayerHealth>();
        player.slider_ = new GameObject("HealthSlider").AddComponent<Slider>();
        player.slider_.value = 100;
        player.PlayerHealthBar = new GameObject("PlayerHealthBar");
        player.FPS_Weapons = new GameObject("FPS_Weapons");
        player.LevelManager = controller.gameObject;
        return player;
    }

    public static Timer Clock()
    {
        var clock = new GameObject("Clock");
        clock.AddComponent<Text>();
        return clock.AddComponent<Timer>();
    }

    public static Health_Bar_Decreas Animal(string name, Vector3 position, PlayerHealth player, LevelObjectivesManager objectives, params Vector3[] points)
    {
        var animal = new GameObject(name);
        animal.transform.position = position;
        var wander = animal.AddComponent<Rendom_NevMesh>();
        wander.player_ = player.gameObject;
        wander.PlayerPoint_ = player.transform;
        // Each wander point becomes its own object at that position; an animal given no points
        // gets an empty array.
        wander.points = Array.ConvertAll(points, point =>
        {
            var mark = new GameObject(name + " point").transform;
            mark.position = point;
            return mark;
        });
        animal.AddComponent<NavMeshAgent>();
        animal.AddComponent<Animation>();
        animal.AddComponent<AudioSource>();
        animal.AddComponent<BoxCollider>();
        var health = animal.AddComponent<Health_Bar_Decreas>();
        health.bar = new GameObject(name + " health bar");
        health.Level_Objective = objectives.gameObject;
        return health;
    }

    public static void Run(float seconds)
    {
        for (int frames = (int)Math.Round(seconds / FrameSeconds); frames > 0; frames--)
            StandIn.Frame(FrameSeconds);
    }
}
