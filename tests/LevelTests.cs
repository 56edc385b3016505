/*
 * Checks the clock and the objectives: with saved level 1 the timer counts down from one minute
 * and ends the level as time up, and the level completes only when every listed count is met.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void The_timer_counts_down_and_at_0_0_ends_the_level_as_time_up()
    {
        PlayerPrefs.SetInt("Level", 1);
        var clock = Level.Clock();
        Level.Run(0.125f);
        Assert.Equal("0 : 59", clock.GetComponent<Text>().text);
        Level.Run(58.875f);
        Assert.Equal("0 : 1", clock.GetComponent<Text>().text);
        Assert.False(controller.TimesUpPanel.activeSelf);

        // The frame that brings the total to 60 s shows 0 : 0 and ends the level.
        Level.Run(0.125f);
        Assert.Equal("0 : 0", clock.GetComponent<Text>().text);
        Assert.Equal("GameOver", PlayerPrefs.GetString("LevelEnd"));
        Assert.Equal(1, PlayerPrefs.GetInt("timeUp"));
        Assert.True(controller.TimesUpPanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void The_level_completes_once_every_count_is_met_and_not_for_unlisted_names()
    {
        // Set before the first frame. Tiger is not in Animals, so it counts for nothing.
        objectives.Counts = new[] { 2, 1 };
        Level.Run(0.125f);
        objectives.SendMessage("Check_LevelComplition", "Tiger");
        objectives.SendMessage("Check_LevelComplition", "Gazelle");
        objectives.SendMessage("Check_LevelComplition", "LionSV");
        Assert.False(controller.LevelCompletePanel.activeSelf);

        objectives.SendMessage("Check_LevelComplition", "Gazelle");
        Assert.True(controller.LevelCompletePanel.activeSelf);
        Assert.Equal(0f, Time.timeScale);
    }
}
