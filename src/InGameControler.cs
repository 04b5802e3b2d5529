/*
 * Runs one level of a train-driving scene. It sets up the level's objective panel, scenery, train
 * set, cameras and player mesh, counts a minutes-and-seconds timer down, and adds XP while the
 * track's target speed stays within the current limit. Start calls LevelControl, which fills
 * allCameraUsedCamera and PlayerMeshObjs from GameContoller.SharedInstance.CurrentLevelNo, and the
 * camera and mesh methods index those arrays afterwards. The timer advances only while isGameON is
 * true. When a level ends, RewardScreen and GameOvercoinCollection turn XPAmount into stars,
 * persisted XP and coins.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Scene controller reached through the static Instance, which Awake assigns, so the copy that woke
/// most recently is the one other scripts see. Most references are wired in the inspector, and
/// LevelControl swaps the per-level ones at runtime. The public parameterless methods open and
/// close panels, change cameras and step through the tutorial.
/// </summary>
public class InGameControler : MonoBehaviour {
	/// Properties: 

	public static InGameControler Instance;

	public GameObject CameraButton;

	// Menues 
	public GameObject InGameMenu;
	/// <summary>
	/// Pause panel, shown by InGameMenuPauseButton while Time.timeScale is 0 and hidden again by
	/// PauseMenuResumeButton through DisableAllObject.
	/// </summary>
	public GameObject PauseMenu;
	/// <summary>
	/// Complete and failed panels. While either is in the hierarchy, Update ignores Escape. While
	/// the failed one is showing, Update forces isGameON to false and station stops are skipped.
	/// </summary>
	public GameObject LevelComplite;
	public GameObject LevelFailed;    
    /// <summary>
    /// Shown just before each asynchronous scene load by the pause, complete and failed handlers.
    /// </summary>
    public GameObject loadingMenu;
	/// <summary>
	/// Panel for the ten-second station stop. WaitingStaionstimeStart opens it and goToNextStation
	/// closes it.
	/// </summary>
	public GameObject StatinReachesMenu;
	/// <summary>
	/// Objective panel that holds the level until its Play button is pressed; Escape does nothing
	/// while it is active.
	/// </summary>
	public GameObject LevelObjective;
    public GameObject HornPressed;
	/// <summary>
	/// Root of the tutorial steps. LevelObjectiveMenuPlayButton opens it when istutorialComplite is
	/// not 1, and TutoForwordButton closes it.
	/// </summary>
	public GameObject TutorialMenu;

	// InGame Reference 
	public Text XP;
	/// <summary>
	/// Shows SpeedLimitAmount times 5, truncated and refreshed every frame by Update. trainSpeed
	/// shows the track's target speed with the same factor, so both texts use one display unit.
	/// </summary>
	public Text SpeedLimit;
	public Text trainSpeed;
	/// <summary>
	/// Running score for the level. XpIncreased raises it, Update prints it truncated, RewardScreen
	/// compares it with per-level star thresholds, and GameOvercoinCollection pays (int)(XPAmount ×
	/// 10) coins from it.
	/// </summary>
	public float XPAmount;
	/// <summary>
	/// Current speed limit in the track's own speed units, set through SpeedLimitSets. Update lets
	/// XP accrue while targetSpeed is at most this value plus 1, so a limit of 20 still accepts a
	/// target of 21.
	/// </summary>
	public float SpeedLimitAmount;

	/// <summary>
	/// Read by goToNextStation after each station stop. When it is true and the failed panel is not
	/// showing, the level-complete flow runs.
	/// </summary>
	public bool IsLevelComplite;
	/// <summary>
	/// Gate for XP accrual. Update calls XpIncreased only while this is true and the speed and
	/// direction tests also pass.
	/// </summary>
	public bool XpIncreasedFlag;
	public bool Callones;

	/// <summary>
	/// Index of the active driving view in allCameraUsedCamera. CameraChangeing cycles it through 0
	/// to 3, and slot 4 is switched on only by WaitingStaionstimeStart for station stops.
	/// </summary>
	public int CameraNo = 0;
	public int LevelNo = 0;

	/// <summary>
	/// One objective panel per level, indexed by level number minus one. LevelControl reads indices
	/// up to 24, so the array needs at least 25 entries.
	/// </summary>
	public GameObject[] LevelObjectiveAllLevels;
	/// <summary>
	/// Start deactivates this for levels 5, 13 and 17 through DisebleBlocker.
	/// </summary>
	public GameObject StationsBackBlocker;
	public GameObject Train;
	/// <summary>
	/// Pool of player meshes. For train set k (1 to 5), LevelControl picks indices 3(k−1),
	/// 3(k−1)+1, 3(k−1)+2, 14+k and 19+k, so set 2 picks 3, 4, 5, 16 and 21. The highest index read
	/// is 24, so the pool needs 25 entries.
	/// </summary>
	public GameObject[] PlayerAllMeshObjs;
	/// <summary>
	/// The five meshes for the current level, assigned element by element by LevelControl; Start
	/// then turns on only the one at GameManager.PlayerIndex. The inspector must give it at least
	/// five slots, because it is written into and never allocated here.
	/// </summary>
	public GameObject[] PlayerMeshObjs;
    /// <summary>
    /// Three star objects on the complete panel, one for each threshold in ascending order.
    /// RewardScreen only switches them on.
    /// </summary>
    public GameObject[] RewardScreenStar;
	public bool isinSnowArea=false;
	//Level Cameres
	// Level 1
	public Camera[] Level1Camera ;
	// Level 2
	public Camera[] Level2Camera ;
	// Level 3
	public Camera[] Level3Camera;
	// Level 4
	public Camera[] Level4Camera ;
	// Level 5
	public Camera[] Level5Camera ;

	/// <summary>
	/// The five cameras for this level, copied by LevelControl from one of the Level1Camera to
	/// Level5Camera arrays. Slots 0 to 3 are the driving views cycled by CameraChangeing, and slot
	/// 4 is the station view. The array must already hold five slots because indices 0 to 4 are
	/// assigned directly.
	/// </summary>
	public Camera[]   allCameraUsedCamera;
	// Level Assets
	public GameObject Level1Assets;
	/// <summary>
	/// Scenery roots, one per level number. LevelControl calls DisebleAssets and then activates the
	/// root that matches CurrentLevelNo.
	/// </summary>
	public GameObject Level2Assets;
	public GameObject Level3Assets;
	public GameObject Level4Assets;
	public GameObject Level5Assets;
	public GameObject Level6Assets;
	public GameObject Level7Assets;
	public GameObject Level8Assets;
	public GameObject Level9Assets;
	public GameObject Level10Assets;
	public GameObject Level11Assets;
	public GameObject Level12Assets;
	public GameObject Level13Assets;
	public GameObject Level14Assets;
	public GameObject Level15Assets;
	public GameObject Level16Assets;
	public GameObject Level17Assets;
	public GameObject Level18Assets;
	public GameObject Level19Assets;
	public GameObject Level20Assets;
	public GameObject Level21Assets;
	public GameObject Level22Assets;
	public GameObject Level23Assets;
	public GameObject Level24Assets;
	public GameObject Level25Assets;
	// Level Mesh Trains
	public GameObject Level1Trains;
	/// <summary>
	/// Train sets 1 to 5. Levels 1 to 5 use their own set and higher levels reuse one of them,
	/// always together with the camera array and mesh group of the same number.
	/// </summary>
	public GameObject Level2Trains;
	public GameObject Level3Trains;
	public GameObject Level4Trains;
	public GameObject Level5Trains;

	// Level Time
	   
	public float Minite=0;
	/// <summary>
	/// Countdown state. LevelObjectiveMenuPlayButton sets Minite and Seconds per level, and
	/// SecondDecreasing runs them down. Seconds is a float reduced by Time.deltaTime and reset to
	/// 60 each time a minute is borrowed.
	/// </summary>
	public float Seconds=0;
	/// <summary>
	/// Shows the truncated minute followed by " :", rewritten every frame by Update.
	/// </summary>
	public Text MiniteText;
	/// <summary>
	/// Shows the truncated seconds. Update adds a leading "0" when Seconds is 10 or less, so 7.4
	/// shows as 07.
	/// </summary>
	public Text SecondsText;

	/// <summary>
	/// While true, Update runs SecondDecreasing every frame. It is set by the objective Play button
	/// when the tutorial is done, or by TutoSpeedLimitehowsOK. It is cleared on completion, on
	/// failure, and every frame while the failed panel is visible.
	/// </summary>
	public bool isGameON=false;
	public bool isCollided=false;
	public bool isGameOver=false;

	/// <summary>
	/// Coin and XP totals on the complete and failed panels. GameOvercoinCollection writes all four
	/// texts whichever way the level ended.
	/// </summary>
	public Text LevelCompiteCoinText;
	public Text LevelCompiteXPText;
	public Text LevelFailedCoinText;
	public Text LevelFailedXPText;
	/// <summary>
	/// Headings set to "LEVEL " plus the current level number when the complete or failed panel
	/// opens.
	/// </summary>
	public Text LevelCompiteText;
	public Text LevelFailedext;
    

	public GameObject[] CamreaBlocker;
	/// <summary>
	/// True for about 0.1 s of scaled time after each horn press, then cleared by HornOFF. Because
	/// WaitForSeconds uses scaled time, the flag stays set while the game is paused.
	/// </summary>
	public bool HornOn = false;

	/// <summary>
	/// Tutorial step panels, shown one at a time: camera angle, time, speed, speed limit, slider,
	/// brake, reverse, forward. Each Tuto handler hides the current step and shows the next.
	/// </summary>
	public GameObject TutoCameraAngle;
	public GameObject TutoTime;
	public GameObject TutoSpeed;
	public GameObject TutoSpeedLimit;
	public GameObject TutoSlider;
	public GameObject TutoHorn;
    public GameObject Tutobreack;
	public GameObject tutoReverse;
	public GameObject tutoForword;
	public GameObject turnLeftAndright;
	/// <summary>
	/// Backdrop behind the early tutorial steps, hidden at the speed-limit step, which is where the
	/// timer starts.
	/// </summary>
	public GameObject TutoBg;

	/// methods
    public void DisebleAllTrain()
    {
        // Hides all five train sets and player meshes 0 to 19 so LevelControl can switch on only
        // the set the level uses. PlayerAllMeshObjs needs at least 20 entries or the indexing
        // throws.
        Level1Trains.SetActive(false);
        Level2Trains.SetActive(false);
        Level3Trains.SetActive(false);
        Level4Trains.SetActive(false);
        Level5Trains.SetActive(false);
        
        PlayerAllMeshObjs[0].SetActive(false);
        PlayerAllMeshObjs[1].SetActive(false);
        PlayerAllMeshObjs[2].SetActive(false);
        PlayerAllMeshObjs[3].SetActive(false);
        PlayerAllMeshObjs[4].SetActive(false);
        PlayerAllMeshObjs[5].SetActive(false);
        PlayerAllMeshObjs[6].SetActive(false);
        PlayerAllMeshObjs[7].SetActive(false);
        PlayerAllMeshObjs[8].SetActive(false);
        PlayerAllMeshObjs[9].SetActive(false);
        PlayerAllMeshObjs[10].SetActive(false);
        PlayerAllMeshObjs[11].SetActive(false);
        PlayerAllMeshObjs[12].SetActive(false);
        PlayerAllMeshObjs[13].SetActive(false);
        PlayerAllMeshObjs[14].SetActive(false);
        PlayerAllMeshObjs[15].SetActive(false);
        PlayerAllMeshObjs[16].SetActive(false);
        PlayerAllMeshObjs[17].SetActive(false);
        PlayerAllMeshObjs[18].SetActive(false);
        PlayerAllMeshObjs[19].SetActive(false);
        
    }
    /// <summary>
    /// Hides the scenery roots for levels 1 to 20 before LevelControl activates the current level's
    /// root.
    /// </summary>
    public void DisebleAssets()
    {
        Level1Assets.SetActive(false);
        Level2Assets.SetActive(false);
        Level3Assets.SetActive(false);
        Level4Assets.SetActive(false);
        Level5Assets.SetActive(false);
        Level6Assets.SetActive(false);
        Level7Assets.SetActive(false);
        Level8Assets.SetActive(false);
        Level9Assets.SetActive(false);
        Level10Assets.SetActive(false);
        Level11Assets.SetActive(false);
        Level12Assets.SetActive(false);
        Level13Assets.SetActive(false);
        Level14Assets.SetActive(false);
        Level15Assets.SetActive(false);
        Level16Assets.SetActive(false);
        Level17Assets.SetActive(false);
        Level18Assets.SetActive(false);
        Level19Assets.SetActive(false);
        Level20Assets.SetActive(false);
    }
    /// <summary>
    /// Hides objective panels 0 to 19 before LevelControl turns on the panel for the current level.
    /// </summary>
    public void DisebleLevelObjectiveAllLevel()
    {
        LevelObjectiveAllLevels[0].SetActive(false);
        LevelObjectiveAllLevels[1].SetActive(false);
        LevelObjectiveAllLevels[2].SetActive(false);
        LevelObjectiveAllLevels[3].SetActive(false);
        LevelObjectiveAllLevels[4].SetActive(false);
        LevelObjectiveAllLevels[5].SetActive(false);
        LevelObjectiveAllLevels[6].SetActive(false);
        LevelObjectiveAllLevels[7].SetActive(false);
        LevelObjectiveAllLevels[8].SetActive(false);
        LevelObjectiveAllLevels[9].SetActive(false);
        LevelObjectiveAllLevels[10].SetActive(false);
        LevelObjectiveAllLevels[11].SetActive(false);
        LevelObjectiveAllLevels[12].SetActive(false);
        LevelObjectiveAllLevels[13].SetActive(false);
        LevelObjectiveAllLevels[14].SetActive(false);
        LevelObjectiveAllLevels[15].SetActive(false);
        LevelObjectiveAllLevels[16].SetActive(false);
        LevelObjectiveAllLevels[17].SetActive(false);
        LevelObjectiveAllLevels[18].SetActive(false);
        LevelObjectiveAllLevels[19].SetActive(false);
        

    }
    /// <summary>
    /// Builds the level for CurrentLevelNo. Each branch hides then shows one objective panel, one
    /// train set and one scenery root, copies one five-camera array into allCameraUsedCamera, and
    /// fills PlayerMeshObjs. Levels 1–5 use sets 1–5, and the rest reuse them: 6, 8–10, 24 and 25
    /// use set 1; 11, 14, 18 and 21 use set 2; 7, 15, 19 and 22 use set 3; 12, 16, 20 and 23 use
    /// set 4; 13 and 17 use set 5. A number outside 1–25 changes nothing.
    /// </summary>
    public void LevelControl()
    {
        if (GameContoller.SharedInstance.CurrentLevelNo == 1)
        {
            
            //Diseble All Level Objective
            {
                 DisebleLevelObjectiveAllLevel();
                // In every branch the objective index is the level number minus one, and the hide
                // call comes before the show.
                LevelObjectiveAllLevels[0].SetActive(true);
            }
            //Diseble Trains
            {
                DisebleAllTrain();
                Level1Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level1Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level1Camera[0];
            // References are copied slot by slot into the existing array, so the source camera
            // array needs five entries. Its slot 4 becomes the station view that
            // WaitingStaionstimeStart switches to.
            allCameraUsedCamera[1] = Level1Camera[1];
            allCameraUsedCamera[2] = Level1Camera[2];
            allCameraUsedCamera[3] = Level1Camera[3];
            allCameraUsedCamera[4] = Level1Camera[4];
           
            // Mesh group for set 1: three from the 0–14 block (0, 1, 2), one from the 15–19 block
            // (15) and one from the 20–24 block (20). Start then uses GameManager.PlayerIndex 0–4
            // to choose among these five.
            PlayerMeshObjs[0] = PlayerAllMeshObjs[0];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[1];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[2];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[15];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[20];

        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 2)
        {
           
            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                 LevelObjectiveAllLevels[1].SetActive(true);
            }
            //Diseble Trains
            {
                DisebleAllTrain();
                 Level2Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level2Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level2Camera[0];
            allCameraUsedCamera[1] = Level2Camera[1];
            allCameraUsedCamera[2] = Level2Camera[2];
            allCameraUsedCamera[3] = Level2Camera[3];
            allCameraUsedCamera[4] = Level2Camera[4];

            // Set 2 group is 3, 4, 5, 16 and 21: each index from the first block moves up by
            // three, and each of the last two moves up by one.
            PlayerMeshObjs[0] = PlayerAllMeshObjs[3];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[4];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[5];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[16];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[21];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 3)
        {
            //Diseble All Level Objective
            {
                     DisebleLevelObjectiveAllLevel();
                     LevelObjectiveAllLevels[2].SetActive(true);
            }
          

            //Diseble Trains
            {
                DisebleAllTrain();
                Level3Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level3Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level3Camera[0];
            allCameraUsedCamera[1] = Level3Camera[1];
            allCameraUsedCamera[2] = Level3Camera[2];
            allCameraUsedCamera[3] = Level3Camera[3];
            allCameraUsedCamera[4] = Level3Camera[4];

            // Set 3 group is 6, 7, 8, 17 and 22.
            PlayerMeshObjs[0] = PlayerAllMeshObjs[6];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[7];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[8];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[17];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[22];

        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 4)
        {
           
            //Diseble All Level Objective
            {
                 DisebleLevelObjectiveAllLevel();
                 LevelObjectiveAllLevels[3].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level4Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level4Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level4Camera[0];
            allCameraUsedCamera[1] = Level4Camera[1];
            allCameraUsedCamera[2] = Level4Camera[2];
            allCameraUsedCamera[3] = Level4Camera[3];
            allCameraUsedCamera[4] = Level4Camera[4];


            // Set 4 group is 9, 10, 11, 18 and 23.
            PlayerMeshObjs[0] = PlayerAllMeshObjs[9];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[10];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[11];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[18];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[23];

        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 5)
        {
            //Diseble All Level Objective
            {
                 DisebleLevelObjectiveAllLevel();
                 LevelObjectiveAllLevels[4].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level5Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level5Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level5Camera[0];
            allCameraUsedCamera[1] = Level5Camera[1];
            allCameraUsedCamera[2] = Level5Camera[2];
            allCameraUsedCamera[3] = Level5Camera[3];
            allCameraUsedCamera[4] = Level5Camera[4];

           
            // Set 5 group is 12, 13, 14, 19 and 24; index 24 is the highest read from
            // PlayerAllMeshObjs.
            PlayerMeshObjs[0] = PlayerAllMeshObjs[12];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[13];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[14];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[19];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[24];

        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 6)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[5].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                // Level 6 reuses train set 1 with the Level1Camera array and meshes 0, 1, 2, 15
                // and 20. Only the objective panel and the scenery root are specific to level 6.
                Level1Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level6Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level1Camera[0];
            allCameraUsedCamera[1] = Level1Camera[1];
            allCameraUsedCamera[2] = Level1Camera[2];
            allCameraUsedCamera[3] = Level1Camera[3];
            allCameraUsedCamera[4] = Level1Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[0];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[1];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[2];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[15];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[20];

        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 7)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[6].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                // Level 7 is the first to reuse set 3, with its cameras and meshes 6, 7, 8, 17 and
                // 22.
                Level3Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level7Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level3Camera[0];
            allCameraUsedCamera[1] = Level3Camera[1];
            allCameraUsedCamera[2] = Level3Camera[2];
            allCameraUsedCamera[3] = Level3Camera[3];
            allCameraUsedCamera[4] = Level3Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[6];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[7];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[8];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[17];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[22];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 8)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[7].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level1Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level8Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level1Camera[0];
            allCameraUsedCamera[1] = Level1Camera[1];
            allCameraUsedCamera[2] = Level1Camera[2];
            allCameraUsedCamera[3] = Level1Camera[3];
            allCameraUsedCamera[4] = Level1Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[0];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[1];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[2];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[15];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[20];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 9)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[8].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level1Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level9Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level1Camera[0];
            allCameraUsedCamera[1] = Level1Camera[1];
            allCameraUsedCamera[2] = Level1Camera[2];
            allCameraUsedCamera[3] = Level1Camera[3];
            allCameraUsedCamera[4] = Level1Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[0];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[1];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[2];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[15];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[20];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 10)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[9].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level1Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level10Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level1Camera[0];
            allCameraUsedCamera[1] = Level1Camera[1];
            allCameraUsedCamera[2] = Level1Camera[2];
            allCameraUsedCamera[3] = Level1Camera[3];
            allCameraUsedCamera[4] = Level1Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[0];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[1];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[2];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[15];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[20];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 11)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[10].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level2Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level11Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level2Camera[0];
            allCameraUsedCamera[1] = Level2Camera[1];
            allCameraUsedCamera[2] = Level2Camera[2];
            allCameraUsedCamera[3] = Level2Camera[3];
            allCameraUsedCamera[4] = Level2Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[3];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[4];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[5];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[16];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[21];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 12)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[11].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level4Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level12Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level4Camera[0];
            allCameraUsedCamera[1] = Level4Camera[1];
            allCameraUsedCamera[2] = Level4Camera[2];
            allCameraUsedCamera[3] = Level4Camera[3];
            allCameraUsedCamera[4] = Level4Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[9];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[10];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[11];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[18];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[23];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 13)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[12].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                // Level 13 uses set 5 like level 5. Start removes the station back blocker for
                // both, and for level 17.
                Level5Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level13Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level5Camera[0];
            allCameraUsedCamera[1] = Level5Camera[1];
            allCameraUsedCamera[2] = Level5Camera[2];
            allCameraUsedCamera[3] = Level5Camera[3];
            allCameraUsedCamera[4] = Level5Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[12];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[13];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[14];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[19];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[24];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 14)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[13].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level2Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level14Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level2Camera[0];
            allCameraUsedCamera[1] = Level2Camera[1];
            allCameraUsedCamera[2] = Level2Camera[2];
            allCameraUsedCamera[3] = Level2Camera[3];
            allCameraUsedCamera[4] = Level2Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[3];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[4];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[5];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[16];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[21];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 15)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[14].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level3Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level15Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level3Camera[0];
            allCameraUsedCamera[1] = Level3Camera[1];
            allCameraUsedCamera[2] = Level3Camera[2];
            allCameraUsedCamera[3] = Level3Camera[3];
            allCameraUsedCamera[4] = Level3Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[6];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[7];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[8];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[17];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[22];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 16)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[15].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level4Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level16Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level4Camera[0];
            allCameraUsedCamera[1] = Level4Camera[1];
            allCameraUsedCamera[2] = Level4Camera[2];
            allCameraUsedCamera[3] = Level4Camera[3];
            allCameraUsedCamera[4] = Level4Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[9];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[10];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[11];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[18];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[23];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 17)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[16].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level5Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level17Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level5Camera[0];
            allCameraUsedCamera[1] = Level5Camera[1];
            allCameraUsedCamera[2] = Level5Camera[2];
            allCameraUsedCamera[3] = Level5Camera[3];
            allCameraUsedCamera[4] = Level5Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[12];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[13];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[14];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[19];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[24];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 18)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[17].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level2Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level18Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level2Camera[0];
            allCameraUsedCamera[1] = Level2Camera[1];
            allCameraUsedCamera[2] = Level2Camera[2];
            allCameraUsedCamera[3] = Level2Camera[3];
            allCameraUsedCamera[4] = Level2Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[3];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[4];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[5];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[16];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[21];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 19)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[18].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level3Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level19Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level3Camera[0];
            allCameraUsedCamera[1] = Level3Camera[1];
            allCameraUsedCamera[2] = Level3Camera[2];
            allCameraUsedCamera[3] = Level3Camera[3];
            allCameraUsedCamera[4] = Level3Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[6];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[7];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[8];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[17];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[22];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 20)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[19].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level4Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level20Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level4Camera[0];
            allCameraUsedCamera[1] = Level4Camera[1];
            allCameraUsedCamera[2] = Level4Camera[2];
            allCameraUsedCamera[3] = Level4Camera[3];
            allCameraUsedCamera[4] = Level4Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[9];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[10];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[11];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[18];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[23];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 21)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[20].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level2Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level21Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level2Camera[0];
            allCameraUsedCamera[1] = Level2Camera[1];
            allCameraUsedCamera[2] = Level2Camera[2];
            allCameraUsedCamera[3] = Level2Camera[3];
            allCameraUsedCamera[4] = Level2Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[3];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[4];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[5];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[16];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[21];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 22)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[21].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level3Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level22Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level3Camera[0];
            allCameraUsedCamera[1] = Level3Camera[1];
            allCameraUsedCamera[2] = Level3Camera[2];
            allCameraUsedCamera[3] = Level3Camera[3];
            allCameraUsedCamera[4] = Level3Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[6];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[7];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[8];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[17];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[22];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 23)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[22].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level4Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level23Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level4Camera[0];
            allCameraUsedCamera[1] = Level4Camera[1];
            allCameraUsedCamera[2] = Level4Camera[2];
            allCameraUsedCamera[3] = Level4Camera[3];
            allCameraUsedCamera[4] = Level4Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[9];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[10];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[11];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[18];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[23];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 24)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[23].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level1Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level24Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level1Camera[0];
            allCameraUsedCamera[1] = Level1Camera[1];
            allCameraUsedCamera[2] = Level1Camera[2];
            allCameraUsedCamera[3] = Level1Camera[3];
            allCameraUsedCamera[4] = Level1Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[0];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[1];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[2];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[15];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[20];
        }
        else if (GameContoller.SharedInstance.CurrentLevelNo == 25)
        {

            //Diseble All Level Objective
            {
                DisebleLevelObjectiveAllLevel();
                LevelObjectiveAllLevels[24].SetActive(true);
            }

            //Diseble Trains
            {
                DisebleAllTrain();
                Level1Trains.SetActive(true);
            }
            //Diseble  Assets
            {
                DisebleAssets();
                Level25Assets.SetActive(true);
            }
            //Manage Camera
            allCameraUsedCamera[0] = Level1Camera[0];
            allCameraUsedCamera[1] = Level1Camera[1];
            allCameraUsedCamera[2] = Level1Camera[2];
            allCameraUsedCamera[3] = Level1Camera[3];
            allCameraUsedCamera[4] = Level1Camera[4];

            PlayerMeshObjs[0] = PlayerAllMeshObjs[0];
            PlayerMeshObjs[1] = PlayerAllMeshObjs[1];
            PlayerMeshObjs[2] = PlayerAllMeshObjs[2];
            PlayerMeshObjs[3] = PlayerAllMeshObjs[15];
            PlayerMeshObjs[4] = PlayerAllMeshObjs[20];
        }
       



    }
	public void Awake()
	{
        // Publishes this instance in Awake, which Unity runs before the Start methods of objects
        // in the scene, so other scripts can reach it from their own Start. The three GetComponent
        // calls resolve each Text from its own GameObject, so those fields must be assigned in the
        // inspector.
        Instance = this;
        XP = XP.GetComponent<Text>();
        SpeedLimit = SpeedLimit.GetComponent<Text>();
        trainSpeed = trainSpeed.GetComponent<Text>();
		
	}

	// Use this for initialization
	void Start () {
		
        // Shows the HUD and configures the level. LevelControl must come before the PlayerIndex
        // block, because that block reads PlayerMeshObjs as LevelControl left it.
        InGameMenu.SetActive(true);
        LevelControl();
     
		
		isCollided=false;

     // Turns on the mesh at PlayerIndex and turns off the other four. A PlayerIndex outside 0–4
     // leaves all five as they were.
     if (GameManager.PlayerIndex == 0)
     {
         PlayerMeshObjs[0].SetActive(true);
         PlayerMeshObjs[1].SetActive(false);
         PlayerMeshObjs[2].SetActive(false);
         PlayerMeshObjs[3].SetActive(false);
         PlayerMeshObjs[4].SetActive(false);
     }
     else if (GameManager.PlayerIndex == 1)
     {
         PlayerMeshObjs[0].SetActive(false);
         PlayerMeshObjs[1].SetActive(true);
         PlayerMeshObjs[2].SetActive(false);
         PlayerMeshObjs[3].SetActive(false);
         PlayerMeshObjs[4].SetActive(false);
     }
     else if (GameManager.PlayerIndex == 2)
     {
         PlayerMeshObjs[0].SetActive(false);
         PlayerMeshObjs[1].SetActive(false);
         PlayerMeshObjs[2].SetActive(true);
         PlayerMeshObjs[3].SetActive(false);
         PlayerMeshObjs[4].SetActive(false);
     }
     else if (GameManager.PlayerIndex == 3)
     {
         PlayerMeshObjs[0].SetActive(false);
         PlayerMeshObjs[1].SetActive(false);
         PlayerMeshObjs[2].SetActive(false);
         PlayerMeshObjs[3].SetActive(true);
         PlayerMeshObjs[4].SetActive(false);
     }
     else if (GameManager.PlayerIndex == 4)
     {
         PlayerMeshObjs[0].SetActive(false);
         PlayerMeshObjs[1].SetActive(false);
         PlayerMeshObjs[2].SetActive(false);
         PlayerMeshObjs[3].SetActive(false);
         PlayerMeshObjs[4].SetActive(true);
     }

       
	
		

		// All three of these levels use train set 5, and for them the station back blocker is
		// removed.
		if(GameContoller.SharedInstance.CurrentLevelNo == 5||
		   GameContoller.SharedInstance.CurrentLevelNo == 13||
		   GameContoller.SharedInstance.CurrentLevelNo == 17)
		{
			DisebleBlocker();
		}

	}
	/// <summary>
	/// Pauses by setting Time.timeScale to 0. This makes deltaTime zero, which freezes the
	/// countdown, and scales XpIncreased's gain to zero. It then hides the other panels and shows
	/// the pause panel. Sound 1 is the button sound, and sound 0 is the one PauseMenuResumeButton
	/// restarts.
	/// </summary>
	public void InGameMenuPauseButton()
	{
        SoundController.Static.AllSound[1].Play();
		Time.timeScale=0;

		DisableAllObject();
		PauseMenu.SetActive(true);
        SoundController.Static.AllSound[0].Stop();
	}
    /// <summary>
    /// Sets HornOn, plays sound 2 and starts HornOFF by its string name, so StopCoroutine can refer
    /// to it by the same name.
    /// </summary>
    public void InGameMenuHornButton()
    {
		Debug.Log("HornON "  );
        HornOn = true;
		SoundController.Static.AllSound [2].Play ();

		StartCoroutine ("HornOFF");
        
    }

    /// <summary>
    /// Clears HornOn after 0.1 s of scaled time. A second press inside that window starts another
    /// run, and whichever run finishes first clears the flag.
    /// </summary>
    IEnumerator HornOFF()
    {
        yield return new WaitForSeconds(0.1f);

        HornOn = false;

        StopCoroutine("HornOFF");
    }
    /// <summary>
    /// Closes the objective panel and starts the level. When istutorialComplite is 1, the timer
    /// starts at once and driving camera 0 is shown. Otherwise the tutorial opens and isGameON
    /// stays false until TutoSpeedLimitehowsOK. In both cases the per-level time limit is loaded
    /// below.
    /// </summary>
    public void LevelObjectiveMenuPlayButton()
	{
		LevelObjective.SetActive (false);
		if (GameContoller.SharedInstance.istutorialComplite == 1)
		{
		isGameON = true;
		allCameraUsedCamera [0].gameObject.SetActive(true);
		SoundController.Static.AllSound [0].Play ();
		}
		else 
		{
			isGameON = false;
			TutorialMenu.SetActive(true);
			SoundController.Static.AllSound [0].Play ();
		}
	    // Time limits per level as minutes plus seconds. With SecondDecreasing, level 1's 1 and 59
	    // lasts about 117 s: Seconds counts down from 59 to under 1, then resets to 60 with Minite
	    // 0 and counts down again. A level outside 1–25 keeps whatever the fields already hold.
	    if (GameContoller.SharedInstance.CurrentLevelNo == 1) {
		   
			Minite = 1;
			Seconds=59;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 2) {
			
			Minite = 2;
			Seconds = 6;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 3) {
		 
			Minite = 3;
			Seconds =46;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 4) {
            
			Minite = 2;
			Seconds =20;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 5) {
		   
			Minite = 2;
			Seconds = 30;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 6) {

			Minite = 4;
			Seconds =45;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 7) {
		  
			Minite = 5;
			Seconds =51;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 8) {
		
			Minite = 6;
			Seconds =46;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 9) {
		
			Minite = 9;
			Seconds =40;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 10) {
			
			Minite = 11;
			Seconds = 51;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 11) {
		 
			Minite = 4;
			Seconds = 59;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 12) {
		 
			Minite = 4;
			Seconds = 59;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 13) {
		  
			Minite = 4;
			Seconds = 59;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 14) {
		  
			Minite = 7;
			Seconds = 19;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 15) {
		 
			Minite = 7;
			Seconds = 45;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 16) {
		  
			Minite = 6;
			Seconds = 59;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 17) {
		 
			Minite = 7;
			Seconds =45;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 18) {
		  
			Minite = 9;
			Seconds = 50;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 19) {
		 
			Minite = 9;
			Seconds =40;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 20) {
		
			Minite = 8;
			Seconds = 59;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 21) {
			
			Minite = 2;
			Seconds = 6;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 22) {
		  
			Minite = 5;
			Seconds =51;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 23) {
		 
			Minite = 6;
			Seconds = 59;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 24) {
		 
			Minite = 6;
			Seconds =46;
		}
		else if (GameContoller.SharedInstance.CurrentLevelNo == 25) {
		  
			Minite = 11;
			Seconds = 51;
		}


	}
	/// <summary>
	/// Sets Time.timeScale back to 1, hides every panel and brings back the HUD and sound 0.
	/// Update's Escape handling calls this when timeScale is 0.
	/// </summary>
	public void PauseMenuResumeButton()
	{
        SoundController.Static.AllSound[1].Play();
		Time.timeScale=1;
		DisableAllObject();

		InGameMenu.SetActive(true);
        SoundController.Static.AllSound[0].Play();
        
	}
	/// <summary>
	/// Resets timeScale to 1 before loading the main menu scene, because timeScale is global and
	/// the pause would otherwise carry into that scene.
	/// </summary>
	public void PauseMenuMenuButton()
	{
        SoundController.Static.AllSound[1].Play();
		Time.timeScale=1;

		DisableAllObject();
		loadingMenu.SetActive(true);
		Application.LoadLevelAsync ("Mainmenu");
	}
	/// <summary>
	/// Resets timeScale and reloads the scene named InGame. The loading panel is shown on top of
	/// the pause panel, which this handler does not hide.
	/// </summary>
	public void PauseMenRetryButton()
	{
        SoundController.Static.AllSound[1].Play();
		Time.timeScale=1;

		loadingMenu.SetActive(true);
		Application.LoadLevelAsync("InGame");

	}
	/// <summary>
	/// Hides the HUD, pause, complete, failed, loading and objective panels. It does not touch the
	/// station panel, the tutorial panels or the horn object.
	/// </summary>
	public void DisableAllObject()
	{
		InGameMenu.SetActive (false);
		PauseMenu.SetActive (false);
		LevelComplite.SetActive (false);
		LevelFailed.SetActive (false);

		loadingMenu.SetActive (false);
		LevelObjective.SetActive(false);
	}

	/// <summary>
	/// Ends a successful level. If UnlockedLevelNo is at most CurrentLevelNo, the next level is
	/// unlocked and saved: finishing level 3 with 3 unlocked stores 4, while replaying level 2 with
	/// 4 unlocked changes nothing. RewardScreen and GameOvercoinCollection then read XPAmount as it
	/// stands. After that an interstitial is requested, the complete panel replaces the others, and
	/// clearing isGameON stops the timer.
	/// </summary>
	public void LevelComplitedMenu()
	{
		if (GameContoller.SharedInstance.UnlockedLevelNo <=
			GameContoller.SharedInstance.CurrentLevelNo) {
			GameContoller.SharedInstance.UnlockedLevelNo = GameContoller.SharedInstance.UnlockedLevelNo + 1;
			PlayerPrefs.SetInt ("UnlockedLevelNo"
			                           , GameContoller.SharedInstance.UnlockedLevelNo);
		}

		RewardScreen();

		GameOvercoinCollection ();
 
		AdmobIntegration.SharedInstance.btnnumber = -1;
		AdmobIntegration.SharedInstance.ShowInterstitial ("interstitial");

		DisableAllObject();
		LevelComplite.SetActive (true);
		LevelCompiteText.text = "LEVEL "+GameContoller.SharedInstance.CurrentLevelNo;
		SoundController.Static.AllSound [0].Stop ();
		isGameON = false;
	}
	/// <summary>
	/// Moves to the next level by incrementing CurrentLevelNo and reloading the current scene,
	/// whose Start runs LevelControl again. At level 25 the test fails and only the button sound
	/// plays.
	/// </summary>
	public void LevelCompliteMenuNextButton()
	{
        SoundController.Static.AllSound[1].Play();
		 
		 
				if(GameContoller.SharedInstance.CurrentLevelNo<=24)
				{
					loadingMenu.SetActive(true);
						GameContoller.SharedInstance.CurrentLevelNo=GameContoller.SharedInstance.CurrentLevelNo+1;
						Application.LoadLevelAsync(Application.loadedLevel);
				}
	}
	/// <summary>
	/// Ends a failed level. It requests an interstitial, stops sound 0, calls
	/// SpeedHandler.Instance.gameoverTime, shows the failed panel and stops the timer. It also pays
	/// coins for the XP earned so far, so a failed run still credits (int)(XPAmount × 10) coins.
	/// SecondDecreasing calls it when time runs out.
	/// </summary>
	public void LevelFailedMenu()
	{
		AdmobIntegration.SharedInstance.btnnumber = -1;
		AdmobIntegration.SharedInstance.ShowInterstitial ("interstitial");

        SoundController.Static.AllSound[1].Play();
		SoundController.Static.AllSound [0].Stop ();
		SpeedHandler.Instance.gameoverTime();

		LevelFailed.SetActive(true);
		isGameON = false;
		GameOvercoinCollection();
	
		  
		LevelFailedext.text = "LEVEL "+GameContoller.SharedInstance.CurrentLevelNo;
	}
	/// <summary>
	/// Hides all panels, shows the loading panel and loads the main menu scene asynchronously.
	/// </summary>
	public void LevelFailedMainmenuButton()
	{
        SoundController.Static.AllSound[1].Play();
        DisableAllObject();
		loadingMenu.SetActive (true);
		Application.LoadLevelAsync ("Mainmenu");
	}
	/// <summary>
	/// Reloads the scene at the current build index without changing CurrentLevelNo, so the same
	/// level starts again.
	/// </summary>
	public void LevelFailedRetryButton()
	{
        SoundController.Static.AllSound[1].Play();
		DisableAllObject();
		loadingMenu.SetActive (true);
		Application.LoadLevelAsync (Application.loadedLevel);  
	}

    
	/// <summary>
	/// Adds Value to the persisted totalXP. A missing key reads as 0, so the first star earned on a
	/// device stores 1. RewardScreen passes 1 for each newly earned star.
	/// </summary>
	public void UpdateXp(int Value)
	{
		 PlayerPrefs.SetInt ("totalXP", PlayerPrefs.GetInt ("totalXP") + Value);

	}
	/// <summary>
	/// Converts XPAmount into coins at ten per XP point, truncated after scaling. For example,
	/// 27.48 XP gives AddCoins(274) and texts showing 274 coins and 27 XP. Both panels' texts are
	/// written on either outcome; LevelComplitedMenu and LevelFailedMenu each call this.
	/// </summary>
	public void GameOvercoinCollection()
	{
		print (XPAmount + "XPAmount");
		GameContoller.SharedInstance.AddCoins ((int)(XPAmount*10));
		LevelCompiteCoinText.text="TOTAL COIN  : "+(int)(XPAmount*10);
		LevelCompiteXPText.text=	"TOTAL XP  : "+(int)(XPAmount);
		LevelFailedCoinText.text="TOTAL COIN  : "+(int)(XPAmount*10);
		LevelFailedXPText.text=	"TOTAL XP  : "+(int)(XPAmount);

	}

	/// <summary>
	/// Awards up to three stars for the current level. XPAmount is compared with thresholds at one,
	/// two and three times a per-level base: 13 for level 1, 11 for levels 2–4 and 21, 60 for
	/// levels 10 and 25, and so on. The first time a star is earned, its key LevelNStarM is set to
	/// 1 and UpdateXp(1) runs; later runs only show the star.
	/// </summary>
	public void RewardScreen()
	{
        if (GameContoller.SharedInstance.CurrentLevelNo == 1)
        {
            // Worked case: 30 XP passes 13 and 26 but not 39, so the first two stars light. On the
            // first such run, Level1Star1 and Level1Star2 are saved and totalXP rises by 2. Every
            // comparison is strict, so exactly 13 earns nothing.
            if (XPAmount > 13 )
            {
                // The <= 0 test with a default of 0 treats a missing key as not yet earned, so
                // each star's XP bonus is paid once across sessions.
                if (PlayerPrefs.GetInt("Level1Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level1Star1", 1);
                    UpdateXp(1);
                  
                }
                RewardScreenStar[0].SetActive(true);
            }

            // Each threshold is tested on its own rather than with else-if, so a high score also
            // lights every lower star.
            if (XPAmount > 26)
            {
                if (PlayerPrefs.GetInt("Level1Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level1Star2", 1);
                    UpdateXp(1);
                   
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 39)
            {
                if (PlayerPrefs.GetInt("Level1Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level1Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }
        ////////////////////Level 2 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 2)
        {
            // Levels 2, 3, 4 and 21 share the 11/22/33 thresholds, but each level has its own
            // PlayerPrefs keys, so stars are tracked per level.
            if (XPAmount > 11)
            {
                if (PlayerPrefs.GetInt("Level2Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level2Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 22)
            {
                if (PlayerPrefs.GetInt("Level2Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level2Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 33)
            {
                if (PlayerPrefs.GetInt("Level2Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level2Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 3 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 3)
        {
            if (XPAmount > 11)
            {
                if (PlayerPrefs.GetInt("Level3Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level3Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 22)
            {
                if (PlayerPrefs.GetInt("Level3Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level3Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 33)
            {
                if (PlayerPrefs.GetInt("Level3Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level3Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

         ////////////////////Level 4 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 4)
        {
            if (XPAmount > 11)
            {
                if (PlayerPrefs.GetInt("Level4Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level4Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 22)
            {
                if (PlayerPrefs.GetInt("Level4Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level4Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 33)
            {
                if (PlayerPrefs.GetInt("Level4Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level4Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }
          ////////////////////Level 5 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 5)
        {
            // Level 5 uses a base of 18, giving 18/36/54; at 40 XP it lights two stars.
            if (XPAmount > 18)
            {
                if (PlayerPrefs.GetInt("Level5Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level5Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 36)
            {
                if (PlayerPrefs.GetInt("Level5Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level5Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 54)
            {
                if (PlayerPrefs.GetInt("Level5Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level5Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 6 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 6)
        {
            // Levels 6, 7 and 22 share 17/34/51.
            if (XPAmount > 17)
            {
                if (PlayerPrefs.GetInt("Level6Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level6Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 34)
            {
                if (PlayerPrefs.GetInt("Level6Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level6Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 51)
            {
                if (PlayerPrefs.GetInt("Level6Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level6Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 7 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 7)
        {
            if (XPAmount > 17)
            {
                if (PlayerPrefs.GetInt("Level7Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level7Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 34)
            {
                if (PlayerPrefs.GetInt("Level7Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level7Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 51)
            {
                if (PlayerPrefs.GetInt("Level7Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level7Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 8 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 8)
        {
            // Levels 8 and 24 share 35/70/105.
            if (XPAmount > 35)
            {
                if (PlayerPrefs.GetInt("Level8Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level8Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 70)
            {
                if (PlayerPrefs.GetInt("Level8Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level8Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 105)
            {
                if (PlayerPrefs.GetInt("Level8Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level8Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 9 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 9)
        {
            if (XPAmount > 48)
            {
                if (PlayerPrefs.GetInt("Level9Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level9Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 96)
            {
                if (PlayerPrefs.GetInt("Level9Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level9Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 144)
            {
                if (PlayerPrefs.GetInt("Level9Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level9Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 10 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 10)
        {
            // Levels 10 and 25 need the most: more than 60, 120 and 180. At the 0.6 XP a second in
            // XpIncreased's note, the third star takes over 300 s within the limit. Level 10's
            // timer of 11 minutes and 51 seconds leaves room for that.
            if (XPAmount > 60)
            {
                if (PlayerPrefs.GetInt("Level10Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level10Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 120)
            {
                if (PlayerPrefs.GetInt("Level10Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level10Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 180)
            {
                if (PlayerPrefs.GetInt("Level10Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level10Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 11 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 11)
        {
            if (XPAmount > 22)
            {
                if (PlayerPrefs.GetInt("Level11Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level11Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 44)
            {
                if (PlayerPrefs.GetInt("Level11Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level11Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 66)
            {
                if (PlayerPrefs.GetInt("Level11Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level11Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 12 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 12)
        {
            if (XPAmount > 30)
            {
                if (PlayerPrefs.GetInt("Level12Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level12Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 60)
            {
                if (PlayerPrefs.GetInt("Level12Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level12Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 90)
            {
                if (PlayerPrefs.GetInt("Level12Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level12Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 13 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 13)
        {
            if (XPAmount > 30)
            {
                if (PlayerPrefs.GetInt("Level13Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level13Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 60)
            {
                if (PlayerPrefs.GetInt("Level13Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level13Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 90)
            {
                if (PlayerPrefs.GetInt("Level13Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level13Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
         }

        ////////////////////Level 14 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 14)
        {
            if (XPAmount > 33)
            {
                if (PlayerPrefs.GetInt("Level14Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level14Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 66)
            {
                if (PlayerPrefs.GetInt("Level14Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level14Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 99)
            {
                if (PlayerPrefs.GetInt("Level14Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level14Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 15 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 15)
        {
            if (XPAmount > 40)
            {
                if (PlayerPrefs.GetInt("Level15Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level15Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 80)
            {
                if (PlayerPrefs.GetInt("Level15Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level15Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 120)
            {
                if (PlayerPrefs.GetInt("Level15Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level15Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 16 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 16)
        {
            if (XPAmount > 42)
            {
                if (PlayerPrefs.GetInt("Level16Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level16Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 84)
            {
                if (PlayerPrefs.GetInt("Level16Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level16Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 126)
            {
                if (PlayerPrefs.GetInt("Level16Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level16Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 17 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 17)
        {
            if (XPAmount > 40)
            {
                if (PlayerPrefs.GetInt("Level17Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level17Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 80)
            {
                if (PlayerPrefs.GetInt("Level17Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level17Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 120)
            {
                if (PlayerPrefs.GetInt("Level17Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level17Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 18 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 18)
        {
            // Levels 18 and 20 share 54/108/162.
            if (XPAmount > 54)
            {
                if (PlayerPrefs.GetInt("Level18Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level18Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 108)
            {
                if (PlayerPrefs.GetInt("Level18Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level18Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 162)
            {
                if (PlayerPrefs.GetInt("Level18Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level18Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 19 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 19)
        {
            if (XPAmount > 42)
            {
                if (PlayerPrefs.GetInt("Level19Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level19Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 84)
            {
                if (PlayerPrefs.GetInt("Level19Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level19Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 126)
            {
                if (PlayerPrefs.GetInt("Level19Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level19Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 20 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 20)
        {
            if (XPAmount > 54)
            {
                if (PlayerPrefs.GetInt("Level20Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level20Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 108)
            {
                if (PlayerPrefs.GetInt("Level20Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level20Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 162)
            {
                if (PlayerPrefs.GetInt("Level20Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level20Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 21 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 21)
        {
            if (XPAmount > 11)
            {
                if (PlayerPrefs.GetInt("Level21Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level21Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 22)
            {
                if (PlayerPrefs.GetInt("Level21Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level21Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 33)
            {
                if (PlayerPrefs.GetInt("Level21Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level21Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 22 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 22)
        {
            if (XPAmount > 17)
            {
                if (PlayerPrefs.GetInt("Level22Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level22Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 34)
            {
                if (PlayerPrefs.GetInt("Level22Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level22Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 51)
            {
                if (PlayerPrefs.GetInt("Level22Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level22Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 23 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 23)
        {
            if (XPAmount > 42)
            {
                if (PlayerPrefs.GetInt("Level23Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level23Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 84)
            {
                if (PlayerPrefs.GetInt("Level23Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level23Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 126)
            {
                if (PlayerPrefs.GetInt("Level23Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level23Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 24 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 24)
        {
            if (XPAmount > 35)
            {
                if (PlayerPrefs.GetInt("Level24Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level24Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 70)
            {
                if (PlayerPrefs.GetInt("Level24Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level24Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }
            if (XPAmount > 105)
            {
                if (PlayerPrefs.GetInt("Level24Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level24Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

        ////////////////////Level 25 Reward Screen

        if (GameContoller.SharedInstance.CurrentLevelNo == 25)
        {
            if (XPAmount > 60)
            {
                if (PlayerPrefs.GetInt("Level25Star1", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level25Star1", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[0].SetActive(true);
            }

            if (XPAmount > 120)
            {
                if (PlayerPrefs.GetInt("Level25Star2", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level25Star2", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[1].SetActive(true);
            }

            if (XPAmount > 180)
            {
                if (PlayerPrefs.GetInt("Level25Star3", 0) <= 0)
                {
                    PlayerPrefs.SetInt("Level25Star3", 1);
                    UpdateXp(1);
                }
                RewardScreenStar[2].SetActive(true);
            }
        }

	}
	/// <summary>
	/// Removes the station back blocker. Start calls this for levels 5, 13 and 17.
	/// </summary>
	public void DisebleBlocker()
	{
		StationsBackBlocker.SetActive (false);

	}
	// Update is called once per frame
	void Update () {
		// Escape toggles pause, but only when the tutorial, failed, complete and objective panels
		// are all out of the hierarchy and SpeedHandler.Instance.reversebuttoncall is false. A
		// timeScale of 0 is treated as paused, so the game resumes; any other value pauses it.
		if (Input.GetKeyUp (KeyCode.Escape) && !TutorialMenu.activeInHierarchy && !LevelFailed.activeInHierarchy && !LevelComplite.activeInHierarchy && !LevelObjective.activeInHierarchy && !SpeedHandler.Instance.reversebuttoncall) {
            SoundController.Static.AllSound[1].Play();
			if (Time.timeScale==0)
			{
				PauseMenuResumeButton ();
			}else
			{
				InGameMenuPauseButton();
			}
		}
		// Keeps isGameON false on every frame while the failed panel is visible, so the timer
		// cannot run again behind it.
		if (LevelFailed.activeInHierarchy)
		{
			isGameON = false;
		}
		// Speeds are shown times 5 and truncated: a targetSpeed of 12.3 shows as 61, and a limit
		// of 20 shows as 100. targetSpeed is read from the ZenFulcrum Track component on
		// SpeedHandler.Instance.track, which must be present every frame.
		float SpeedLimitConv = SpeedLimitAmount * 5;
		float trainSpeedConv = SpeedHandler.Instance.track.GetComponent<ZenFulcrum.Track.Track>().acceleration.targetSpeed * 5;
		XP.text =  string.Empty + (int)XPAmount;
		SpeedLimit.text = string.Empty + (int)SpeedLimitConv;
		trainSpeed.text = string.Empty + (int)trainSpeedConv;
		// Above 10, the seconds print as they are. At 10 or below a leading 0 is added, so 9.7
		// shows as 09.
		if (Seconds > 10) {
			SecondsText.text = string.Empty + (int)Seconds;
		} else {
			SecondsText.text ="0" + (int)Seconds;
		}
		
		MiniteText.text = string.Empty + (int)Minite + " :";
		// A frame earns XP only when the flag is set, the target speed is above 0.5 and at most
		// SpeedLimitAmount + 1, and the direction is not Backward. With a limit of 20, targets of
		// 0.5 or less, targets above 21, and reversing all earn nothing.
		if (XpIncreasedFlag && SpeedHandler.Instance.track.GetComponent<ZenFulcrum.Track.Track>().acceleration.targetSpeed <= SpeedLimitAmount + 1
		    && SpeedHandler.Instance.track.GetComponent<ZenFulcrum.Track.Track>().acceleration.targetSpeed > 0.5f  
		    && SpeedHandler.Instance.track.GetComponent<ZenFulcrum.Track.Track>().acceleration.direction != 
		    ZenFulcrum.Track.Track.SpeedAndForce.ActDirection.Backward) {
		
			XpIncreased ();
			
		} 
		// The timer runs only while isGameON is true. While paused it is still called, but
		// Time.deltaTime is 0 then.
		if (isGameON) {
			SecondDecreasing ();
		}
      
        
        
      
	}
	/// <summary>
	/// Stores an integer limit in the float SpeedLimitAmount. Update uses it on the next frame for
	/// both the display and the XP test.
	/// </summary>
	public void SpeedLimitSets(int SpeedLimitTemp)
	{
		SpeedLimitAmount = SpeedLimitTemp;
	}
	public void XpIncreased()
	{
		// Adds 0.01 per call, times Time.timeScale so that nothing is earned while paused, and
		// Update calls it once per frame while the speed condition holds. At 60 frames a second
		// that is 0.6 XP a second, so the first level 1 star (more than 13) takes about 22 s of
		// driving within the limit.
		XPAmount += 0.01f * Time.timeScale;

	}
	/// <summary>
	/// Advances the timer by one frame, and the failure check runs first. At 0 minutes and under 1
	/// second it calls LevelFailedMenu, which clears isGameON and stops further calls. Example:
	/// Minite 2, Seconds 1.2 and a 0.3 s frame give Seconds 0.9, then Seconds 60 with Minite 1,
	/// which shows as "1 :60".
	/// </summary>
	public void SecondDecreasing()
	{
		if (Minite == 0 && Seconds < 1) {
			LevelFailedMenu();
		}

		// Seconds can fall just under 1 on the frame that crosses it, but it is not reduced again
		// after that.
		if (Seconds > 1)
			Seconds -= Time.deltaTime;
		if (Minite !=0 &&  Seconds<1) {
		
			Seconds=60;
			Minite--;
		}
	}
	/// <summary>
	/// Ends a station stop. It hides all five cameras, shows driving camera 0 whatever CameraNo
	/// holds, and closes the station panel. If IsLevelComplite is set and the failed panel is not
	/// showing, it then runs LevelComplitedMenu.
	/// </summary>
	public void goToNextStation()
	{
		DisebleAllCamera();
		allCameraUsedCamera[0].gameObject.SetActive(true);
		StatinReachesMenu.SetActive(false);
		if (IsLevelComplite && !LevelFailed.activeInHierarchy) {
			LevelComplitedMenu();
		}
	}
	/// <summary>
	/// Starts a station stop unless the level has failed. It plays sound 4, switches to the station
	/// camera in slot 4, shows the station panel and starts StaionsStop by name.
	/// </summary>
	public void WaitingStaionstimeStart()
	{  
		if (!LevelFailed.activeInHierarchy) {
			SoundController.Static.AllSound[4].Play();
			 DisebleAllCamera();
				allCameraUsedCamera[4].gameObject.SetActive(true);
				StatinReachesMenu.SetActive(true);
				StartCoroutine ("StaionsStop");
		}
	}

	/// <summary>
	/// Waits 10 s of scaled time, so a pause lengthens the stop, then hands back to driving through
	/// goToNextStation.
	/// </summary>
	IEnumerator StaionsStop()
	{
		
		yield return new WaitForSeconds (10);
		goToNextStation();
		
		
		StopCoroutine ("WaitingStaionstimeStart");
		
	}
	/// <summary>
	/// Hides child 0 of each of the five cameras and then each camera's GameObject. Every camera in
	/// allCameraUsedCamera must have at least one child, or GetChild(0) throws. Callers switch one
	/// camera's GameObject back on afterwards.
	/// </summary>
	public void DisebleAllCamera()
	{
		allCameraUsedCamera[0].transform.GetChild(0).gameObject.SetActive(false);
		allCameraUsedCamera[1].transform.GetChild(0).gameObject.SetActive(false);
		allCameraUsedCamera[2].transform.GetChild(0).gameObject.SetActive(false);
		allCameraUsedCamera[3].transform.GetChild(0).gameObject.SetActive(false);
		allCameraUsedCamera[4].transform.GetChild(0).gameObject.SetActive(false);
		allCameraUsedCamera [0].gameObject.SetActive (false);
		allCameraUsedCamera [1].gameObject.SetActive (false);
		allCameraUsedCamera [2].gameObject.SetActive (false);
		allCameraUsedCamera [3].gameObject.SetActive (false);
		allCameraUsedCamera [4].gameObject.SetActive (false);
	}
	/// <summary>
	/// Cycles the driving view 0 → 1 → 2 → 3 → 0 and never reaches the station camera in slot 4.
	/// From CameraNo 3 the increment gives 4, which is wrapped to 0 before indexing.
	/// </summary>
	public void CameraChangeing()
	{
		SoundController.Static.AllSound [1].Play ();
		CameraNo++;
		if (CameraNo == 4) {
			CameraNo = 0;
		}
		DisebleAllCamera ();
		allCameraUsedCamera[CameraNo].gameObject.SetActive(true);

	}
	/// <summary>
	/// Tutorial version of the camera button. It advances CameraNo the same way but always shows
	/// camera 0, then moves from the camera-angle step to the time step.
	/// </summary>
	public void TutoCameraChangeing()
	{
        SoundController.Static.AllSound[1].Play();
		CameraNo++;
		if (CameraNo == 4) {
			CameraNo = 0;
		}
		DisebleAllCamera ();
		allCameraUsedCamera[0].gameObject.SetActive(true);
		TutoCameraAngle.SetActive (false);
		TutoTime.SetActive (true);
	}
	/// <summary>
	/// Tutorial step: hides the time explanation and shows the speed explanation.
	/// </summary>
	public void TutoTimeshowsOK()
	{
        SoundController.Static.AllSound[1].Play();
		
		TutoTime.SetActive (false);
		TutoSpeed.SetActive (true);
	}
	/// <summary>
	/// Tutorial step: hides the speed explanation and shows the speed-limit explanation.
	/// </summary>
	public void TutoSpeedhowsOK()
	{
        SoundController.Static.AllSound[1].Play();
		
		TutoSpeed.SetActive (false);
		TutoSpeedLimit.SetActive (true);
	}
	/// <summary>
	/// Speed-limit step. It hides TutoBg and sets isGameON, so the timer starts here and the
	/// remaining tutorial steps run against the level time.
	/// </summary>
	public void TutoSpeedLimitehowsOK()
	{
        SoundController.Static.AllSound[1].Play();
		TutoBg.SetActive(false);
		TutoSpeedLimit.SetActive (false);
		TutoSlider.SetActive (true);
		isGameON = true;
	}
	/// <summary>
	/// Moves from the slider step to the brake step; this handler plays no button sound.
	/// </summary>
	public void TutoAfterSilder()
	{
		TutoSlider.SetActive (false);
		Tutobreack.SetActive (true);
	
	}

	/// <summary>
	/// Moves from the brake step to the reverse step.
	/// </summary>
	public void TutoBrackButton()
	{
        SoundController.Static.AllSound[1].Play();
		
		Tutobreack.SetActive (false);
		tutoReverse.SetActive (true);
	
	}
	/// <summary>
	/// Moves from the reverse step to the forward step, the last one.
	/// </summary>
	public void TutoReverceButton()
	{
        SoundController.Static.AllSound[1].Play();
		
		tutoForword.SetActive (true);
		tutoReverse.SetActive (false);
	}
	/// <summary>
	/// Last tutorial step. It closes the tutorial, resets CameraNo to 0 and hides SpeedHandler's
	/// reverse-direction hint. It then saves istutorialComplite = 1 with an explicit
	/// PlayerPrefs.Save, so later Play presses on the objective panel start the timer straight
	/// away.
	/// </summary>
	public void TutoForwordButton()
	{
        SoundController.Static.AllSound[1].Play();
		TutorialMenu.SetActive(false);
		tutoForword.SetActive (false);
		CameraNo = 0;
		SpeedHandler.Instance.ReverseDirectionShowTuto.SetActive (false);
		GameContoller.SharedInstance.istutorialComplite = 1; 
		PlayerPrefs.SetInt ("istutorialComplite", GameContoller.SharedInstance.istutorialComplite);
		PlayerPrefs.Save ();
	}
}
