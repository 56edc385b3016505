using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class AnimalTests : SceneTest
{
    [Fact]
    public void A_small_animal_dies_at_once_is_reported_two_seconds_later_and_gone_after_four()
    {
        var gazelle = Animal("Gazelle", 60);
        Level.Run(0.5f);
        gazelle.SendMessage("Death_Of_All");
        Assert.Equal("Untagged", gazelle.gameObject.tag);
        Assert.Equal("Death", gazelle.GetComponent<Animation>().played);
        Assert.False(gazelle.GetComponent<Rendom_NevMesh>().enabled);
        Assert.False(gazelle.GetComponent<NavMeshAgent>().enabled);
        Assert.True(gazelle.GetComponent<BoxCollider>().enabled);

        Level.Run(2f);
        Assert.False(gazelle.GetComponent<BoxCollider>().enabled);
        Assert.True(gazelle);
        Level.Run(2f);
        Assert.False(gazelle);
        // The gazelle's report counted: the lion alone now completes the level.
        objectives.SendMessage("Check_LevelComplition", "LionSV");
        Assert.True(controller.LevelCompletePanel.activeSelf);
    }

    [Fact]
    public void A_big_animal_loses_bar_on_each_hit_and_dies_on_the_third()
    {
        var lion = Animal("LionSV", 60);
        Level.Run(0.5f);
        lion.SendMessage("Death_Of_All");
        // Each hit takes 0.3 off the bar's x scale: 1 to 0.7, then 0.4.
        Assert.Equal(0.7f, lion.bar.transform.localScale.x, 3);
        lion.SendMessage("Death_Of_All");
        Assert.Equal(0.4f, lion.bar.transform.localScale.x, 3);
        Assert.True(lion.GetComponent<BoxCollider>().enabled);
        Assert.True(lion.GetComponent<Rendom_NevMesh>().enabled);
        Assert.Equal("Roaring44", lion.GetComponent<Animation>().played);

        lion.SendMessage("Death_Of_All");
        Assert.Equal("Death", lion.GetComponent<Animation>().played);
        Assert.False(lion.GetComponent<BoxCollider>().enabled);
        Assert.False(lion.GetComponent<Rendom_NevMesh>().enabled);
        // The objectives' AudioSource was played three times over the three hits.
        Assert.Equal(3, objectives.GetComponent<AudioSource>().plays);
    }

    [Fact]
    public void An_animal_killed_by_another_cause_is_hidden_after_four_seconds_and_never_reported()
    {
        var gazelle = Animal("Gazelle", 60);
        Level.Run(0.5f);
        gazelle.SendMessage("Death_Of_OtherAnimal");
        // 3.875 s is 31 frames; the 32nd frame, exactly four seconds after the message, hides the
        // gazelle.
        Level.Run(3.875f);
        Assert.True(gazelle.gameObject.activeSelf);
        Level.Run(0.125f);
        Assert.False(gazelle.gameObject.activeSelf);
        objectives.SendMessage("Check_LevelComplition", "LionSV");
        Assert.False(controller.LevelCompletePanel.activeSelf);
    }

    [Fact]
    public void Health_Decrease_Method_shrinks_the_bar_and_destroys_the_animal_under_0_2()
    {
        var lion = Animal("LionSV", 60);
        Level.Run(0.5f);
        lion.SendMessage("Health_Decrease_Method");
        lion.SendMessage("Health_Decrease_Method");
        // Two decreases leave 0.4, which is above 0.2, so the lion is still alive after two more
        // seconds; the third decrease leaves about 0.1.
        Level.Run(2f);
        Assert.Equal(0.4f, lion.bar.transform.localScale.x, 3);
        Assert.True(lion);

        lion.SendMessage("Health_Decrease_Method");
        Assert.False(lion.GetComponent<Rendom_NevMesh>().enabled);
        Level.Run(2f);
        Assert.False(lion);
    }

    [Fact]
    public void An_animal_wanders_far_from_the_player_chases_within_20_and_attacks_within_10()
    {
        var gazelle = Animal("Gazelle", 60, new Vector3(65, 0, 0));
        // The gazelle starts at 60 with one wander point at 65, which it reaches within two
        // seconds at 3.5 units a second.
        Level.Run(2f);
        Assert.Equal(65f, gazelle.transform.position.x);
        Assert.Equal("Walk", gazelle.GetComponent<Animation>().played);

        player.transform.position = new Vector3(50, 0, 0);
        Level.Run(1f);
        // The player moved to 50, 15 units away: the gazelle heads for it at about 3.5 units in
        // the second, ending near 61.5.
        Assert.InRange(gazelle.transform.position.x, 60f, 64f);
        Assert.Equal("Walk", gazelle.GetComponent<Animation>().played);

        Level.Run(1f);
        Assert.Equal("Attack Front", gazelle.GetComponent<Animation>().played);
        Assert.Equal(100f, player.slider_.value);
        // A hit a second after the attack starts, the next a frame's gap and a second later.
        Level.Run(1f);
        Assert.Equal(90f, player.slider_.value);
        Level.Run(1.125f);
        Assert.Equal(80f, player.slider_.value);
    }
}
