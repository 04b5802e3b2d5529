using UnityEngine;
using Xunit;

// The engine's state is global: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the example does, from cleared saved data.</summary>
static class Play
{
    public static GameManager Menu(params (string key, int value)[] saved)
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        foreach ((string key, int value) in saved) PlayerPrefs.SetInt(key, value);
        GameManager.PlayerIndex = 0;
        Scenes.Register();
        Engine.Load(0);
        Engine.Frame();
        return GameManager.SharedInstance;
    }

    /// <summary>Opens a level from level select, through the loading panel, with the tutorial done.</summary>
    public static InGameControler Level(int level, params (string key, int value)[] saved)
    {
        return Open(Menu(saved), level);
    }

    public static InGameControler Open(GameManager menu, int level)
    {
        GameContoller.SharedInstance.istutorialComplite = 1;
        menu.LevelSelectionPlayButton(level.ToString());
        Engine.Run(2.1f);
        return InGameControler.Instance;
    }

    /// <summary>The level, with the objective's Play pressed.</summary>
    public static InGameControler Driving(int level, params (string key, int value)[] saved)
    {
        InGameControler game = Level(level, saved);
        game.LevelObjectiveMenuPlayButton();
        Engine.Frame();
        return game;
    }

    /// <summary>Level 1 being driven at the given target speed, with a limit of 12 and points on.</summary>
    public static InGameControler Scoring(float speed)
    {
        InGameControler game = Driving(1);
        game.SpeedLimitSets(12);
        game.XpIncreasedFlag = true;
        Track.acceleration.targetSpeed = speed;
        return game;
    }

    public static ZenFulcrum.Track.Track Track
    {
        get { return SpeedHandler.Instance.track.GetComponent<ZenFulcrum.Track.Track>(); }
    }
}
