/*
 * Builds a scene whose first layer-11 collider is a rock 27 units out, added before the player. It
 * checks that a lion 5 units from the player still attacks it, taking the slider from 100 to 90
 * within two seconds.
 */
using UnityEngine;
using Xunit;

public class ColliderLoopTests
{
    [Fact]
    public void An_animal_attacks_the_player_next_to_it_though_another_layer_11_collider_comes_first()
    {
        StandIn.NewScene();
        var other = new GameObject("Rock") { layer = 11 };
        other.transform.position = new Vector3(27, 0, 0);
        other.AddComponent<BoxCollider>();
        var controller = Level.Controller();
        var player = Level.Player(new Vector3(0, 0, 0), controller);
        Level.Animal("LionSV", new Vector3(5, 0, 0), player, Level.Objectives(new[] { "LionSV" }, new[] { 1 }));
        Level.Run(2f);
        Assert.Equal(90f, player.slider_.value);
    }
}
