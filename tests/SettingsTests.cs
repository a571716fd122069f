/*
 * Tests expect Constant to report sound and music as on until a non-zero int is stored, to count
 * level unlocks from one up to twenty, and to add stars into a total saved to the PLAYERPREFS_FILE
 * file. Each test calls Engine.Reset first so earlier values don't carry over.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one global world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SettingsTests
{
    [Fact]
    public void Sound_and_music_are_on_by_default_and_off_once_a_non_zero_value_is_stored()
    {
        Engine.Reset();
        Assert.True(Constant.IsSoundOn());
        Assert.True(Constant.IsMusicOn());

        PlayerPrefs.SetInt("IsSoundOn", 1);
        // Any non-zero value counts as off, so 2 works like 1.
        PlayerPrefs.SetInt("IsMusicOn", 2);

        Assert.False(Constant.IsSoundOn());
        Assert.False(Constant.IsMusicOn());
    }

    [Fact]
    public void Level_unlocks_start_at_one_and_stop_at_twenty()
    {
        Engine.Reset();
        Assert.Equal(1, Constant.GetTotalLevelsUnlock());

        Constant.SetTotalLevelsUnlock();
        Assert.Equal(2, Constant.GetTotalLevelsUnlock());

        for (int i = 0; i < 25; i++)
        {
            Constant.SetTotalLevelsUnlock();
        }
        // Without the cap, 2 plus 25 more calls would give 27.
        Assert.Equal(20, Constant.GetTotalLevelsUnlock());
    }

    [Fact]
    public void Stars_add_to_the_saved_total_and_are_saved_at_once()
    {
        string file = Path.GetTempFileName();
        // Pointing the store at a temp file lets the test read the saved line back.
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", file);
        try
        {
            Engine.Reset();
            Constant.SetTotalStars(12);
            Constant.SetTotalStars(3);

            Assert.Equal(15, Constant.GetTotalStars());
            Assert.Contains("TotalStars=15", File.ReadAllLines(file));
        }
        finally
        {
            // The variable is cleared so later tests don't write to the deleted file.
            Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", null);
            File.Delete(file);
        }
    }
}
