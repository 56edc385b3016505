/*
 * Checks the player's health scripts. Hits from animals lower the slider, and DecreaseHealth
 * shrinks the health bar by a step chosen from the saved level. Dying hides the weapons and shows
 * the failed panel, and the player object is disabled after a delay.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
    [Fact]
    public void Ten_animal_hits_from_100_fail_the_level_and_disable_the_player_two_seconds_later()
    {
        Level.Run(0.5f);
        // Nine hits of 10 bring the slider from 100 down to 10, with the player still alive.
        for (int hit = 0; hit < 9; hit++) player.SendMessage("DecreaseHealth_by_WildAnimals", 10f);
        Assert.True(player.FPS_Weapons.activeSelf);
        Assert.False(controller.LevelFailedPanel.activeSelf);

        player.SendMessage("DecreaseHealth_by_WildAnimals", 10f);
        Assert.False(player.FPS_Weapons.activeSelf);
        Assert.True(controller.LevelFailedPanel.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        // This is 15 frames; the 16th, two seconds after the last hit, disables the player.
        Level.Run(1.875f);
        Assert.True(player.gameObject.activeSelf);
        Level.Run(0.125f);
        Assert.False(player.gameObject.activeSelf);
    }

    [Fact]
    public void An_attacking_animal_changes_nothing_on_a_player_without_a_slider()
    {
        player.slider_ = null;
        Animal("LionSV", 5);
        Level.Run(3f);
        Assert.True(player.FPS_Weapons.activeSelf);
        Assert.False(controller.LevelFailedPanel.activeSelf);
    }

    [Fact]
    public void DecreaseHealth_steps_by_the_saved_level_and_fails_at_0_1()
    {
        PlayerPrefs.SetInt("Level", 3);
        Level.Run(0.5f);
        player.SendMessage("DecreaseHealth");
        player.SendMessage("DecreaseHealth");
        // At level 3 each call takes 0.3 off the bar: 1, then 0.7, then 0.4; the third call brings
        // it to about 0.1.
        Assert.Equal(0.4f, player.PlayerHealthBar.transform.localScale.x, 3);
        Assert.False(controller.LevelFailedPanel.activeSelf);
        player.SendMessage("DecreaseHealth");
        Assert.True(controller.LevelFailedPanel.activeSelf);
        Assert.False(player.FPS_Weapons.activeSelf);
    }

    [Fact]
    public void DecreaseHealth_changes_nothing_on_a_level_outside_1_to_10()
    {
        PlayerPrefs.SetInt("Level", 11);
        Level.Run(0.5f);
        player.SendMessage("DecreaseHealth");
        Assert.Equal(1f, player.PlayerHealthBar.transform.localScale.x);
    }

    [Fact]
    public void PlayerDie_hides_the_weapons_fails_the_level_at_1_3_s_and_disables_the_player_at_2_s()
    {
        Level.Run(0.5f);
        player.SendMessage("PlayerDie");
        Assert.False(player.FPS_Weapons.activeSelf);
        // PlayerDie came at 0.5 s. 1.25 s later the panel is still hidden, and the next frame,
        // 1.375 s after the message, is the first one past 1.3 s.
        Level.Run(1.25f);
        Assert.False(controller.LevelFailedPanel.activeSelf);
        Level.Run(0.125f);
        Assert.True(controller.LevelFailedPanel.activeSelf);
        Assert.True(player.gameObject.activeSelf);
        Level.Run(0.625f);
        Assert.False(player.gameObject.activeSelf);
    }
}
