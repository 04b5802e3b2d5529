/*
 * Drives whole levels through the in-game controller, starting each one from the Play helpers,
 * which reset the engine, clear saved prefs, open the menu and load a level through the loading
 * panel. Time passes only through Engine.Frame and Engine.Run, so clocks, countdowns and delayed
 * screens are checked by advancing simulated seconds. After each step the tests read HUD texts,
 * panel activity, saved PlayerPrefs and the shared GameContoller totals. Tests that press retry,
 * next or a menu button advance time first, then read InGameControler.Instance again to see which
 * controller is now current.
 */
using UnityEngine;
using Xunit;
using Direction = ZenFulcrum.Track.Track.SpeedAndForce.ActDirection;

public class InGameTests
{
    [Fact]
    public void LevelSetupPicksObjectiveTrainSceneryCamerasAndBlocker()
    {
        GameManager menu = Play.Menu();
        // Set after Play.Menu, which resets the index to 0, so Open starts level 13 with train 2
        // selected.
        GameManager.PlayerIndex = 2;
        InGameControler game = Play.Open(menu, 13);
        // Level numbers are one-based but the objective array is zero-based, so level 13 shows
        // entry 12.
        Assert.True(game.LevelObjectiveAllLevels[12].activeSelf);
        // Level 13 is expected to reuse the level-5 trains and camera set while showing its own
        // scenery.
        Assert.True(game.Level5Trains.activeSelf);
        Assert.False(game.Level1Trains.activeSelf);
        Assert.True(game.Level13Assets.activeSelf);
        Assert.Equal(game.Level5Camera, game.allCameraUsedCamera);
        Assert.True(game.PlayerAllMeshObjs[14].activeSelf);
        Assert.False(game.PlayerAllMeshObjs[12].activeSelf);
        // The station back blocker is expected off at level 13; the next test shows it staying on
        // at level 12.
        Assert.False(game.StationsBackBlocker.activeSelf);
        Assert.True(game.InGameMenu.activeSelf);
    }

    [Fact]
    public void BlockerStaysOnLevelsOutsideFiveThirteenSeventeen()
    {
        Assert.True(Play.Level(12).StationsBackBlocker.activeSelf);
    }

    [Fact]
    public void ObjectivePlayStartsTheLevelClockOnCameraZero()
    {
        // Driving presses the objective's Play with the tutorial already marked done, so the game
        // starts at once.
        InGameControler game = Play.Driving(10);
        Assert.False(game.LevelObjective.activeSelf);
        Assert.False(game.TutorialMenu.activeSelf);
        Assert.True(game.isGameON);
        Assert.True(game.allCameraUsedCamera[0].gameObject.activeSelf);
        // Level 10 starts with 11 on the minute counter, and the label shows it with a trailing
        // colon.
        Assert.Equal(11, game.Minite);
        Assert.True(SoundController.Static.AllSound[0].isPlaying);
        Assert.Equal("11 :", game.MiniteText.text);
    }

    [Fact]
    public void TheFirstPlayRunsTheTutorialAndSavesItsCompletion()
    {
        InGameControler game = Play.Level(1);
        // Set after Level has marked the tutorial done, so that pressing Play runs the tutorial
        // instead of the game.
        GameContoller.SharedInstance.istutorialComplite = 0;
        game.LevelObjectiveMenuPlayButton();
        Assert.True(game.TutorialMenu.activeSelf);
        Assert.False(game.isGameON);
        // Each tutorial step is a button handler. Calling them in this order walks the panels, and
        // the game switches on partway through, after the speed-limit step.
        game.TutoCameraChangeing();
        Assert.True(game.TutoTime.activeSelf);
        game.TutoTimeshowsOK();
        game.TutoSpeedhowsOK();
        Assert.True(game.TutoSpeedLimit.activeSelf);
        game.TutoSpeedLimitehowsOK();
        Assert.True(game.isGameON);
        Assert.True(game.TutoSlider.activeSelf);
        game.TutoAfterSilder();
        game.TutoBrackButton();
        game.TutoReverceButton();
        Assert.True(game.tutoForword.activeSelf);
        game.TutoForwordButton();
        Assert.False(game.TutorialMenu.activeSelf);
        Assert.False(SpeedHandler.Instance.ReverseDirectionShowTuto.activeSelf);
        // Finishing the last step saves 1 under istutorialComplite and hides the reverse hint.
        Assert.Equal(1, PlayerPrefs.GetInt("istutorialComplite"));
    }

    [Fact]
    public void HudShowsLimitSpeedPointsAndClock()
    {
        InGameControler game = Play.Scoring(9.5f);
        // After 10 simulated seconds at speed 9.5, the HUD shows "60" for a limit set as 12, speed
        // 47, 5 points and a clock of 1 : 49. After 40 more seconds the seconds label reads "09",
        // zero-padded.
        Engine.Run(10);
        Assert.Equal("60", game.SpeedLimit.text);
        Assert.Equal("47", game.trainSpeed.text);
        Assert.Equal("5", game.XP.text);
        Assert.Equal("1 :", game.MiniteText.text);
        Assert.Equal("49", game.SecondsText.text);
        Engine.Run(40);
        Assert.Equal("09", game.SecondsText.text);
    }

    [Theory]
    [InlineData(13.5f, Direction.Forward)]
    [InlineData(0.5f, Direction.Forward)]
    [InlineData(5f, Direction.Backward)]
    public void NoPointsOutsideTheSpeedWindowOrInReverse(float speed, Direction direction)
    {
        InGameControler game = Play.Scoring(speed);
        // Reverse is set on the same track acceleration whose target speed Scoring set.
        Play.Track.acceleration.direction = direction;
        Engine.Run(5);
        Assert.Equal(0, game.XPAmount);
    }

    [Fact]
    public void TimeOutFailsPaysForPointsAndStopsTheTrain()
    {
        InGameControler game = Play.Driving(1);
        // The clock is set to 0 : 02 by hand. The fail screen is still down after 0.5 s but up
        // after 1.5 s, with half a second still on the seconds counter.
        game.Minite = 0;
        game.Seconds = 2;
        game.XPAmount = 4.25f;
        Play.Track.acceleration.targetSpeed = 8;
        Engine.Run(0.5f);
        Assert.False(game.LevelFailed.activeSelf);
        Engine.Run(1);
        Assert.True(game.LevelFailed.activeSelf);
        Assert.False(game.isGameON);
        // 4.25 points are expected to pay 42 coins on top of the zero total left by cleared prefs.
        Assert.Equal(42, GameContoller.SharedInstance.totalCoin);
        Assert.Equal("TOTAL COIN  : 42", game.LevelFailedCoinText.text);
        // Failing also sets the target speed to 0, which stops the train.
        Assert.Equal(0, Play.Track.acceleration.targetSpeed);
        // Retry reloads the level, so after 0.1 s Instance is a new controller showing level 1's
        // objective.
        game.LevelFailedRetryButton();
        Engine.Run(0.1f);
        Assert.NotSame(game, InGameControler.Instance);
        Assert.True(InGameControler.Instance.LevelObjectiveAllLevels[0].activeSelf);
        // The main-menu button loads scene 0 on the next frame.
        InGameControler.Instance.LevelFailedMainmenuButton();
        Engine.Frame();
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void CountdownRollsOverAMinute()
    {
        InGameControler game = Play.Driving(1);
        // Level 1 starts on minute 1, so once a frame takes Seconds below 1 the minute drops to 0
        // and Seconds resets to 60, without failing the level.
        game.Seconds = 1.01f;
        Engine.Frame();
        Assert.Equal(0, game.Minite);
        Assert.Equal(60, game.Seconds);
        Assert.False(game.LevelFailed.activeSelf);
    }

    [Fact]
    public void StationStopThenWinUnlocksTheNextLevelAndNextPlaysIt()
    {
        InGameControler game = Play.Driving(1);
        // IsLevelComplite makes the station stop end in a win. The 30 points decide the stars and
        // coins checked afterwards.
        game.IsLevelComplite = true;
        game.XPAmount = 30;
        // The station panel shows on camera 4. Between 9.8 and 10.1 s later it gives way to the
        // complete screen on camera 0.
        game.WaitingStaionstimeStart();
        Engine.Frame();
        Assert.True(game.StatinReachesMenu.activeSelf);
        Assert.True(game.allCameraUsedCamera[4].gameObject.activeSelf);
        Engine.Run(9.8f);
        Assert.False(game.LevelComplite.activeSelf);
        Engine.Run(0.3f);
        Assert.False(game.StatinReachesMenu.activeSelf);
        Assert.True(game.LevelComplite.activeSelf);
        Assert.True(game.allCameraUsedCamera[0].gameObject.activeSelf);
        // Winning level 1 saves level 2 as unlocked. 30 points light the second star but not the
        // third, and the total becomes 300 coins.
        Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevelNo"));
        Assert.True(game.RewardScreenStar[1].activeSelf);
        Assert.False(game.RewardScreenStar[2].activeSelf);
        Assert.Equal(300, GameContoller.SharedInstance.totalCoin);
        Assert.Equal("LEVEL 1", game.LevelCompiteText.text);
        game.LevelCompliteMenuNextButton();
        Engine.Run(0.1f);
        Assert.Equal(2, GameContoller.SharedInstance.CurrentLevelNo);
        Assert.True(InGameControler.Instance.LevelObjectiveAllLevels[1].activeSelf);
    }

    [Fact]
    public void StarsNeedMoreThanTheThresholdAndPayTheirBonusOnce()
    {
        InGameControler game = Play.Driving(1);
        // 13 points earn no first star but 13.5 does. A second RewardScreen call at 13.5 still
        // leaves totalXP at 1, so the star bonus is paid once.
        game.XPAmount = 13;
        game.RewardScreen();
        Assert.False(game.RewardScreenStar[0].activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Level1Star1"));
        game.XPAmount = 13.5f;
        game.RewardScreen();
        game.RewardScreen();
        Assert.True(game.RewardScreenStar[0].activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("totalXP"));
    }

    [Fact]
    public void ReplayingALowerLevelUnlocksNothing()
    {
        // UnlockedLevelNo is saved as 4 before the level opens, so completing level 2 must leave
        // it at 4.
        InGameControler game = Play.Driving(2, ("UnlockedLevelNo", 4));
        game.LevelComplitedMenu();
        Assert.Equal(4, GameContoller.SharedInstance.UnlockedLevelNo);
    }

    [Fact]
    public void NoWinAfterAStationStopWhileTheFailScreenIsUp()
    {
        InGameControler game = Play.Driving(1);
        game.IsLevelComplite = true;
        game.WaitingStaionstimeStart();
        // The fail screen comes up during the ten-second station wait. The pending win must not
        // show afterwards or unlock level 2.
        game.LevelFailedMenu();
        Engine.Run(10.5f);
        Assert.False(game.LevelComplite.activeSelf);
        Assert.Equal(1, GameContoller.SharedInstance.UnlockedLevelNo);
    }

    [Fact]
    public void NextDoesNothingOnTheLastLevel()
    {
        // Level 25 is the last one, so Next keeps the same controller and level number and never
        // shows the loading panel.
        InGameControler game = Play.Driving(25);
        game.LevelComplitedMenu();
        game.LevelCompliteMenuNextButton();
        Engine.Run(0.1f);
        Assert.Same(game, InGameControler.Instance);
        Assert.Equal(25, GameContoller.SharedInstance.CurrentLevelNo);
        Assert.False(game.loadingMenu.activeSelf);
    }

    [Fact]
    public void PauseFreezesTheClockAndEscapeResumes()
    {
        InGameControler game = Play.Scoring(10);
        game.InGameMenuPauseButton();
        // Two simulated seconds while paused must leave both the clock and the points unchanged.
        float seconds = game.Seconds;
        Engine.Run(2);
        Assert.True(game.PauseMenu.activeSelf);
        Assert.Equal(seconds, game.Seconds);
        Assert.Equal(0, game.XPAmount);
        // Escape released on the pause menu resumes play with timeScale back at 1. Released again
        // during play, it reopens the pause menu.
        Engine.KeyUp(KeyCode.Escape);
        Engine.Frame();
        Assert.True(game.InGameMenu.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Engine.KeyUp(KeyCode.Escape);
        Engine.Frame();
        Assert.True(game.PauseMenu.activeSelf);
        // Retry and the pause menu's main-menu button must each leave timeScale at 1, so the next
        // scene does not start frozen.
        game.PauseMenRetryButton();
        Engine.Frame();
        Assert.NotSame(game, InGameControler.Instance);
        Assert.Equal(1, Time.timeScale);
        InGameControler.Instance.InGameMenuPauseButton();
        InGameControler.Instance.PauseMenuMenuButton();
        Engine.Frame();
        Assert.Equal(0, Application.loadedLevel);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void HornSoundsAndIsOnForATenthOfASecond()
    {
        InGameControler game = Play.Driving(1);
        // The horn is expected to stay on for at least 0.05 s and at most 0.15 s after the press,
        // while sound 2 plays.
        game.InGameMenuHornButton();
        Assert.True(game.HornOn);
        Assert.True(SoundController.Static.AllSound[2].isPlaying);
        Engine.Run(0.05f);
        Assert.True(game.HornOn);
        Engine.Run(0.1f);
        Assert.False(game.HornOn);
    }

    [Fact]
    public void CameraButtonCyclesTheFirstFourCameras()
    {
        InGameControler game = Play.Driving(1);
        // Press n should leave only camera n mod 4 active. The fourth press returns to camera 0,
        // and camera 4, the station camera, stays off.
        for (int press = 1; press <= 4; press++)
        {
            game.CameraChangeing();
            for (int i = 0; i < 5; i++)
                Assert.Equal(i == press % 4, game.allCameraUsedCamera[i].gameObject.activeSelf);
        }
    }

    [Fact]
    public void TrainMaterialsTakeTheNearestProbesCubemap()
    {
        InGameControler game = Play.Level(1);
        // This is the first material of the train's first renderer, whose _Cube texture the
        // controller fills from the nearest reflection probe.
        Material paint = game.Train.GetComponentsInChildren<Renderer>()[0].materials[0];
        int cube = Shader.PropertyToID("_Cube");
        Assert.Equal("StationProbeCubemap", paint.GetTexture(cube).name);
        // Moving the renderer 300 units along z makes the tunnel probe nearest in the stub's
        // distance sort. Within one frame the material takes that probe's cubemap.
        game.Train.GetComponentsInChildren<Renderer>()[0].transform.position = new Vector3(0, 0, 300);
        Engine.Frame();
        Assert.Equal("TunnelProbeCubemap", paint.GetTexture(cube).name);
    }
}
