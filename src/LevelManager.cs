/*
 * Runs one shooting level. Start activates the level chosen in GameManager and copies its time and
 * bottle count. Once the tutorial flag is 1, Update counts down the timer, triggers a single game
 * over if bottles remain but time or bullets run out, and freezes time when GameManager's bottle
 * count reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour {

	private static LevelManager instance;
	public GameObject[] levels;
	public GameObject Crosshair;
	public GameObject scope;
	public float Remainingtime;
	public int levelBottles;
	public bool gameOver;

	public static LevelManager Instance
	{
		get{ return instance;}
	}


	void Start ()
	{
		GameManager.Instance.Loading.SetActive (false);
		levels [GameManager.Instance.levelNum].SetActive (true);
		Remainingtime = GameManager.Instance.levelTime;
        levelBottles = GameManager.Instance.bottlesNum;
		GameManager.Instance.Playercoins.text = string.Empty + UNLOCKLevel.Instance.coins01;

        if(Tutorial.Instance.inTutorial == 0)
        {
            Tutorial.Instance.t1.SetActive(true);
        }
		gameOver = false;
	}

	void Awake ()
	{
		// Set in Awake so other scripts' Start methods can already use Instance.
		instance = this;
	}

	void Update () 
	{
        if(Tutorial.Instance.inTutorial == 1)
        { 
            Remainingtime -= Time.deltaTime;
		   GameManager.Instance.countdowntext.text = ":" + Remainingtime;
		   // Fill fraction of the time bar: for example, 15 of 60 seconds left gives 0.25.
		   GameManager.Instance.fillimage.fillAmount = Remainingtime/GameManager.Instance.levelTime;

            if(levelBottles > 0)
            {
			    if(Remainingtime < 0 || GameManager.Instance.BulletNum <= 0)
				{
                    // gameOver stops GameOver from running again on later frames.
                    if(!gameOver)
                    {
                        GameManager.Instance.GameOver();
                        gameOver = true;
                    }
				}
			}
            if(GameManager.Instance.bottlesNum <= 0)
            {
              
                   Time.timeScale= 0;
                   scope.SetActive(false);
                   Crosshair.SetActive(false);
            }
		}
	}

}
