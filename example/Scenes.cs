// The two scenes' contents, as the Unity scene files would hold them: every inspector reference of
// the scripts filled with a plain object, each object under the panel it belongs to, and only the
// opening panels active. Art is left out: sprites and cubemaps are blank placeholders.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Register adds the scenes in this order, so index 0 is the main menu that Main loads first.
    /// Screen prints Names[Application.loadedLevel].
    /// </summary>
    public static readonly string[] Names = { "Mainmenu", "InGame" };
    /// <summary>The current scene's panels, in the order they were made.</summary>
    public static readonly List<GameObject> Panels = new List<GameObject>();
    /// <summary>
    /// Common replaces this on every scene build. It is a root object, so the next Engine.Load
    /// destroys it, and Program compares it across a frame to detect a load.
    /// </summary>
    public static GameObject Canvas;

    public static void Register()
    {
        // Each builder runs later, every time Engine.Load builds that scene, not here.
        Engine.AddScene(Names[0], MainMenu);
        Engine.AddScene(Names[1], InGame);
    }

    /// <summary>
    /// Parented objects hang under the parent's transform, so a hidden parent hides them and
    /// Engine.Destroy removes them along with their root.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Only objects made through Panel enter Panels, the list Screen reports. Panels start hidden
    /// unless told otherwise, so buttons, tips and stars made this way show up in that list.
    /// </summary>
    static GameObject Panel(string name, GameObject parent, bool active = false)
    {
        GameObject panel = Obj(name, parent, active);
        Panels.Add(panel);
        return panel;
    }

    /// <summary>
    /// Labels are always active, and their text starts empty unless given one.
    /// </summary>
    static Text Label(string name, GameObject parent, string text = "")
    {
        Text label = Obj(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// The index is appended to the name: Many("Coach4_", 4, ...) makes Coach4_0 to Coach4_3, all
    /// hidden unless active is true.
    /// </summary>
    static GameObject[] Many(string name, int count, GameObject parent, bool active = false)
    {
        GameObject[] objects = new GameObject[count];
        for (int i = 0; i < count; i++) objects[i] = Obj(name + i, parent, active);
        return objects;
    }

    /// <summary>Sets a field as the inspector does, private serialized ones too.</summary>
    public static void SetField(object target, string field, object value)
    {
        // A missing field makes GetField return null, and SetValue then throws
        // NullReferenceException. Below it sets _lerpRate by name.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .SetValue(target, value);
    }

    static void Common()
    {
        // Cleared first so the list holds only the new scene's panels. Engine.Load has already
        // destroyed the old root objects before calling the builder.
        Panels.Clear();
        Canvas = Obj("Canvas");
        SoundController sounds = Obj("SoundController").AddComponent<SoundController>();
        sounds.AllSound = new AudioSource[5];
        string[] clips = { "Loop", "Click", "Horn", "Sound3", "Station" };
        // Each source is a child of the controller, with index i named clips[i]. SoundController
        // mutes or unmutes all five together.
        for (int i = 0; i < clips.Length; i++) sounds.AllSound[i] = Obj(clips[i], sounds.gameObject).AddComponent<AudioSource>();
        // Each scene builds its own ad object as a root object, so the next load destroys it.
        Obj("AdmobIntegration").AddComponent<AdmobIntegration>();
    }

    public static void MainMenu()
    {
        Common();
        // Only the main menu builds a GameContoller, so InGame depends on the copy kept across
        // loads and is reached only after scene 0.
        Obj("GameContoller").AddComponent<GameContoller>();
        Obj("InAppIntegration").AddComponent<InAppIntegration>().Tex_spin = new Texture2D { name = "Spin" };

        GameManager gm = Obj("GameManager").AddComponent<GameManager>();
        // Of these panels only MainMenu starts shown.
        gm.MainMenu = Panel("MainMenu", Canvas, true);
        gm.ExitMain = Panel("ExitMain", Canvas);
        gm.SettingMenu = Panel("SettingMenu", Canvas);
        gm.trainSelection = Panel("TrainSelection", Canvas);
        gm.LevelSelection = Panel("LevelSelection", Canvas);
        gm.UnsufficentCoins = Panel("UnsufficentCoins", Canvas);
        gm.buyPopUp = Panel("BuyPopUp", Canvas);
        gm.LoadingMenu = Panel("LoadingMenu", Canvas);
        gm.InappMenu = Panel("InappMenu", Canvas);

        // The sound button needs an Image on the same object, because setSoundButtonTexture sets
        // the sprite through GetComponent<Image>. The two sprites are blank and only their names
        // tell them apart on screen.
        gm.SoundButton = Obj("SoundButton", gm.SettingMenu);
        gm.SoundButton.AddComponent<Image>();
        SoundButton soundButton = gm.SoundButton.AddComponent<SoundButton>();
        soundButton.SoundOnSprite = new Sprite { name = "SoundOn" };
        soundButton.SoundOffSprite = new Sprite { name = "SoundOff" };
        gm.Mainsoundbutton = Obj("MainSoundButton", gm.MainMenu);

        gm.PlayerNameText = Label("TrainName", gm.trainSelection, "Nord Express");
        gm.PlayerPriceDisplayText = Label("TrainPrice", gm.trainSelection, "FREE ");
        gm.TrainSelectionCoinstext = Label("Coins", gm.trainSelection);
        // Making the play and buy buttons panels lets Screen tell which one shows. Play starts
        // visible and buy hidden.
        gm.TrainSeletionPlayButtion = Panel("PlayButton", gm.trainSelection, true);
        gm.TrainSeletionBuyButtion = Panel("BuyButton", gm.trainSelection);
        gm.UnsufficiantCoinmenuCoinstext = Label("Coins", gm.UnsufficentCoins);
        gm.BuyMenuCoinstext = Label("Coins", gm.buyPopUp);
        // SelectButton starts hidden and BuyButton shown. These are plain objects, so they never
        // appear in the panel list.
        gm.buyPopUpSelectBtn = Obj("SelectButton", gm.buyPopUp, false);
        gm.buyPopUpBuyBtn = Obj("BuyButton", gm.buyPopUp);
        gm.InappMenuCointext = Label("Coins", gm.InappMenu);

        GameObject showroom = Obj("Showroom");
        // There are five of each part except the fourth coaches, of which there are 4, and the
        // fifth coaches, of which there are 2. The player meshes all start hidden.
        gm.PlayerMeshObjs = Many("PlayerMesh", 5, showroom);
        gm.Train_AllEngine = Many("Engine", 5, showroom);
        gm.Train_1Dabba = Many("Coach1_", 5, showroom);
        gm.Train_2Dabba = Many("Coach2_", 5, showroom);
        gm.Train_3Dabba = Many("Coach3_", 5, showroom);
        gm.Train_4Dabba = Many("Coach4_", 4, showroom);
        gm.Train_5Dabba = Many("Coach5_", 2, showroom);
        // Entry 0 of each engine and coach array is shown, so the showroom opens on the first set.
        foreach (GameObject[] part in new[] { gm.Train_AllEngine, gm.Train_1Dabba, gm.Train_2Dabba, gm.Train_3Dabba, gm.Train_4Dabba, gm.Train_5Dabba })
            part[0].SetActive(true);

        // Level N's stars lie under its own button, at the Stars indices GameManager reads for it.
        gm.Levels = new GameObject[25];
        gm.Stars = new GameObject[75];
        for (int n = 1; n <= 25; n++)
        {
            gm.Levels[n - 1] = Obj("LevelButton" + n, gm.LevelSelection);
            LeveSelectionManage level = gm.Levels[n - 1].AddComponent<LeveSelectionManage>();
            // Each level button holds a hidden unlocked panel and a hidden stars object. The star
            // panels inside list on screen only once their stars object is shown.
            level.unlockedButton = Panel("Level" + n, gm.Levels[n - 1]);
            level.StarsObject = Obj("Level" + n + "Stars", gm.Levels[n - 1], false);
            // Worked placement: level 1 takes indices 27 to 29. Levels 2 to 10 take 3(n-2)+k-1, so
            // level 2 gets 0 to 2 and level 10 gets 24 to 26. Levels 11 to 25 take 3(n-1)+k-1, so
            // level 11 gets 30 to 32 and level 25 gets 72 to 74. Each of the 75 slots is filled
            // exactly once.
            for (int k = 1; k <= 3; k++)
                gm.Stars[n == 1 ? 26 + k : n <= 10 ? 3 * (n - 2) + k - 1 : 3 * (n - 1) + k - 1] =
                    Panel("Level" + n + "Star" + k, level.StarsObject);
        }

        // loadingScript and LoadingBarAnimation share one Image. The bar starts at 0 and moves
        // only while LoadingMenu is active, because only then does its Update run.
        loadingScript loading = gm.LoadingMenu.AddComponent<loadingScript>();
        loading.cooldown = Obj("Cooldown", gm.LoadingMenu).AddComponent<Image>();
        loading.cooldown.fillAmount = 0;
        loading.TipsObjects = new GameObject[5];
        // Tips are panels named Tip1 to Tip5, so Screen shows which tip is up.
        for (int i = 0; i < 5; i++) loading.TipsObjects[i] = Panel("Tip" + (i + 1), gm.LoadingMenu);
        gm.LoadingMenu.AddComponent<LoadingBarAnimation>().bar = loading.cooldown;

        GameObject camera = Obj("ShowroomCamera");
        camera.AddComponent<Camera>();
        // The camera is built before CameraController is added, and _lerpRate is set by name as
        // the inspector would set it.
        SetField(camera.AddComponent<CameraController>(), "_lerpRate", 0.1f);
        // InputManager turns Program's drag command into MouseMoved events during the next frame.
        Obj("InputManager").AddComponent<InputManager>();
    }

    public static void InGame()
    {
        Common();
        InGameControler game = Obj("InGameControler").AddComponent<InGameControler>();
        game.InGameMenu = Panel("InGameMenu", Canvas);
        game.PauseMenu = Panel("PauseMenu", Canvas);
        game.LevelComplite = Panel("LevelComplite", Canvas);
        game.LevelFailed = Panel("LevelFailed", Canvas);
        game.loadingMenu = Panel("LoadingMenu", Canvas);
        game.StatinReachesMenu = Panel("StationReached", Canvas);
        // Of the top panels only LevelObjective starts shown. TutoBg, TutoCameraAngle and
        // ReverseTuto are set active themselves, but stay hidden until their parent panel shows.
        game.LevelObjective = Panel("LevelObjective", Canvas, true);
        game.TutorialMenu = Panel("TutorialMenu", Canvas);

        game.XP = Label("XP", game.InGameMenu);
        game.SpeedLimit = Label("SpeedLimit", game.InGameMenu);
        game.trainSpeed = Label("TrainSpeed", game.InGameMenu);
        game.MiniteText = Label("Minutes", game.InGameMenu);
        game.SecondsText = Label("Seconds", game.InGameMenu);
        game.CameraButton = Obj("CameraButton", game.InGameMenu);
        game.HornPressed = Obj("HornButton", game.InGameMenu);
        game.LevelCompiteText = Label("Level", game.LevelComplite);
        game.LevelCompiteCoinText = Label("Coins", game.LevelComplite);
        game.LevelCompiteXPText = Label("XP", game.LevelComplite);
        game.RewardScreenStar = new GameObject[3];
        for (int i = 0; i < 3; i++) game.RewardScreenStar[i] = Panel("Star" + (i + 1), game.LevelComplite);
        game.LevelFailedext = Label("Level", game.LevelFailed);
        game.LevelFailedCoinText = Label("Coins", game.LevelFailed);
        game.LevelFailedXPText = Label("XP", game.LevelFailed);
        game.LevelObjectiveAllLevels = new GameObject[25];
        // Objective1 to Objective25 start hidden, with index i belonging to level i + 1.
        for (int i = 0; i < 25; i++) game.LevelObjectiveAllLevels[i] = Panel("Objective" + (i + 1), game.LevelObjective);

        game.TutoBg = Panel("TutoBg", game.TutorialMenu, true);
        game.TutoCameraAngle = Panel("TutoCameraAngle", game.TutorialMenu, true);
        game.TutoTime = Panel("TutoTime", game.TutorialMenu);
        game.TutoSpeed = Panel("TutoSpeed", game.TutorialMenu);
        game.TutoSpeedLimit = Panel("TutoSpeedLimit", game.TutorialMenu);
        game.TutoSlider = Panel("TutoSlider", game.TutorialMenu);
        game.TutoHorn = Panel("TutoHorn", game.TutorialMenu);
        game.Tutobreack = Panel("TutoBrake", game.TutorialMenu);
        game.tutoReverse = Panel("TutoReverse", game.TutorialMenu);
        game.tutoForword = Panel("TutoForward", game.TutorialMenu);
        game.turnLeftAndright = Panel("TutoTurn", game.TutorialMenu);

        GameObject world = Obj("World");
        game.StationsBackBlocker = Obj("StationsBackBlocker", world);
        // CamreaBlocker is an array holding a single object.
        game.CamreaBlocker = new[] { Obj("CameraBlocker", world) };
        // Scenery0 to Scenery24 become Level1Assets to Level25Assets, all hidden.
        GameObject[] assets = Many("Scenery", 25, world);
        game.Level1Assets = assets[0]; game.Level2Assets = assets[1]; game.Level3Assets = assets[2];
        game.Level4Assets = assets[3]; game.Level5Assets = assets[4]; game.Level6Assets = assets[5];
        game.Level7Assets = assets[6]; game.Level8Assets = assets[7]; game.Level9Assets = assets[8];
        game.Level10Assets = assets[9]; game.Level11Assets = assets[10]; game.Level12Assets = assets[11];
        game.Level13Assets = assets[12]; game.Level14Assets = assets[13]; game.Level15Assets = assets[14];
        game.Level16Assets = assets[15]; game.Level17Assets = assets[16]; game.Level18Assets = assets[17];
        game.Level19Assets = assets[18]; game.Level20Assets = assets[19]; game.Level21Assets = assets[20];
        game.Level22Assets = assets[21]; game.Level23Assets = assets[22]; game.Level24Assets = assets[23];
        game.Level25Assets = assets[24];

        // Train set k holds the player meshes 3k, 3k+1, 3k+2, 15+k and 20+k; camera set k has five
        // cameras, each with one child.
        GameObject[] trains = Many("Trains", 5, world);
        Camera[][] cameras = new Camera[5][];
        game.PlayerAllMeshObjs = new GameObject[25];
        // For k = 1 the meshes are 3, 4, 5, 16 and 21. Over k = 0 to 4 these cover 0 to 14, 15 to
        // 19 and 20 to 24, so every one of the 25 PlayerAllMeshObjs slots is filled once, each
        // hidden under its Trains object.
        for (int k = 0; k < 5; k++)
        {
            foreach (int i in new[] { 3 * k, 3 * k + 1, 3 * k + 2, 15 + k, 20 + k })
                game.PlayerAllMeshObjs[i] = Obj("PlayerMesh" + i, trains[k], false);
            cameras[k] = new Camera[5];
            for (int i = 0; i < 5; i++)
            {
                // Cameras are named Camera{k+1}_{i} and start hidden. Each gets an active View
                // child.
                cameras[k][i] = Obj("Camera" + (k + 1) + "_" + i, world, false).AddComponent<Camera>();
                Obj("View", cameras[k][i].gameObject);
            }
        }
        game.Level1Trains = trains[0]; game.Level2Trains = trains[1]; game.Level3Trains = trains[2];
        game.Level4Trains = trains[3]; game.Level5Trains = trains[4];
        game.Level1Camera = cameras[0]; game.Level2Camera = cameras[1]; game.Level3Camera = cameras[2];
        game.Level4Camera = cameras[3]; game.Level5Camera = cameras[4];
        // Both arrays are left holding nulls, since nothing in this builder fills them.
        game.allCameraUsedCamera = new Camera[5];
        game.PlayerMeshObjs = new GameObject[5];

        SpeedHandler speed = Obj("SpeedHandler").AddComponent<SpeedHandler>();
        // The Track component sits on the track object, which the speed command and gameoverTime
        // reach through GetComponent.
        speed.track = Obj("Track", world);
        speed.track.AddComponent<ZenFulcrum.Track.Track>();
        speed.ReverseDirectionShowTuto = Panel("ReverseTuto", game.InGameMenu, true);

        // The player's train, with a material that takes a reflection cubemap, and two probes.
        game.Train = Obj("PlayerTrain", world);
        Renderer body = Obj("Body", game.Train).AddComponent<Renderer>();
        // Program's show prints this material as TrainPaint with the name of the texture in its
        // _Cube slot, or "none" while that slot is empty.
        body.materials = new[] { new Material("_Cube") { name = "TrainPaint" } };
        game.Train.AddComponent<DynamicReflectionProbeUpdater>().referenceRenderer = body;
        // The two probes sit at z = 50 and z = 400. Each holds a blank cubemap named after it,
        // such as StationProbeCubemap.
        Probe("StationProbe", new Vector3(0, 0, 50), world);
        Probe("TunnelProbe", new Vector3(0, 0, 400), world);
    }

    static void Probe(string name, Vector3 position, GameObject parent)
    {
        ReflectionProbe probe = Obj(name, parent).AddComponent<ReflectionProbe>();
        probe.transform.position = position;
        probe.texture = new Texture { name = name + "Cubemap" };
    }
}

/// <summary>The loading panel's animation: fills the bar in two seconds while the panel shows.</summary>
public class LoadingBarAnimation : MonoBehaviour
{
    public Image bar;

    void Update()
    {
        // Each frame adds deltaTime / 2, capped at 1. At 1/60 s per frame that is 1/120, so 120
        // frames (two seconds at timeScale 1) fill the bar. At timeScale 0 it stands still.
        bar.fillAmount = System.Math.Min(1f, bar.fillAmount + Time.deltaTime / 2f);
    }
}
