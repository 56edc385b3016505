using UnityEngine;
using Xunit;

// The tests share the stand-in's static scene, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene holding the GameController, the objectives (one Gazelle and
// one LionSV) and the player at the origin, built as the start builds them.
public abstract class SceneTest
{
    protected readonly GameController controller;
    protected readonly LevelObjectivesManager objectives;
    protected readonly PlayerHealth player;

    protected SceneTest()
    {
        StandIn.NewScene();
        controller = Level.Controller();
        objectives = Level.Objectives(new[] { "Gazelle", "LionSV" }, new[] { 1, 1 });
        player = Level.Player(new Vector3(0, 0, 0), controller);
    }

    protected Health_Bar_Decreas Animal(string name, float x, params Vector3[] points) =>
        Level.Animal(name, new Vector3(x, 0, 0), player, objectives, points);
}
