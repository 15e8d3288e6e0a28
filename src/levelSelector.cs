/*
 * Draws a level-select screen with immediate-mode GUI: a full-screen background and a three-by-two
 * button grid whose contents depend on ModeSelection.GameMode (1 or 2). Each level after the first
 * unlocks only when its PlayerPrefs key equals 1, and a locked or sixth slot draws with
 * customStyles[4] and does nothing. Pressing an unlocked button plays the click sound, writes the
 * chosen level into GameTimer and calls Levels. Levels starts an async scene load and sets
 * loadingLevel, so later OnGUI passes draw a progress bar. Escape resets the mode to 0 and returns
 * to ModeScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class levelSelector : MonoBehaviour
{
    /// <summary>
    /// Ratio of the current screen to the reference resolution, rebuilt on every OnGUI pass and
    /// used as the GUI matrix scale.
    /// </summary>
    private Vector3 scale;
    /// <summary>
    /// Fill and base textures of the load bar, drawn only once loadingLevel is set.
    /// </summary>
    public Texture2D progressBar;
    public Texture2D progressBarBase;
    /// <summary>
    /// Handle of the scene load started by Levels; it is null until then, so OnGUI reads it only
    /// behind loadingLevel.
    /// </summary>
    AsyncOperation async;
    /// <summary>
    /// Last sampled load progress, copied from async on each pass while loading.
    /// </summary>
    float progress;
    bool loadingLevel;
    /// <summary>
    /// Reference resolution of 640 by 1136 in which the progress bar coordinates are written;
    /// dividing the real screen size by it gives scale.
    /// </summary>
    private float originalWidth = 640f;   
    private float originalHeight = 1136f;
    /// <summary>
    /// Supplies customStyles: 11 to 15 for the five unlocked level buttons in grid order and 4 for
    /// every locked slot, so the skin needs at least 16 custom styles.
    /// </summary>
    public GUISkin skin;
    /// <summary>
    /// Background drawn over the whole screen before any button.
    /// </summary>
    public Texture tex;

    /// <summary>
    /// Click sound loaded by Start from Resources and played through ad.
    /// </summary>
    private AudioClip clip_button;
    public AudioSource ad;
    /// <summary>
    /// Counter that gates the click sound in each button press.
    /// </summary>
    public int gamesound;

    // Start is called before the first frame update
    void Start()
    {

        #region Sound effect
        gamesound = 0; //sound does not play at start. Its triggered on the Gui OnGui button event.

        clip_button = Resources.Load("Sounds/buttonsound", typeof(AudioClip)) as AudioClip; //load audio clip from the resource folder
        #endregion
    }

    // Update is called once per frame
    void Update()
    {
        // Escape, which is also the Android back key in Unity, clears the chosen mode to 0 and
        // loads ModeScene by name.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ModeSelection.GameMode = 0;
            Application.LoadLevel("ModeScene");
        }
    }


    void Awake()
    {
      
      
    }


    void OnGUI()
    {
        
     
        // Drawn first so the buttons layer on top of it.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex);
        // Mode 1 grid uses the unlock keys D_2 to D_5, and every unlocked button loads build scene
        // index 3.
        if (ModeSelection.GameMode == 1)
        {
            // Grid cells are fractions of the screen: columns at x 0.08, 0.36 and 0.66, rows at y
            // 0.35 and 0.65, each cell 0.25 wide and 0.2 high. On a 1080 by 1920 screen this first
            // cell sits at (86.4, 672) with size 270 by 384. Level 1 has no unlock check.
            if (GUI.Button(new Rect(Screen.width * 0.08f, Screen.height * 0.35f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[11]))
            {
                // On a press gamesound starts at 0, so the sound plays and the counter becomes 1.
                // The check below then sets it back to 0, so every press is audible and the
                // counter rests at 0.
                if (gamesound < 1)       //play sound perametor
                {
                    ad.PlayOneShot(clip_button);
                    gamesound = gamesound + 1;
                }

                if (gamesound > 0)
                {
                    gamesound = 0;
                }

                // Set before Levels starts the load, so GameTimer already holds the chosen level
                // and a cleared end flag when the next scene begins.
                GameTimer.isGameEnd = false;
                GameTimer.gamelevel = 1;
                Levels(3);
            }

            // PlayerPrefs.GetInt returns 0 for a missing key, so level 2 stays locked until D_2
            // has been saved as exactly 1.
            if(PlayerPrefs.GetInt("D_2") == 1)
            {
                    if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.35f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[12]))
                    {
                        if (gamesound < 1)       //play sound perametor
                        {
                            ad.PlayOneShot(clip_button);
                            gamesound = gamesound + 1;
                        }

                        if (gamesound > 0)
                        {
                            gamesound = 0;
                        }

                        GameTimer.isGameEnd = false;
                        GameTimer.gamelevel = 2;
                        Levels(3); 
                    }
            }
            else
            {
                // Locked slot: drawn in style 4 with an empty body, so a click gives no sound and
                // no load.
                if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.35f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[4]))
                {
                }
                    
            }

            if (PlayerPrefs.GetInt("D_3") == 1)
                {
                    if (GUI.Button(new Rect(Screen.width * 0.66f, Screen.height * 0.35f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[13]))
                    {

                        if (gamesound < 1)       //play sound perametor
                        {
                            ad.PlayOneShot(clip_button);
                            gamesound = gamesound + 1;
                        }

                        if (gamesound > 0)
                        {
                            gamesound = 0;
                        }

                        GameTimer.isGameEnd = false;
                        GameTimer.gamelevel = 3;
                        Levels(3);
                    }
                }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.66f, Screen.height * 0.35f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[4]))
                {
                }
            }
            if (PlayerPrefs.GetInt("D_4") == 1)
                {
                    // Unlike the other cells, this button also renders the text 4 over its style.
                    if (GUI.Button(new Rect(Screen.width * 0.08f, Screen.height * 0.65f, Screen.width * 0.25f, Screen.height * 0.2f), "4",skin.customStyles[14]))
                    {
                        if(gamesound < 1)       //play sound perametor
                        {
                            ad.PlayOneShot(clip_button);
                            gamesound = gamesound + 1;
                        }

                        if (gamesound > 0)
                        {
                            gamesound = 0;
                        }

                        GameTimer.isGameEnd = false;
                        GameTimer.gamelevel = 4;
                        Levels(3);
                    }
                }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.08f, Screen.height * 0.65f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[4]))
                {
                }

            }
            if (PlayerPrefs.GetInt("D_5") == 1)
            {
                    if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.65f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[15]))
                    {
                        if (gamesound < 1)       //play sound perametor
                        {
                            ad.PlayOneShot(clip_button);
                            gamesound = gamesound + 1;
                        }

                        if (gamesound > 0)
                        {
                            gamesound = 0;
                        }

                        GameTimer.isGameEnd = false;
                        GameTimer.gamelevel = 5;
                        Levels(3);
                    }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.65f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[4]))
                {
                }

            }

            // The sixth cell has no unlock key and is always drawn as locked.
            if (GUI.Button(new Rect(Screen.width * 0.66f, Screen.height * 0.65f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[4]))
            {
            }

        }
        else if (ModeSelection.GameMode == 2)
        {
            // Mode 2 repeats the same grid with the keys S_2 to S_5 and loads build scene index 4
            // instead of 3. Any other GameMode value shows only the background and the load bar.
            if (GUI.Button(new Rect(Screen.width * 0.08f, Screen.height * 0.35f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[11]))
            {
                if (gamesound < 1)       //play sound perametor
                {
                    ad.PlayOneShot(clip_button);
                    gamesound = gamesound + 1;
                }

                if (gamesound > 0)
                {
                    gamesound = 0;
                }

                GameTimer.isGameEnd = false;
                GameTimer.gamelevel = 1;
                Levels(4);
            }

            if (PlayerPrefs.GetInt("S_2") == 1)
            {
                if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.35f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[12]))
                {
                    if (gamesound < 1)       //play sound perametor
                    {
                        ad.PlayOneShot(clip_button);
                        gamesound = gamesound + 1;
                    }

                    if (gamesound > 0)
                    {
                        gamesound = 0;
                    }

                    GameTimer.isGameEnd = false;
                    GameTimer.gamelevel = 2;
                    Levels(4);
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.35f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[4])) 
                {
                }

            }

            if (PlayerPrefs.GetInt("S_3") == 1)
            {
                if (GUI.Button(new Rect(Screen.width * 0.66f, Screen.height * 0.35f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[13]))
                {
                    if (gamesound < 1)       //play sound perametor
                    {
                        ad.PlayOneShot(clip_button);
                        gamesound = gamesound + 1;
                    }

                    if (gamesound > 0)
                    {
                        gamesound = 0;
                    }

                    GameTimer.isGameEnd = false;
                    GameTimer.gamelevel = 3;
                    Levels(4);
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.66f, Screen.height * 0.35f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[4]))
                {
                }

            }
            if (PlayerPrefs.GetInt("S_4") == 1)
            {
                if (GUI.Button(new Rect(Screen.width * 0.08f, Screen.height * 0.65f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[14]))
                {
                    if (gamesound < 1)       //play sound perametor
                    {
                        ad.PlayOneShot(clip_button);
                        gamesound = gamesound + 1;
                    }

                    if (gamesound > 0)
                    {
                        gamesound = 0;
                    }

                    GameTimer.isGameEnd = false;
                    GameTimer.gamelevel = 4;
                    Levels(4);
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.08f, Screen.height * 0.65f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[4])) 
                {
                }

            }
            if (PlayerPrefs.GetInt("S_5") == 1)
            {
                if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.65f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[15]))
                {
                    if (gamesound < 1)       //play sound perametor
                    {
                        ad.PlayOneShot(clip_button);
                        gamesound = gamesound + 1;
                    }

                    if (gamesound > 0)
                    {
                        gamesound = 0;
                    }

                    GameTimer.isGameEnd = false;
                    GameTimer.gamelevel = 5;
                    Levels(4);
                }
            }
            else
            {
                if (GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.65f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[4]))
                {
                }

            }

            if (GUI.Button(new Rect(Screen.width * 0.66f, Screen.height * 0.65f, Screen.width * 0.25f, Screen.height * 0.2f), string.Empty, skin.customStyles[4]))
            {
            }
        }
        
        // Scale maps the 640 by 1136 reference layout onto the screen; on a 1280 by 2272 screen it
        // is (2, 2, 1).
        scale.x = Screen.width / originalWidth;  
        scale.y = Screen.height / originalHeight;
        scale.z = 1;
        // Assigned after the buttons, so the progress bar below is drawn in reference units. On
        // that 1280 by 2272 screen the base at (40, 1000, 550, 50) lands at (80, 2000, 1100, 100).
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        // Nothing in this class clears loadingLevel, so after the first press the bar is drawn on
        // every pass.
        if (loadingLevel)
        {
            GUI.DrawTexture(new Rect(40, 1000, 550, 50), progressBarBase);
            // AsyncOperation.progress rises from 0 toward 1; at 0.4 the fill is 220 reference
            // units wide.
            progress = async.progress;
            // Clamp01 keeps the fill width between 0 and the base's 550 reference units.
            GUI.DrawTexture(new Rect(40, 1000, 550 * Mathf.Clamp01(progress), 50), progressBar);
        }


    }

    /// <summary>
    /// Starts loading the scene with the given build index. It flags loadingLevel for the bar,
    /// hides the banner through the AdsManager singleton, then stores the AsyncOperation that OnGUI
    /// reads. A second press before the switch calls this again and replaces async.
    /// </summary>
    public void Levels(int LevelToLoad)
    {
        loadingLevel = true;
        AdsManager.Instance.hideBanner();
        async = Application.LoadLevelAsync(LevelToLoad);
    }
}
