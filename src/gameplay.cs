/*
 * Runs one level scene. Start resets per-scene state and, the first time the "M1" or "M2"
 * selection is played, seeds its saved level in PlayerPrefs. Each frame, Update rereads the level,
 * score and restart values from PlayerPrefs, restores or resets the player tiger's position, and
 * activates the current level's enemies once. It also turns each kill, signalled through the
 * static Isdead flag, into score and progress-bar fill. A full bar, or reaching TigerMate on M1
 * level 3, starts successwait, which calls CompleteMission to advance the saved level and clear
 * the one-shot flags so Update sets up the next level; the static playerdead flag leads through
 * failwind to Restart, which reloads the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class gameplay : MonoBehaviour
{
    /// <summary>
    /// Static, so it keeps its value across scene reloads. Update treats true as one kill, scores
    /// it and sets it back to false, so every kill has to set it again.
    /// </summary>
    public static bool Isdead = false;

    public GameObject healthCanvas;
    /// <summary>
    /// Checked every frame in Update. True starts failwind, which restarts the level two seconds
    /// later; the flag is cleared straight away so only one coroutine starts per death.
    /// </summary>
    public static bool playerdead;

    public float myTimer;
    public int EnemyLeft;
    public GameObject Success;
    public GameObject info, info1, Alphainfo;
    public GameObject pause, attackbtn, AllCanvases;
    /// <summary>
    /// Mirror of PlayerPrefs "Totalscore". Update reloads it every frame, so a value written only
    /// to this field is overwritten on the next frame.
    /// </summary>
    public int TotalScore;
    public GameObject cfpp;
    public Text totalScoreScene;


    /// <summary>
    /// Per-species counters, all zeroed in Start and most of them zeroed again in CompleteMission;
    /// nothing in this class increments them.
    /// </summary>
    public static int horse, hare, zebra, gazelle, fox, lion, tiger, cheeta, wolf, crocodile, snake, jaguar, elephant, boar, bison, gorila, sheep, hen, rhino, duck, buffalo, deer, giraffe, hyna;
    public static bool pickFox, pickGazelle;
    private GameObject mainModel;
    public Text[] targettext;

    public GameObject[] Images;
    /// <summary>
    /// The index sets turned on for each level are fixed in Update. M1 levels 6 and 7 reach index
    /// 38, so those levels need at least 39 entries; M2 levels activate the whole array.
    /// </summary>
    public GameObject[] Enemy;
    /// <summary>
    /// Paired index by index with Animalsinfo. Start loops over Animals.Length while the panel
    /// methods loop over Animalsinfo.Length, so both arrays must have the same length. Indices 12
    /// and 16 are also addressed directly.
    /// </summary>
    public GameObject[] Animals;

    public GameObject[] deadAnimal;
    public GameObject Animalsicon;
    public GameObject[] Animalsinfo;
    public GameObject infoCanvas;
    public GameObject inappPanel;
    public GameObject Leaves;
    public GameObject moreGames, Map, HealthTimerCanvas, BackBtn;
    public Renderer[] TigerForText;
    /// <summary>
    /// Indexed by the saved "setTexture" value, which has to stay inside this array's bounds.
    /// </summary>
    public Texture2D[] texture;
    indexinfo indexscript;

    public GameObject SceneCam, InfoCam;
    public Transform tigerPos, tigermatePos;
    public GameObject cave;
    public Text infotxt;
    /// <summary>
    /// Tiger[0] is the one whose position is saved, restored and measured against TigerMate. Levels
    /// 6 and 7 switch Tiger[0] and Tiger[1] off and use Tiger[3] instead.
    /// </summary>
    public Transform[] Tiger;

    public GameObject TigerMate;
    private int setTexture;
    private float dist;
    /// <summary>
    /// Set true when the tiger reaches TigerMate on M1 level 3; cleared in Start and
    /// CompleteMission.
    /// </summary>
    public static bool find;
    /// <summary>
    /// Copy of PlayerPrefs "Restart". A value of 1 means Restart reloaded the scene, so the next
    /// Update puts the tiger at tigerPos instead of its saved position.
    /// </summary>
    public static int restart;
    public static bool leaf;
    public static gameplay ins;

    private float sec;
    /// <summary>
    /// Currentlevel mirrors "Level", Currentlevel1 mirrors "Level1", and startlevel/startlevel1
    /// mirror "StartLevel"/"StartLevel1". Those last two become 2 once the first-play setup for
    /// their selection has run.
    /// </summary>
    public int Currentlevel = 1, Currentlevel1 = 1, startlevel = 1, startlevel1 = 1;
    private bool skybox = true;
    public bool adsOff;

    #region Ads Handling

    public bool adsTrig;
    #endregion

    public UnityEngine.UI.Image lvlimg;
    public UnityEngine.UI.Text lvltxt;
    void Start()
    {
        col = new Color();
        // Only the first instance initializes; any other returns here and resets nothing. Unity's
        // overloaded == counts a destroyed instance as null, so after a scene reload the new
        // component registers itself again.
        if (ins == null)
        {
            ins = this;
        }
        else
            return;

        Time.timeScale = 1;
        find = false;
        leaf = false;
        horse = 0;
        hare = 0;
        zebra = 0;
        gazelle = 0;
        fox = 0;
        lion = 0;
        tiger = 0;
        cheeta = 0;
        wolf = 0;
        crocodile = 0;
        jaguar = 0;
        elephant = 0;
        boar = 0;
        bison = 0;
        snake = 0;
        gorila = 0;
        sheep = 0;
        buffalo = 0;
        hyna = 0;
        rhino = 0;
        hen = 0;
        giraffe = 0;
        deer = 0;
        duck = 0;
        indexscript = FindObjectOfType(typeof(indexinfo)) as indexinfo;
        info.SetActive(false);
        info1.SetActive(false);
        Alphainfo.SetActive(false);

        deadAnimal[1].SetActive(false);
        deadAnimal[0].SetActive(false);

        Map.SetActive(true);
        // Hides every animal model and its info panel so the info view starts empty.
        for (int i = 0; i < Animals.Length; i++)
        {
            Animals[i].SetActive(false);
            Animalsinfo[i].SetActive(false);
        }

        for (int i = 0; i < Images.Length; i++)
        {
            Images[i].SetActive(false);
        }
        BackBtn.SetActive(false);
        Tiger[1].gameObject.SetActive(false);
        infoCanvas.SetActive(false);
        SceneCam.SetActive(true);
        InfoCam.SetActive(false);
        // PlayerPrefs.GetInt returns 0 for a missing key, so a fresh install starts with a score
        // of 0 and level values of 0 until the blocks below seed them.
        TotalScore = PlayerPrefs.GetInt("Totalscore");
        totalScoreScene.text = TotalScore.ToString();
        Success.SetActive(false);
        pause.SetActive(false);
        startlevel = PlayerPrefs.GetInt("StartLevel");
        startlevel1 = PlayerPrefs.GetInt("StartLevel1");
        Currentlevel = PlayerPrefs.GetInt("Level");
        Currentlevel1 = PlayerPrefs.GetInt("Level1");


        // Worked case, first M1 play with no saved keys: StartLevel reads 0, which is below 2, so
        // an interstitial is shown, Level is written as 1 and StartLevel as 2. On later loads
        // startlevel is 2, this block is skipped and the saved level is kept.
        if (PlayerPrefs.GetString("SceneSelection") == "M1" && startlevel < 2)
        {
            ConsoliAds.Instance.ShowInterstitial(0);
            Currentlevel = PlayerPrefs.GetInt("Level");
            PlayerPrefs.SetInt("Level", 1);
            Currentlevel = PlayerPrefs.GetInt("Level");
            PlayerPrefs.SetInt("StartLevel", 2);
        }

        // The same one-time seeding for the M2 selection, using the "Level1" and "StartLevel1"
        // keys and showing no ad.
        if (PlayerPrefs.GetString("SceneSelection") == "M2" && startlevel1 < 2)
        {
            Currentlevel1 = PlayerPrefs.GetInt("Level1");
            Debug.Log(Currentlevel);
            PlayerPrefs.SetInt("Level1", 1);
            Currentlevel1 = PlayerPrefs.GetInt("Level1");
            PlayerPrefs.SetInt("StartLevel1", 2);

    
      }
    }


    /// <summary>
    /// One-shot guards that are reset in CompleteMission. i marks the current level's spawn (or its
    /// level-3 success) as done, j marks level-3 setup or a started success, and m marks the
    /// position restore as done.
    /// </summary>
    int i, j, m, sky, time;
    void Update()
    {

        // Only "Level" is reloaded here; Currentlevel1 changes only in Start and CompleteMission.
        Currentlevel = PlayerPrefs.GetInt("Level");

        restart = PlayerPrefs.GetInt("Restart");

        TotalScore = PlayerPrefs.GetInt("Totalscore");
        totalScoreScene.text = TotalScore.ToString();

        // These reads come before the writes below. On the first frame after a load they therefore
        // return the position saved on the last frame of the previous run; the defaults apply only
        // when no position was ever saved.
        float posx = PlayerPrefs.GetFloat("SetPosx", Tiger[0].transform.localPosition.x);
        float posy = PlayerPrefs.GetFloat("SetPosy", Tiger[0].transform.localPosition.y);
        float posz = PlayerPrefs.GetFloat("SetPosz", Tiger[0].transform.localPosition.z);

        // Saves the tiger's position every frame, so a later load can put it back where it was.
        PlayerPrefs.SetFloat("SetPosx", Tiger[0].transform.localPosition.x);
        PlayerPrefs.SetFloat("SetPosy", Tiger[0].transform.localPosition.y);
        PlayerPrefs.SetFloat("SetPosz", Tiger[0].transform.localPosition.z);

        // After a Restart the tiger goes to tigerPos and the flag is cleared in PlayerPrefs.
        // Setting m to 1 stops the saved-position restore below from undoing the move.
        if (restart == 1)
        {
            Tiger[0].transform.position = tigerPos.transform.position;
            PlayerPrefs.SetInt("Restart", 0);
            restart = PlayerPrefs.GetInt("Restart");
            m = 1;
        }

        // The restore runs once per level (guarded by m) and only after first-play setup has run
        // for either selection.
        if (startlevel != 1 || startlevel1 != 1)
        {
            if (m == 0 && restart == 0)
            {
                Tiger[0].transform.localPosition = new Vector3(posx, posy, posz);
                m = 1;
            }
        }
        // Reapplied to every listed renderer each frame, so a texture change saved elsewhere shows
        // up without a reload.
        setTexture = PlayerPrefs.GetInt("setTexture");

        for (int i = 0; i < TigerForText.Length; i++)
        {
            TigerForText[i].material.mainTexture = texture[setTexture];
        }

        // Level 3 of M1 hides the progress bar, because that level ends on distance to TigerMate
        // rather than on kills.
        if (PlayerPrefs.GetString("SceneSelection") == "M1")
        {
            if (Currentlevel == 3)
            {
                lvlimg.enabled = false;
                lvltxt.enabled = false;
            }
            else
            {
                lvlimg.enabled = true;
                lvltxt.enabled = true;
            }
        }

        // M2 level 1 hides the bar, but kills there still add fill below and a full bar still
        // starts successwait.
        if (PlayerPrefs.GetString("SceneSelection") == "M2")
        {
            if (Currentlevel1 == 1)
            {
                lvlimg.enabled = false;
                lvltxt.enabled = false;
            }
            else
            {
                lvlimg.enabled = true;
                lvltxt.enabled = true;
            }

            // Forced every frame for M2, so Tiger[0] and Tiger[1] stay active and Tiger[2] and
            // Tiger[3] stay off.
            Tiger[1].gameObject.SetActive(true);
            Tiger[0].gameObject.SetActive(true);
            Tiger[2].gameObject.SetActive(false);
            Tiger[3].gameObject.SetActive(false);


        }

        if (PlayerPrefs.GetString("SceneSelection") == "M1")
        {
            // Each M1 level block runs once, guarded by i. CompleteMission sets i back to 0, so
            // the next level's block runs on the following frame.
            if (Currentlevel == 1 && i == 0)
            {
                Tiger[0].gameObject.SetActive(true);
                Tiger[1].gameObject.SetActive(false);
                Tiger[2].gameObject.SetActive(false);
                Tiger[3].gameObject.SetActive(false);

                Enemy[0].SetActive(true);
                Enemy[1].SetActive(true);

				Enemy[4].SetActive(true);
          	 i = 1;
            }

            if (Currentlevel == 2 && i == 0)
            {
                Tiger[0].gameObject.SetActive(true);
                Tiger[1].gameObject.SetActive(false);
                Tiger[2].gameObject.SetActive(false);
                Tiger[3].gameObject.SetActive(false);
                Enemy[0].SetActive(true);
                Enemy[1].SetActive(true);
                Enemy[2].SetActive(true);
				Enemy[4].SetActive(true);
                Enemy[5].SetActive(true);
				Enemy[6].SetActive(true);
                Enemy[7].SetActive(true);

                Enemy[13].SetActive(true);
				Enemy[17].SetActive(true);
             		i = 1;
            }

            // Level 3 spawns no enemies. j guards the one-time setup that shows TigerMate and
            // starts the infogame hint.
            if (Currentlevel == 3)
            {
                if (j == 0)
                {
                    Tiger[0].gameObject.SetActive(true);
                    Tiger[1].gameObject.SetActive(false);
                    Tiger[2].gameObject.SetActive(false);
                    Tiger[3].gameObject.SetActive(false);
                    TigerMate.gameObject.SetActive(true);
                    StartCoroutine("infogame");

                    j = 1;
                }

				for (int i = 0; i < Images.Length; i++) {
					Images [i].SetActive (false);
				}

                // Worked case: at 12 units nothing happens. At 8 units find is set and successwait
                // starts, only once, because i becomes 1.
                dist = Vector3.Distance(Tiger[0].transform.position, TigerMate.transform.position);
                if (dist < 10.0f)
                {
                    print(Currentlevel);
                    if (i == 0)
                    {
                        find = true;
                        StartCoroutine("successwait");
                        i = 1;
                    }
                }
            }

            if (Currentlevel == 4)
            {
                if (i == 0)
                {
                    Tiger[0].gameObject.SetActive(true);
                    Tiger[1].gameObject.SetActive(true);
                    Tiger[2].gameObject.SetActive(false);
                    Tiger[3].gameObject.SetActive(false);

                    Enemy[0].SetActive(true);
                    Enemy[1].SetActive(true);
                    Enemy[2].SetActive(true);
					Enemy[4].SetActive(true);
                    Enemy[5].SetActive(true);
					Enemy[6].SetActive(true);
                    Enemy[7].SetActive(true);
                    Enemy[8].SetActive(true);
                    Enemy[9].SetActive(true);
                    Enemy[10].SetActive(true);
					Enemy[11].SetActive(true);
                    Enemy[12].SetActive(true);
					Enemy[13].SetActive(true);
					Enemy[14].SetActive(true);
                    Enemy[15].SetActive(true);
                    i = 1;
                }
            }

            if (Currentlevel == 5)
            {
                if (i == 0)
                {
                    Tiger[0].gameObject.SetActive(true);
                    Tiger[1].gameObject.SetActive(true);
                    Tiger[2].gameObject.SetActive(false);
                    Tiger[3].gameObject.SetActive(false);
                    Enemy[4].SetActive(true);
                    Enemy[5].SetActive(true);
					Enemy[6].SetActive(true);
                    Enemy[7].SetActive(true);
                    Enemy[8].SetActive(true);
                    Enemy[9].SetActive(true);
                    Enemy[10].SetActive(true);
					Enemy[11].SetActive(true);
                    Enemy[12].SetActive(true);
					Enemy[13].SetActive(true);
					Enemy[14].SetActive(true);
                    Enemy[15].SetActive(true);
                    Enemy[16].SetActive(true);
					Enemy[17].SetActive(true);
					Enemy[18].SetActive(true);
					Enemy[19].SetActive(true);
					Enemy[20].SetActive(true);
                    Enemy[21].SetActive(true);
                    i = 1;
                }
            }

            // Levels 6 and 7 use the same set: Tiger[3] plus enemies 30–35, 37 and 38.
            if (Currentlevel == 6)
            {
                if (i == 0)
                {
                    Tiger[0].gameObject.SetActive(false);
                    Tiger[1].gameObject.SetActive(false);
                    Tiger[3].gameObject.SetActive(true);

                    Enemy[30].SetActive(true);
                    Enemy[31].SetActive(true);
					Enemy[32].SetActive(true);
					Enemy[33].SetActive(true);
					Enemy[34].SetActive(true);
					Enemy[35].SetActive(true);
					Enemy[37].SetActive(true);
					Enemy[38].SetActive(true);
                    i = 1;
                }
            }

            if (Currentlevel == 7)
            {
                if (i == 0)
                {
                    Tiger[0].gameObject.SetActive(false);
                    Tiger[1].gameObject.SetActive(false);
                    Tiger[3].gameObject.SetActive(true);
                    Enemy[30].SetActive(true);
					Enemy[31].SetActive(true);
					Enemy[32].SetActive(true);
					Enemy[33].SetActive(true);
					Enemy[34].SetActive(true);
					Enemy[35].SetActive(true);
					Enemy[37].SetActive(true);
					Enemy[38].SetActive(true);
                    i = 1;
                }
            }

            if (Currentlevel == 8)
            {
                if (i == 0)
                {
                    Tiger[0].gameObject.SetActive(true);
                    Tiger[1].gameObject.SetActive(true);
                    Tiger[3].gameObject.SetActive(false);
                    // Turns on enemies 5 through 29. The loop's own i hides the field i, so the i
                    // = 1 after the loop sets the field.
                    for (int i = 5; i < 30; i++)
                    {
                        Enemy[i].SetActive(true);
                    }
                    i = 1;
                }
            }

            if (Currentlevel == 9)
            {
                if (i == 0)
                {
                    Tiger[0].gameObject.SetActive(true);
                    Tiger[1].gameObject.SetActive(true);

                    Tiger[3].gameObject.SetActive(false);
                    for (int i = 5; i < 30; i++)
                    {
                        Enemy[i].SetActive(true);
                    }
                    i = 1;
                }
            }

            if (Currentlevel == 10)
            {
                if (i == 0)
                {
                    Tiger[1].gameObject.SetActive(true);
                    Tiger[0].gameObject.SetActive(true);

                    Tiger[3].gameObject.SetActive(false);
                    for (int i = 5; i < 30; i++)
                    {
                        Enemy[i].SetActive(true);
                    }
                    i = 1;
                }
            }
        }


        // Every M2 level from 1 to 8 activates the whole Enemy array once; a higher Currentlevel1
        // activates nothing.
        if (PlayerPrefs.GetString("SceneSelection") == "M2")
        {
            if (Currentlevel1 == 1 && i == 0)
            {
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Enemy[i].SetActive(true);

                }
                i = 1;
            }

            if (Currentlevel1 == 2 && i == 0)
            {
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Enemy[i].SetActive(true);

                }
                i = 1;
            }

            if (Currentlevel1 == 3 && i == 0)
            {
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Enemy[i].SetActive(true);

                }
                i = 1;
            }

            if (Currentlevel1 == 4 && i == 0)
            {
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Enemy[i].SetActive(true);

                }
                i = 1;
            }

            if (Currentlevel1 == 5 && i == 0)
            {
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Enemy[i].SetActive(true);

                }
                i = 1;
            }

            if (Currentlevel1 == 6 && i == 0)
            {
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Enemy[i].SetActive(true);

                }
                i = 1;
            }

            if (Currentlevel1 == 7 && i == 0)
            {
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Enemy[i].SetActive(true);

                }
                i = 1;
            }

            if (Currentlevel1 == 8 && i == 0)
            {
                for (int i = 0; i < Enemy.Length; i++)
                {
                    Enemy[i].SetActive(true);

                }
                i = 1;
            }

        }


        // Each kill adds 300 to the saved score and then adds a level-dependent amount to the bar.
        // Image.fillAmount is clamped to 0–1, so the last kill can overshoot without going past
        // full.
        if (Isdead == true)
        {

            PlayerPrefs.SetInt("Totalscore", PlayerPrefs.GetInt("Totalscore") + 300);
            TotalScore = PlayerPrefs.GetInt("Totalscore");
            totalScoreScene.text = TotalScore.ToString();
            if (PlayerPrefs.GetString("SceneSelection") == "M1")
            {
                // M1 kills needed for a full bar: level 1 adds 0.8 (the text shows "80%" after the
                // first kill, and the second fills the bar), level 2 adds 0.5 (2 kills), levels
                // 4–6 add 0.2 (5 kills), and levels 7–10 add 0.1 (10 kills). Level 3 adds nothing.
                if (Currentlevel == 1)
                {
                    lvlimg.fillAmount += .8f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";
                }

                if (Currentlevel == 2)
                {
                    lvlimg.fillAmount += .5f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";
                }

                if (Currentlevel == 4)
                {
                    lvlimg.fillAmount += .2f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";
                }

                if (Currentlevel == 5)
                {
                    lvlimg.fillAmount += .2f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";
                }

                if (Currentlevel == 6)
                {
                    lvlimg.fillAmount += .2f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";
                }

                if (Currentlevel == 7)
                {
                    lvlimg.fillAmount += .1f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";

                }

                if (Currentlevel == 8)
                {
                    lvlimg.fillAmount += .1f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";

                }

                if (Currentlevel == 9)
                {
                    lvlimg.fillAmount += .1f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";

                }

                if (Currentlevel == 10)
                {
                    lvlimg.fillAmount += .1f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";

                }
			}

            // M2 kills needed for a full bar: levels 1–2 add 0.2 (5 kills), level 3 adds 0.15 (7
            // kills, 1.05 clamped to 1), level 4 adds 0.1 (10 kills), and levels 5–8 add 0.05 (20
            // kills).
            if (PlayerPrefs.GetString("SceneSelection") == "M2")
            {
                if (Currentlevel1 == 1)
                {
                    lvlimg.fillAmount += .2f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";
                }

                if (Currentlevel1 == 2)
                {
                    lvlimg.fillAmount += .2f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";
                }

                if (Currentlevel1 == 3)
                {
                    lvlimg.fillAmount += .15f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";
                }

                if (Currentlevel1 == 4)
                {
                    lvlimg.fillAmount += .1f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";
                }

                if (Currentlevel1 == 5)
                {
                    lvlimg.fillAmount += .05f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";
                }

                if (Currentlevel1 == 6)
                {
                    lvlimg.fillAmount += .05f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";
                }

                if (Currentlevel1 == 7)
                {
                    lvlimg.fillAmount += .05f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";
                }

                if (Currentlevel1 == 8)
                {
                    lvlimg.fillAmount += .05f;
                    lvltxt.text = (lvlimg.fillAmount * 100).ToString() + "%";
                }

            }

            Isdead = false;
        }
        // The bar stays full until successwait clears it two seconds later, so j keeps this from
        // starting a second coroutine each frame.
        if (lvlimg.fillAmount >= 1)
        {
            print(lvlimg.fillAmount);
            if (j == 0)
            {
                StartCoroutine("successwait");
                j = 1;
            }
        }

        if (playerdead == true)
        {
            StartCoroutine("failwind");
            playerdead = false;
        }
    }

    /// <summary>
    /// Shows the model and info panel at indexno and swaps the icon grid for the back button;
    /// indexno must be valid in both arrays.
    /// </summary>
    public void animalInfoFunction(int indexno)
    {
        Animals[indexno].SetActive(true);
        Animalsinfo[indexno].SetActive(true);
        Animalsicon.SetActive(false);
        BackBtn.SetActive(true);
    }

    /// <summary>
    /// Leaves the info view: swaps back to the scene camera, brings back the HUD objects and sets
    /// time to normal speed. healthCanvas is switched off and on again and ends up active.
    /// </summary>
    public void EndAllinfo()
    {
        healthCanvas.SetActive(false);
        infoCanvas.SetActive(false);
        Animals[12].SetActive(false);
        SceneCam.SetActive(true);
        InfoCam.SetActive(false);
        HealthTimerCanvas.SetActive(true);
        Map.SetActive(true);
        healthCanvas.SetActive(true);
        cfpp.SetActive(true);

        Time.timeScale = 1.0f;
    }
    /// <summary>
    /// Shows the animal icon grid after hiding every model and info panel, the texture panel and
    /// model 12.
    /// </summary>
    public void AnimalIconsPanel()
    {
        infotxt.text = "Info";
        moreGames.SetActive(false);
        Animalsicon.SetActive(true);
        for (int i = 0; i < Animalsinfo.Length; i++)
        {
            Animals[i].SetActive(false);
            Animalsinfo[i].SetActive(false);
        }
        inappPanel.SetActive(false);
        Animals[12].SetActive(false);
    }
    /// <summary>
    /// Texture tab: shows the in-app panel and uses Animals[16] as the model on display.
    /// </summary>
    public void InappPanel()
    {
        
        inappPanel.SetActive(true);
        moreGames.SetActive(false);
        infotxt.text = "Textures";
        for (int i = 0; i < Animalsinfo.Length; i++)
        {
            Animals[i].SetActive(false);
            Animalsinfo[i].SetActive(false);
        }
        Animals[16].SetActive(true);

        Animalsicon.SetActive(false);
        BackBtn.SetActive(false);
    }
    public void moreGamesPanel()
    {
        infotxt.text = "Games";
        moreGames.SetActive(true);
        for (int i = 0; i < Animalsinfo.Length; i++)
        {
            Animals[i].SetActive(false);
            Animalsinfo[i].SetActive(false);
        }
        Animalsicon.SetActive(false);
        BackBtn.SetActive(false);
        inappPanel.SetActive(false);
        Animals[12].SetActive(false);
    }
    /// <summary>
    /// Enters the info view: turns fog off, swaps to the info camera, opens the icon grid and hides
    /// the HUD objects.
    /// </summary>
    public void InfoPanelOpen()
    {
        attackbtn.SetActive(false);
        RenderSettings.fog = false;
        infoCanvas.SetActive(true);
        InfoCam.SetActive(true);
        SceneCam.SetActive(false);
        AnimalIconsPanel();
        HealthTimerCanvas.SetActive(false);
        Map.SetActive(false);
        cfpp.SetActive(false);
        healthCanvas.SetActive(false);
    }

    /// <summary>
    /// Returns from a single animal's info to the icon grid.
    /// </summary>
    public void BackToIcon()
    {
        for (int i = 0; i < Animalsinfo.Length; i++)
        {
            Animals[i].SetActive(false);
            Animalsinfo[i].SetActive(false);
        }
        Animalsicon.SetActive(true);
        BackBtn.SetActive(false);
    }

    /// <summary>
    /// Advances to the next level. It clears the bar text, shows an ad on even levels, reports
    /// completion to analytics, hides all enemies, saves the next level for the active selection
    /// and resets the flags.
    /// </summary>
    public void CompleteMission()
    {
        lvltxt.text = "0";
        // Tests the value Update loaded from "Level" this frame: level 2 shows an ad and level 3
        // does not. The M2 selection also goes through this M1 level check.
        if (Currentlevel % 2 == 0)
        {
            ConsoliAds.Instance.ShowInterstitial(1);
        }
        Currentlevel = PlayerPrefs.GetInt("Level");

        TigerMate.SetActive(false);
        // The analytics event always reports the M1 "Level" number, even under M2.
        GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Complete, "Levels", "Level" + Currentlevel);
        for (int i = 0; i < Enemy.Length; i++)
        {
            Enemy[i].SetActive(false);
        }
        // M2 advances "Level1" and M1 advances "Level". Because Update rereads "Level" every
        // frame, the saved key is the value that counts.
        if (PlayerPrefs.GetString("SceneSelection") == "M2")
        {
            Currentlevel1 = Currentlevel1 + 1;
            PlayerPrefs.SetInt("Level1", Currentlevel1);
        }
        else
        {
            Currentlevel = Currentlevel + 1;
            PlayerPrefs.SetInt("Level", Currentlevel);
        }
        Currentlevel = PlayerPrefs.GetInt("Level");
        Success.SetActive(false);
        for (int i = 0; i < Images.Length; i++)
        {
            Images[i].SetActive(false);
        }
        lvlimg.fillAmount = 0;
        horse = 0;
        hare = 0;
        zebra = 0;
        gazelle = 0;
        fox = 0;
        lion = 0;
        tiger = 0;
        cheeta = 0;
        wolf = 0;
        crocodile = 0;
        jaguar = 0;
        elephant = 0;
        boar = 0;
        bison = 0;
        gorila = 0;
        sheep = 0;

        find = false;
        // With i and j at 0, the next Update runs the new level's setup. With m at 0, the position
        // restore runs once more using the position saved on the previous frame, so the tiger
        // stays where it is.
        i = 0;
        j = 0;
        m = 0;
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so a pause (timeScale 0) holds both delays. The bonus is
    /// awarded before CompleteMission moves to the next level.
    /// </summary>
    IEnumerator successwait()
    {
        yield return new WaitForSeconds(2);
        TotalScore = PlayerPrefs.GetInt("Totalscore");
        // A 300 completion bonus on top of the 300 already given for each kill.
        PlayerPrefs.SetInt("Totalscore", TotalScore + 300);
        Success.SetActive(true);
        lvlimg.fillAmount = 0f;
        attackbtn.SetActive(false);
        yield return new WaitForSeconds(2);

        CompleteMission();
    }

    /// <summary>
    /// Waits two seconds of scaled time after a death, then restarts the level.
    /// </summary>
    IEnumerator failwind()
    {
        yield return new WaitForSeconds(2);
        Restart();
    }

    //MORE BUTTON FUNCTION

    public void FuriousTiger()
    {
        // Opens another title's store page through Application.OpenURL; the link handlers below
        // work the same way, each with its own page.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.furious.tiger");
    }
    public void FuriousBear()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bear.furious");
    }
    public void Furiousdragon()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.Leopard.furious&hl=en");
    }
    public void Furiouswolf()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.wolf.furious");
    }
    public void Furiouscougar()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cougar.furious");
    }

    public void Furiouscrocodile()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.crocodile.furious");
    }

    /// <summary>
    /// Sets leaf and shows Leaves, then clears leaf after 40 seconds of scaled time; Leaves itself
    /// stays active.
    /// </summary>
    IEnumerator Activeleaves()
    {
        leaf = true;
        Leaves.SetActive(true);
        yield return new WaitForSeconds(40);
        leaf = false;
    }

    /// <summary>
    /// Shows the level hint after one second (info for level 3, Alphainfo for level 6), sets time
    /// to normal speed, and after three more seconds hides all three hint objects.
    /// </summary>
    IEnumerator infogame()
    {
        yield return new WaitForSeconds(1);
        if (Currentlevel == 3)
        {
            info.SetActive(true);

        }
        if (Currentlevel == 6)
        {
            Alphainfo.SetActive(true);
        }
        yield return new WaitForSeconds(3);

        Time.timeScale = 1f;
        info.SetActive(false);
        info1.SetActive(false);
        Alphainfo.SetActive(false);
        
    }


    //PauseButton

    public void exit()
    {

        // Pause: shows the pause panel, hides the attack button, HUD groups and map, and freezes
        // time, which also stalls every WaitForSeconds coroutine here.
        TotalScore = PlayerPrefs.GetInt("Totalscore");
        pause.SetActive(true);
        attackbtn.SetActive(false);
        cfpp.SetActive(false);
        AllCanvases.SetActive(false);
        Map.SetActive(false);
        Time.timeScale = 0;


    }
    /// <summary>
    /// Undoes exit and also re-enables healthCanvas.
    /// </summary>
    public void Resume()
    {
        Time.timeScale = 1;
        pause.SetActive(false);
        cfpp.SetActive(true);
        AllCanvases.SetActive(true);
        healthCanvas.SetActive(true);
        Map.SetActive(true);
    }

    public void Restart()
    {
        // Reports a failure to analytics with the M1 level number and shows an interstitial before
        // reloading.
        GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Fail, "Levels", "Level" + Currentlevel);
        ConsoliAds.Instance.ShowInterstitial(2);
        Currentlevel = PlayerPrefs.GetInt("Level");
        // Saved before the reload so the new scene's Update puts the tiger at tigerPos instead of
        // restoring its saved position.
        PlayerPrefs.SetInt("Restart", 1);
        Application.LoadLevel(Application.loadedLevel);
    }

    public void mainmenu()
    {
        // Loads build scene 0; the saved level and score keys are left unchanged.
        Application.LoadLevel(0);
    }

	Color col;
}
