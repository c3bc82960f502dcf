/*
 * Mirrors saved progress on a level-select screen every frame: the "UnlockedLevels" count hides
 * lock images and leaves one pointer, and the coin total read once in Start fills two GameManager
 * texts. Start also marks the tutorial finished, and the Delete key wipes all saved data.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class UNLOCKLevel : MonoBehaviour
{

    static UNLOCKLevel instance;

    public GameObject[] LockedIMages;
    public GameObject[] PointerImages;
    public GameObject lvl1;

    public int coins01;

    public static UNLOCKLevel Instance
    {
        get
        {
            return instance;
        }
    }

    
    void Start()
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        coins01 =PlayerPrefs.GetInt("Coins", 0);
        Debug.Log(coins01 + "Coinssss");
    }
	void Awake()
	{
		instance = this;
		

	}
	// Update is called once per frame
	void Update () {
		// Default 1 hides the first lock before any save; both image arrays need at least
		// UnlockedLevels entries.
		for (int i = 0; i <PlayerPrefs.GetInt("UnlockedLevels",1); i++) {
		
			LockedIMages [i].SetActive (false);
		}


		Debug.Log (PlayerPrefs.GetInt ("UnlockedLevels"));
        GameManager.Instance.Playercoins.text = ": " + coins01;
        GameManager.Instance.MenuCoins.text = ":" + coins01;
       
        Debug.Log("LevelPref" + PlayerPrefs.GetInt("Levels"));

        if (Input.GetKeyUp(KeyCode.Delete))
        {
            PlayerPrefs.DeleteAll();
            PlayerPrefs.Save();
            Debug.Log("Cleared");
        }
        for (int j = 0; j < PlayerPrefs.GetInt("UnlockedLevels"); j++)
        {
            PointerImages[j].SetActive(true);
        }
        // With 3 unlocked, pointers 0 to 2 are shown above, then 0 and 1 hidden, leaving only the
        // newest level's pointer.
        for (int j = 0; j < PlayerPrefs.GetInt("UnlockedLevels") - 1; j++)
        {
            PointerImages[j].SetActive(false);
        }
        // An unset key reads as 0 here, so lvl1 shows until an unlock count is saved.
        if (PlayerPrefs.GetInt("UnlockedLevels").Equals(0))
        {
            lvl1.SetActive(true);
        }
        else
        {
            lvl1.SetActive(false);
        }
	}
}
