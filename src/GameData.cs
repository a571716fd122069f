/// <summary>
/// The levels of each game mode, with their objective and cash reward. Mode 0 holds the menu's 20 levels.
/// </summary>
public class GameData
{
    /// <summary>
    /// One shared instance; the tables never change after construction.
    /// </summary>
    public static readonly GameData Instance = new GameData();

    /// <summary>
    /// Indexed by mode, then level, both zero-based. Only mode 0 exists, so getSelectedLevel(0, 19)
    /// gives the last level with reward 1100, while mode 1 or level 20 throws
    /// IndexOutOfRangeException. Rewards rise by 50 per level from 100 to 1000, then jump by 100
    /// for the last level.
    /// </summary>
    readonly Level[][] modes =
    {
        new Level[]
        {
            new Level("Finish the level before the timer runs out", 100),
            new Level("Collect 10 coins on the way", 150),
            new Level("Reach the end without losing a life", 200),
            new Level("Collect 20 coins on the way", 250),
            new Level("Finish the level in under two minutes", 300),
            new Level("Clear every obstacle on the track", 350),
            new Level("Collect 30 coins on the way", 400),
            new Level("Reach the end with full health", 450),
            new Level("Finish the level in under ninety seconds", 500),
            new Level("Collect 40 coins on the way", 550),
            new Level("Clear the level without a single hit", 600),
            new Level("Finish the level in under a minute", 650),
            new Level("Collect 50 coins on the way", 700),
            new Level("Reach the end without stopping", 750),
            new Level("Clear every obstacle in under two minutes", 800),
            new Level("Collect 60 coins on the way", 850),
            new Level("Finish the level with full health", 900),
            new Level("Collect 70 coins without losing a life", 950),
            new Level("Clear the level in under ninety seconds", 1000),
            new Level("Finish the last level without a single hit", 1100)
        }
    };

    /// <summary>
    /// Returns the same Level instance on every call, which is harmless because Level cannot be
    /// changed.
    /// </summary>
    public Level getSelectedLevel(int mode, int level)
    {
        return modes[mode][level];
    }
}

/// <summary>
/// Both fields are readonly and set only by the constructor, so a level's objective and reward
/// never change.
/// </summary>
public class Level
{
    readonly string objective;
    readonly int reward;

    public Level(string objective, int reward)
    {
        this.objective = objective;
        this.reward = reward;
    }

    public string getObjective()
    {
        return objective;
    }

    public int getReward()
    {
        return reward;
    }
}
