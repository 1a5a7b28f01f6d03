/*
 * Runs the main menu. Start reads saved progress from PlayerPrefs and hides the lock overlays on
 * unlocked level buttons. Update checks the saved "sound" value every frame and sets audio pause
 * and the sound/mute buttons to match. Button handlers move between the main menu, the environment
 * selection panel and three level panels, show the quit panel, and load scenes by build index. The
 * static Number tracks how far the player has navigated and decides what Escape does, while onoff
 * tracks whether the quit panel is open; Start resets both.
 */
using UnityEngine;
using UnityEngine.UI;


public class Mainmenu : MonoBehaviour
{
    public GameObject PalyButton;
    public GameObject levelPanel;
    /// <summary>
    /// Navigation depth shared by every instance. PlayButtonFunction raises it. Escape handling,
    /// and clicks while help is set, lower it. Escape at 0 toggles the quit panel; at 1 it steps
    /// back.
    /// </summary>
    public static int Number;
    public GameObject QuitePanel;
    /// <summary>
    /// True while the quit panel is shown; EscapeButton toggles it and NoButton clears it.
    /// </summary>
    public static bool onoff;
    public GameObject MainMneuPanel;
    public GameObject en1lvl, en2lvl, en3lvl;
    /// <summary>
    /// Lock overlays indexed by level number minus one; Start deactivates them from three saved
    /// progress keys.
    /// </summary>
    public GameObject[] Locks;
    public static Mainmenu abc; 
    public bool SoundOn = true;
    public GameObject soundButton;
    public GameObject Loading;
    bool loadscen;
    public Sprite SoundOnSprite;
    public Sprite SoundOffSprite;
    /// <summary>
    /// Chooses which Escape branch runs at depth 1 and whether a left click in Update steps back.
    /// </summary>
    bool help;
    public static int levelSelected = 0;
    public GameObject soundbtn;
    public GameObject mutebtn;
    public GameObject environmentpanel;
    int unlocker;
    /// <summary>
    /// Writes 1 under the "abcde" key whether or not the key already exists.
    /// </summary>
    void Awake()
    {
        if (!PlayerPrefs.HasKey("abcde"))
        {
            PlayerPrefs.SetInt("abcde", 1);
        }
        else
        {
            PlayerPrefs.SetInt("abcde", 1);
        }
    }

        void Start()
    {
        // Resets time scale to 1 so time-based behaviour runs at normal speed after arriving from
        // a scene that changed it.
        Time.timeScale = 1;
        // When the flag set by Gameguiii is raised, opens the environment panel directly and
        // clears the flag so it applies to this one visit.
        if (Gameguiii.Missions)
        {
            environmentpanel.SetActive(true);
            Gameguiii.Missions = false;
        }

        // Levels 1–10 read "lvlunlock": a stored value n hides Locks[0] through Locks[n-1], so 3
        // hides the first three. A missing key reads as 0 and leaves all ten locked.
        if (PlayerPrefs.GetInt("lvlunlock") >= 1)
        {
            Locks[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock") >= 2)
        {
            Locks[1].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock") >= 3)
        {
            Locks[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock") >= 4)
        {
            Locks[3].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock") >= 5)
        {
            Locks[4].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock") >= 6)
        {
            Locks[5].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock") >= 7)
        {
            Locks[6].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock") >= 8)
        {
            Locks[7].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock") >= 9)
        {
            Locks[8].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock") >= 10)
        {
            Locks[9].SetActive(false);
        }

        // Levels 11–20 read "lvlunlock1" and compare it against absolute level numbers. A stored
        // 14 hides Locks[10] through Locks[13]; any value below 11 unlocks nothing in this group.
        if (PlayerPrefs.GetInt("lvlunlock1") >= 11)
        {
            Locks[10].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock1") >= 12)
        {
            Locks[11].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock1") >= 13)
        {
            Locks[12].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock1") >= 14)
        {
            Locks[13].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock1") >= 15)
        {
            Locks[14].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock1") >= 16)
        {
            Locks[15].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock1") >= 17)
        {
            Locks[16].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock1") >= 18)
        {
            Locks[17].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock1") >= 19)
        {
            Locks[18].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock1") >= 20)
        {
            Locks[19].SetActive(false);
        }

        // Levels 21 onward read "lvlunlock2" the same way; a value of 30 or more also hides
        // Locks[30].
        if (PlayerPrefs.GetInt("lvlunlock2") >= 21)
        {
            Locks[20].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock2") >= 22)
        {
            Locks[21].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock2") >= 23)
        {
            Locks[22].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock2") >= 24)
        {
            Locks[23].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock2") >= 25)
        {
            Locks[24].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock2") >= 26)
        {
            Locks[25].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock2") >= 27)
        {
            Locks[26].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock2") >= 28)
        {
            Locks[27].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock2") >= 29)
        {
            Locks[28].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock2") >= 30)
        {
            Locks[29].SetActive(false);
        }
        if (PlayerPrefs.GetInt("lvlunlock2") >= 30)
        {
            Locks[30].SetActive(false);
        }

        Loading.SetActive(false);
        Time.timeScale = 1;
        // Clears navigation depth and quit-panel state, because these statics outlive scene loads
        // and would otherwise keep values from the previous visit.
        Number = 0;
        onoff = false;
        Loading.SetActive(false);
    }

    public void soundOnButton()
    {
        // Update polls this key every frame; it treats 1 as pause audio and show mutebtn.
        PlayerPrefs.SetInt("sound", 1);
    }
    public void soundOffButton()
    {
        PlayerPrefs.SetInt("sound", 0);
    }

    /// <summary>
    /// Shows an ad and hides the banner through the AdsManager singleton, displays the loading
    /// overlay, then loads the scene whose build index is value.
    /// </summary>
    public void LevelsClick(int value)
    {
        AdsManager.Instance.Evnonix_UnityApplovinAdmob();
        AdsManager.Instance.HideBanner();
        Loading.SetActive(true);
        Application.LoadLevel(value);
        
        soundButton.SetActive(false);
        PalyButton.SetActive(false);
    }
    /// <summary>
    /// Swaps the environment panel for the first environment's level panel; en2levels and en3levels
    /// do the same for the other two.
    /// </summary>
    public void en1levels()
    {
        en1lvl.SetActive(true);
        environmentpanel.SetActive(false);
    }

    public void en2levels()
    {
        en2lvl.SetActive(true);
        environmentpanel.SetActive(false);
    }
    public void en3levels()
    {
        en3lvl.SetActive(true);
        environmentpanel.SetActive(false);
    }
    /// <summary>
    /// Each frame, a saved sound value of 0 unpauses AudioListener and shows soundbtn, and 1 pauses
    /// it and shows mutebtn; any other value leaves both unchanged.
    /// </summary>
    void Update()
    {
        print(PlayerPrefs.GetInt("lvlunlock"));
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            AudioListener.pause = false;
            soundbtn.SetActive(true);
            mutebtn.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("sound") == 1)
        {
            AudioListener.pause = true;
            soundbtn.SetActive(false);
            mutebtn.SetActive(true);
        }
        // While help is set, any left click lowers Number by one and restores the main menu panel
        // and buttons.
        if (help == true && Input.GetMouseButtonDown(0))
        {
            Number--;
            PalyButton.SetActive(true);
            MainMneuPanel.SetActive(true);
            soundButton.SetActive(true);
        }

        // Behaviour depends on depth. At 0, Escape toggles the quit panel. At 1 with help false,
        // it closes the level panel; with help true, it restores the main menu panel. Either way
        // Number drops back to 0.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (Number == 0)
            {
                EscapeButton();
            }
            if (help == false)
            {
                if (Number == 1)
                {
                    levelPanel.SetActive(false);
                    PalyButton.SetActive(true);
                    soundButton.SetActive(true);
                    Number--;
                }
            }
            else if (Number == 1)
            {
                Number--;
                PalyButton.SetActive(true);
                MainMneuPanel.SetActive(true);
                soundButton.SetActive(true);
            }
        }
        // Once loadscen is set, the loading overlay is shown again every frame.
        if (loadscen)
        {
            Loading.SetActive(true);
        }

    }
    /// <summary>
    /// The first call requests an interstitial, opens the quit panel and hides the play and sound
    /// buttons; the next call reverses this. onoff records which state is showing.
    /// </summary>
    public void EscapeButton()
    {
        if (onoff == false)
        {
            AdsManager.Instance.Evnonix_AdmobInterstitial();
            QuitePanel.SetActive(true);
            PalyButton.SetActive(false);
            soundButton.SetActive(false);
            onoff = true;
        }
        else
        {
            QuitePanel.SetActive(false);
            PalyButton.SetActive(true);
            soundButton.SetActive(true);
            onoff = false;
        }
    }
    public void YesButton()
    {
        Application.Quit();
    }
    /// <summary>
    /// Closes the quit panel and resets onoff so the next Escape opens it again.
    /// </summary>
    public void NoButton()
    {
        onoff = false;
        QuitePanel.SetActive(false);
        PalyButton.SetActive(true);
        soundButton.SetActive(true);
    }
    /// <summary>
    /// Raises Number to 1 so a later Escape steps back instead of opening the quit panel.
    /// </summary>
    public void PlayButtonFunction()
    {
        Mainmenu.Number++;
        PalyButton.SetActive(false);
        soundButton.SetActive(false);
       
        AdsManager.Instance.HideBanner();
    }
    public void PlayButton()
    {
        environmentpanel.SetActive(true);
        MainMneuPanel.SetActive(false);
        AdsManager.Instance.HideBanner();
    }
    /// <summary>
    /// Stores each level number under its own key, for example 3 under "level3".
    /// </summary>
    public void UnlockButton()
    {
        PlayerPrefs.SetInt("level2", 2);
        PlayerPrefs.SetInt("level3", 3);
        PlayerPrefs.SetInt("level4", 4);
        PlayerPrefs.SetInt("level5", 5);
    }
    public void NextScene()
    {
        // Loads the scene at build index 4.
        Application.LoadLevel(4);

    }
    /// <summary>
    /// Closes whichever environment level panel is open and reopens the environment panel; en3lvl
    /// is checked on its own, after the first two.
    /// </summary>
    public void BackButtonf()
    {
        if (en1lvl.activeSelf)
        {
            en1lvl.SetActive(false);
            environmentpanel.SetActive(true);
        }    
        else if (en2lvl.activeSelf)
        {
            en2lvl.SetActive(false);
            environmentpanel.SetActive(true);
        }
        if (en3lvl.activeSelf)
        {
            en3lvl.SetActive(false);
            environmentpanel.SetActive(true);
        }
    }
    /// <summary>
    /// Restores the main menu panel along with the sound and play buttons.
    /// </summary>
    public void SelectionPanelBackButton()
    {
        MainMneuPanel.SetActive(true);
        soundButton.SetActive(true);
        PalyButton.SetActive(true);
    }
    public void BackButtonSelectionEnv()
    {
        environmentpanel.SetActive(false);
        MainMneuPanel.SetActive(true);
    }
    public void Next()
    {
        environmentpanel.SetActive(true);
    }

    public void Rateusbutton()
    {
        // Opens the app's store listing through the platform's URL handler.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.rollercoaster.game");
    }
}
