/*
 * Runs the menus, level selection and end-of-level flow of a bottle-shooting game as a singleton
 * that outlives scene loads. A LevelNOnClick method stores a level's index, bottle count, bullets
 * and time limit, and Startbutton then loads the play scene. OnBottleHit counts bottles down
 * through LevelManager and schedules GameComplete, which unlocks the next level, pays a reward
 * based on time left and freezes play. Paused, GameComplete and GameOver set Time.timeScale to 0,
 * the last two also pause audio, and Resume, Reload, Next, Startbutton and HomeOnClick set these
 * back. Coins are kept in UNLOCKLevel.Instance.coins01 in memory and in the "Coins" PlayerPrefs
 * key, which Update shows every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

    // Private variable for singleton pattern, for accessing this class from others
    static GameManager instance;

    public GameObject[] bottles;
    public GameObject CompletePanel;
    public GameObject Message;
    public GameObject LevelPanel;
    public GameObject MainMenu;
    public GameObject FailedPanel;
    public GameObject Gameply;
    public GameObject onestar;
    public GameObject twostar;
    public GameObject threestar;
    public Text countdowntext;
    public GameObject GamePanel;
    public GameObject settingpanel;
    /// <summary>
    /// Zero-based index of the chosen level, 0 to 23; Reload, Next and GameComplete derive a method
    /// name or unlock progress from it.
    /// </summary>
    public int levelNum;
    /// <summary>
    /// Set by each LevelNOnClick; Update hides GamePanel whenever it is zero or below.
    /// </summary>
    public int bottlesNum;
    public GameObject scope;
    public GameObject player;
    public GameObject lvlpl1;
    public GameObject lvlpl2;
    public GameObject lvlpl3;
    public GameObject PausePanel;
    public Image fillimage;
    public Text Playercoins;
    public GameObject LevelDESC;
    public GameObject QuitPanel;
    public GameObject Weaponpanel;
    public GameObject win3;
    public GameObject win2;
    public GameObject win1;
    public GameObject Loading;
    public Text MenuCoins;
    public Text WeaponCoins;
    public Text bullets;
    /// <summary>
    /// Shots for the level, set by each LevelNOnClick and written to the bullets text every frame.
    /// </summary>
    public int BulletNum;
    public Image ExpImage;
    public int ExpPoints;
    public GameObject mes1;
    public GameObject mes2;
    public GameObject mes3;
    public GameObject tutorialPl;
    



    // Just returning instance variables for singleton pattern, for accessing this class from others
    public static GameManager Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Each Awake overwrites instance, so if a second GameManager is loaded, the newest one becomes
    /// Instance.
    /// </summary>
    void Awake()
    {
        // On awake, assigning classes first object to variable
        instance = this;
    }

    // Use this for initialization
    void Start () {
        AudioListener.pause = false;
        // Keeps this manager alive across the SceneManager.LoadScene calls in Startbutton and
        // HomeOnClick, so the level settings stored in its fields survive the scene change.
        DontDestroyOnLoad(this);
    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio");
    }
    public void Share()
    {
        SocialNetworks.ShareURL("Gun Shooting King Game","https://play.google.com/store/apps/details?id=com.example.gun.king.shooting.game");
    }

    // Update is called once per frame
    void Update () {
        
        // Shows the saved "Coins" value, not coins01, so coins added in OnBottleHit appear here
        // only after Reward saves them.
        MenuCoins.text =":"+ PlayerPrefs.GetInt("Coins");
        WeaponCoins.text = ":"+ PlayerPrefs.GetInt("Coins");  
        bullets.text = ":" + BulletNum;
        if (bottlesNum <= 0)
        {
            GamePanel.SetActive(false);
        }
       }

    public void Paused()
    {
        AdsManager.Instance.ShowUnityAdmobHeyzap();
        PausePanel.SetActive(true);
        // Scaled time stops, so Invoke delays and anything else on scaled time wait until Resume
        // sets the scale back to 1; audio is not paused here.
        Time.timeScale = 0f;
    }
    
    public void Resume()
    {
        PausePanel.SetActive(false);
        Time.timeScale = 1f;
    }
    public int TarExpPoints = 10;
   
    public void Reward()
    {
        print("IN REWARD");
        print(CompletePanel.activeSelf);
        print(LevelManager.Instance.Remainingtime + "time");
        // Remaining seconds set the band: above 15 gives 300 coins and three stars, above 10 gives
        // 200 and two, above 5 gives 100 and one. At 5 or less, nothing is added or saved, and the
        // stars and win panels are hidden.
        if (LevelManager.Instance.Remainingtime > 15f)
        {
            UNLOCKLevel.Instance.coins01 = UNLOCKLevel.Instance.coins01 + 300;
            PlayerPrefs.SetInt("Coins", UNLOCKLevel.Instance.coins01);
            PlayerPrefs.Save();
            twostar.SetActive(false);
            onestar.SetActive(false);
            threestar.SetActive(true);
            win3.SetActive(true);
            win2.SetActive(false);
            win1.SetActive(false);


        }

        else if (LevelManager.Instance.Remainingtime > 10f)
        {
            UNLOCKLevel.Instance.coins01 = UNLOCKLevel.Instance.coins01 + 200;
            PlayerPrefs.SetInt("Coins", UNLOCKLevel.Instance.coins01);
            PlayerPrefs.Save();
            twostar.SetActive(true);
            onestar.SetActive(false);
            threestar.SetActive(false);
            win3.SetActive(false);
            win2.SetActive(true);
            win1.SetActive(false);
        }
        else if (LevelManager.Instance.Remainingtime > 5f)
        {
            UNLOCKLevel.Instance.coins01 = UNLOCKLevel.Instance.coins01 + 100;
            PlayerPrefs.SetInt("Coins", UNLOCKLevel.Instance.coins01);
            PlayerPrefs.Save();
            threestar.SetActive(false);
            twostar.SetActive(false);
            onestar.SetActive(true);
            win3.SetActive(false);
            win2.SetActive(false);
            win1.SetActive(true);

        }
        else
        {
            threestar.SetActive(false);
            twostar.SetActive(false);
            onestar.SetActive(false);
            win3.SetActive(false);
            win2.SetActive(false);
            win1.SetActive(false);
        }

    }

    public void GameComplete()
    {
        // UnlockedLevels defaults to 1 and counts open levels, so the test passes only for the
        // newest open level; with 3 unlocked, finishing levelNum 2 raises it to 4, while replaying
        // levelNum 0 leaves it at 3.
        if (levelNum >= PlayerPrefs.GetInt("UnlockedLevels", 1) - 1)
        {
            Debug.Log(PlayerPrefs.GetInt("UnlockedLevels"));
            PlayerPrefs.SetInt("UnlockedLevels", PlayerPrefs.GetInt("UnlockedLevels", 1) + 1);
            Debug.Log(PlayerPrefs.GetInt("UnlockedLevels"));
        }
        Debug.Log("HERE");
        CompletePanel.SetActive(true);
        GamePanel.SetActive(false);
        scope.SetActive(false);
        // Reward reads LevelManager's remaining time and sets the star and win objects after the
        // complete panel is shown; the time scale is zeroed only afterwards.
        Reward();
        Time.timeScale = 0f;
        AdsManager.Instance.ShowUnityAdmobHeyzap();
        AudioListener.pause = true;



    }

    public void GameOver()
    {
        // Same shutdown as GameComplete but with no unlock or reward; Reload restarts the level
        // from this panel.
        FailedPanel.SetActive(true);
        GamePanel.SetActive(false);
        scope.SetActive(false);
        Time.timeScale = 0f;
        AdsManager.Instance.ShowUnityAdmobHeyzap();
        AudioListener.pause = true;

    }


    //for bottle collision
    public void OnBottleHit()
    {
        // Each hit removes one bottle from LevelManager's count and adds 20 coins in memory only;
        // they reach PlayerPrefs when Reward saves coins01 in a scoring band.
        LevelManager.Instance.levelBottles--;
        UNLOCKLevel.Instance.coins01 = UNLOCKLevel.Instance.coins01 + 20;
        Playercoins.text = string.Empty + UNLOCKLevel.Instance.coins01;

        if (LevelManager.Instance.levelBottles <= 0)
        {
            // The one-second delay runs on scaled time, so it fires only while Time.timeScale is
            // above 0.
            Invoke("GameComplete", 1f);
        }
    }

    public void ContinuONclick()
    {

        LevelPanel.SetActive(true);
        CompletePanel.SetActive(false);
        FailedPanel.SetActive(false);

    }

    public void Reload()
    {
        Debug.Log("IN FUNCTION");
        FailedPanel.SetActive(false);
        PausePanel.SetActive(false);
        CompletePanel.SetActive(false);
        GamePanel.SetActive(true);

        // Rebuilds the current level's method name from levelNum (0 gives Level1OnClick), so that
        // level's settings are loaded again; Invoke finds the method by its name string, so
        // renaming a LevelNOnClick breaks this only at run time.
        Invoke("Level" + (levelNum + 1) + "OnClick", 0.01f);
        // The Invoke above waits on scaled time, which was 0 after a pause or failure, so it fires
        // only because the scale is set back to 1 here in the same frame.
        Time.timeScale = 1f;
        AudioListener.pause = false;

    }

    public void Next()
    {
        CompletePanel.SetActive(false);
        GamePanel.SetActive(true);
        // Names the next level's method, so levelNum 4 calls Level6OnClick; after the last level,
        // levelNum 23, it wraps to Level1OnClick.
        Invoke("Level" + ((levelNum + 1) % 24 + 1) + "OnClick", 0.01f);
        // As in Reload, this must make the scale non-zero, or the delayed level call above would
        // never run.
        Time.timeScale = 1f;
        AudioListener.pause = false;

    }

    /// <summary>
    /// The four AR methods page through three level-select panels: AR1 goes from page 1 to 2, AR2
    /// from 2 back to 1, AR3 from 2 to 3 and AR4 from 3 back to 2.
    /// </summary>
    public void AR1LevlPanel()
    {
        lvlpl1.SetActive(false);
        lvlpl2.SetActive(true);
    }

    public void AR2LevlPanel()
    {
        lvlpl1.SetActive(true);
        lvlpl2.SetActive(false);
    }

    public void AR3LevlPanel()
    {
        lvlpl3.SetActive(true);
        lvlpl2.SetActive(false);
    }

    public void AR4LevlPanel()
    {
        lvlpl2.SetActive(true);
        lvlpl3.SetActive(false);
    }

    public int GunNumber;

    /// <summary>
    /// Expects a LevelNOnClick to have filled in the level settings first; those fields outlive the
    /// scene load because this object persists.
    /// </summary>
    public void Startbutton()
    {
        LevelDESC.SetActive(false);
        Loading.SetActive(true);
        AudioListener.pause = false;
        Time.timeScale = 1f;

        SceneManager.LoadScene("scene2");
        GamePanel.SetActive(true);

    }

    int bottleleft;


    /// <summary>
    /// Seconds allowed for the chosen level; each LevelNOnClick overwrites this default of 30.
    /// </summary>
    public float levelTime =30f;
    /// <summary>
    /// Each LevelNOnClick stores levelNum as its own number minus 1, plus the bottle target, bullet
    /// count and time limit, then swaps the main and level menus for the LevelDESC panel, where
    /// Startbutton begins play.
    /// </summary>
    public void Level1OnClick()
    {
        levelNum = 0;
        bottlesNum = 4;
        BulletNum = 8;
        levelTime = 40f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level2OnClick()
    {
        levelNum = 1;
        bottlesNum = 4;
        BulletNum = 5;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level3OnClick()
    {
        levelNum = 2;
        bottlesNum = 4;
        BulletNum = 6;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level4OnClick()
    {
        levelNum = 3;
        bottlesNum = 4;
        BulletNum = 5;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level5OnClick()
    {
        levelNum = 4;
        bottlesNum = 4;
        BulletNum = 5;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level6OnClick()
    {
        levelNum = 5;
        bottlesNum = 4;
        BulletNum = 5;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level7OnClick()
    {
        levelNum = 6;
        bottlesNum = 4;
        BulletNum = 5;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    /// <summary>
    /// Level 8 is the only level with 2 bottles; every other level needs between 4 and 20.
    /// </summary>
    public void Level8OnClick()
    {
        levelNum = 7;
        bottlesNum = 2;
        BulletNum = 5;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level9OnClick()
    {
        levelNum = 8;
        bottlesNum = 4;
        BulletNum = 5;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level10OnClick()
    {
        levelNum = 9;
        bottlesNum = 4;
        BulletNum = 5;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level11OnClick()
    {
        levelNum = 10;
        bottlesNum = 4;
        BulletNum = 5;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level12OnClick()
    {
        levelNum = 11;
        bottlesNum = 4;
        BulletNum = 5;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level13OnClick()
    {
        levelNum = 12;
        bottlesNum = 8;
        BulletNum = 8;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level14OnClick()
    {
        levelNum = 13;
        bottlesNum = 4;
        BulletNum = 4;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level15OnClick()
    {
        levelNum = 14;
        bottlesNum = 4;
        BulletNum = 4;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level16OnClick()
    {
        levelNum = 15;
        bottlesNum = 6;
        BulletNum = 8;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level17OnClick()
    {
        levelNum = 16;
        bottlesNum = 6;
        BulletNum = 8;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level18OnClick()
    {
        levelNum = 17;
        bottlesNum = 8;
        BulletNum = 10;
        levelTime = 30f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level19OnClick()
    {
        levelNum = 18;
        bottlesNum = 10;
        BulletNum = 12;
        levelTime = 40f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level20OnClick()
    {
        levelNum = 19;
        bottlesNum = 14;
        BulletNum = 16;
        levelTime = 60f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level21OnClick()
    {
        levelNum = 20;
        bottlesNum = 12;
        BulletNum = 14;
        levelTime = 55f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level22OnClick()
    {
        levelNum = 21;
        bottlesNum = 12;
        BulletNum = 13;
        levelTime = 55f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    public void Level23OnClick()
    {
        levelNum = 22;
        bottlesNum = 16;
        BulletNum = 18;
        levelTime = 90f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }
    /// <summary>
    /// Highest index, 23; this level has the largest counts and the longest limit, 130 seconds.
    /// </summary>
    public void Level24OnClick()
    {
        levelNum = 23;
        bottlesNum = 20;
        BulletNum = 22;
        levelTime = 130f;
        MainMenu.SetActive(false);
        LevelPanel.SetActive(false);
        LevelDESC.SetActive(true);

    }

    /// <summary>
    /// Hides the pause and result panels and restores the time scale and audio, which Paused,
    /// GameComplete or GameOver may have stopped, while the menu scene loads.
    /// </summary>
    public void HomeOnClick()
    {
        SceneManager.LoadScene("Menu");
        PausePanel.SetActive(false);
        CompletePanel.SetActive(false);
        FailedPanel.SetActive(false);
        GamePanel.SetActive(false);
        MainMenu.SetActive(true);
        Loading.SetActive(true);
        Time.timeScale = 1f;
        AudioListener.pause = false;

    }

    /// <summary>
    /// Enters the menu chain MainMenu, then Weaponpanel, then LevelPanel through Equip; BackLevels
    /// and BackWeapon each go one step back.
    /// </summary>
    public void PlayOnClick()
    {
        MainMenu.SetActive(false);
        Weaponpanel.SetActive(true);
        Time.timeScale = 1f;

    }

    public void Equip()
    {
        Weaponpanel.SetActive(false);
        LevelPanel.SetActive(true);
    }

    public void BackLevels()
    {
        Weaponpanel.SetActive(true);
        LevelPanel.SetActive(false);
    }

    public void BackWeapon()
    {
        MainMenu.SetActive(true);
        Weaponpanel.SetActive(false);
    }

    /// <summary>
    /// Settings replaces the main menu until settingBack reverses the swap.
    /// </summary>
    public void setting()
    {
        MainMenu.SetActive(false);
        settingpanel.SetActive(true);
        AdsManager.Instance.ShowUnityAdmobHeyzap();
    }

    public void settingBack()
    {
        MainMenu.SetActive(true);
        settingpanel.SetActive(false);
    }

    public void QuitYes()
    {
        Application.Quit();
    }
    /// <summary>
    /// Closes the quit prompt and returns to the main menu; QuitYes ends the application instead.
    /// </summary>
    public void QuitNo()
    {
        QuitPanel.SetActive(false);
        MainMenu.SetActive(true);
    }

}
