/*
 * Drives the main menu. It restores bought weapons from PlayerPrefs and handles Escape navigation
 * between panels. It pages through four weapon panels while writing the matching index to
 * GameManager.Instance.GunNumber, toggles the sound and quality button pairs, and sells three
 * weapons for coins. Each option has a plain object and a "c" object: selecting it shows the "c"
 * one and hides the plain one, while the other options revert. The unlock flags GunUnlock1 to
 * GunUnlock3 and the Coins balance are kept in PlayerPrefs.
 */
using UnityEngine;

public class GUIManager : MonoBehaviour
{
    public GameObject ONc;
    public GameObject ON;
    public GameObject OFFc;
    public GameObject OFF;
    public GameObject LOWc;
    public GameObject LOW;
    public GameObject MEDIUMc;
    public GameObject MEDIUM;
    public GameObject HIGHc;
    public GameObject HIGH;
    public GameObject Mainmnu;
    public GameObject levelpnel;
    public GameObject OPtpl;
    public GameObject quitpl;
    public GameObject Weaponpl1;
    public GameObject Weaponpl2;
    public GameObject Weaponpl3;
    public GameObject Weaponpl4;

    public GameObject M4clock;
    public GameObject dsr1lock;
    public GameObject MW3lock;

	public GameObject M4cEqui;
    public GameObject ds1Equi;
    public GameObject mw3Equi;

	public GameObject M4cbuy;
    public GameObject ds1buy;
    public GameObject mw3buy;

	// Use this for initialization
	void Start ()
    {
        // Resets the selection to the first weapon, the same index AOR2 writes when returning to
        // Weaponpl1.
        GameManager.Instance.GunNumber = 0;
        
            // PlayerPrefs.GetInt returns 0 for a missing key, so a weapon that was never bought
            // keeps its lock and buy objects and shows no equip object.
            if(PlayerPrefs.GetInt("GunUnlock1") == 1)
            {
                M4clock.SetActive(false);
                M4cbuy.SetActive(false);
                M4cEqui.SetActive(true);
            }

            if (PlayerPrefs.GetInt("GunUnlock2") == 1)
            {
                dsr1lock.SetActive(false);
                ds1buy.SetActive(false);
                ds1Equi.SetActive(true);
            }

            if (PlayerPrefs.GetInt("GunUnlock3") == 1)
            {
                MW3lock.SetActive(false);
                mw3buy.SetActive(false);
                mw3Equi.SetActive(true);
            }
       
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Escape moves one step per press: from the main menu to the quit panel, or from the level
        // or options panel back to the main menu. The else-if chain acts only on the first active
        // panel it finds.
        if(Mainmnu.activeSelf && Input.GetKeyDown(KeyCode.Escape))
        {
            Mainmnu.SetActive(false);
            quitpl.SetActive(true);
        }
        else if (levelpnel.activeSelf && Input.GetKeyDown(KeyCode.Escape))
        {
            Mainmnu.SetActive(true);
            levelpnel.SetActive(false);

        }
        else if (OPtpl.activeSelf && Input.GetKeyDown(KeyCode.Escape))
        {
            Mainmnu.SetActive(true);
            OPtpl.SetActive(false);

        }
	}

    //Weapeon 1
    public void AOR1()
    {
        // AOR1 to AOR6 page through a chain of four weapon panels. Weaponpl1 to Weaponpl4 pair
        // with GunNumber 0 to 3, so each forward or back button writes the index of the panel it
        // shows.
        Weaponpl1.SetActive(false);
        Weaponpl2.SetActive(true);
        GameManager.Instance.GunNumber = 1;
    }

    public void AOR2()
    {
        Weaponpl2.SetActive(false);
        Weaponpl1.SetActive(true);
        GameManager.Instance.GunNumber = 0;
    }

     //Weapeon 2
     public void AOR3()
     {
         Weaponpl2.SetActive(false);
         Weaponpl3.SetActive(true);
         GameManager.Instance.GunNumber = 2;
     }

     public void AOR4()
     {
         Weaponpl3.SetActive(false);
         Weaponpl2.SetActive(true);
         GameManager.Instance.GunNumber = 1;
     }

     //Weapeon 3
      public void AOR5()
     {
         Weaponpl3.SetActive(false);
         Weaponpl4.SetActive(true);
         GameManager.Instance.GunNumber = 3;
     }

     public void AOR6()
     {
         Weaponpl4.SetActive(false);
         Weaponpl3.SetActive(true);
         GameManager.Instance.GunNumber = 2;
     }

    //sound btn
    public void SoundONcON()
    {

    }

    public void SoundON()
    {
        // Shows the selected ON marker and the unselected OFF button, then resumes audio through
        // the global AudioListener pause flag; SoundOFFON does the reverse.
        ONc.SetActive(true);
        ON.SetActive(false);
        OFFc.SetActive(false);
        OFF.SetActive(true);
        AudioListener.pause = false;

    }

    public void SoundOFFcON()
    {

    }

    public void SoundOFFON()
    {
        OFFc.SetActive(true);
        OFF.SetActive(false);
        ONc.SetActive(false);
        ON.SetActive(true);
        AudioListener.pause = true;

    }

    //Quality BTn
    public void lOWcON()
    {

    }

    public void lOWON()
    {   
        // Marks LOW as selected and returns MEDIUM and HIGH to their unselected look; MEDIUMON and
        // HIGHON apply the same pattern to their own pair.
        LOWc.SetActive(true);
        LOW.SetActive(false);
        MEDIUMc.SetActive(false);
        HIGHc.SetActive(false);
        MEDIUM.SetActive(true);
        HIGH.SetActive(true);

    }
    
    public void MEDIUMcON()
    {

    }

    public void MEDIUMON()
    {
        MEDIUMc.SetActive(true);
        MEDIUM.SetActive(false);
        LOWc.SetActive(false);
        HIGHc.SetActive(false);
        LOW.SetActive(true);
        HIGH.SetActive(true);

    }

    public void HIGHcON()
    {

    }

    public void HIGHON()
    {
        HIGHc.SetActive(true);
        HIGH.SetActive(false);
        LOWc.SetActive(false);
        MEDIUMc.SetActive(false);
        MEDIUM.SetActive(true);
        LOW.SetActive(true);

    }



    public void UnlocKm4c()
    {
        // Checks the price before spending. With 1200 Coins this branch sets GunUnlock1 to 1 and
        // leaves 200; with 900 nothing changes. Save writes both values to storage at once.
        if (PlayerPrefs.GetInt("Coins") >= 1000)
        {
            M4clock.SetActive(false);
            PlayerPrefs.SetInt("GunUnlock1", 1);
            M4cbuy.SetActive(false);
            M4cEqui.SetActive(true);
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 1000);
            PlayerPrefs.Save();
        }
        else
        {

        }

    }

    public void Unlockdsr1()
    {
        // Same purchase pattern as UnlocKm4c, at a price of 2500 and setting GunUnlock2.
        if (PlayerPrefs.GetInt("Coins") >= 2500)
        {
            dsr1lock.SetActive(false);
            PlayerPrefs.SetInt("GunUnlock2", 1);
            ds1buy.SetActive(false);
            ds1Equi.SetActive(true);
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 2500);
            PlayerPrefs.Save();
        }
        else
        {

        }
    }

    public void Unlockmw3()
    {
        // Same pattern at 5000, setting GunUnlock3.
        if (PlayerPrefs.GetInt("Coins") >= 5000)
        {
            MW3lock.SetActive(false);
            PlayerPrefs.SetInt("GunUnlock3", 1);
            mw3buy.SetActive(false);
            mw3Equi.SetActive(true);
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") - 5000);
            PlayerPrefs.Save();
        }
        else
        {

        }
    }






}
