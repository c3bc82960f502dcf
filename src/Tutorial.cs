/*
 * Advances a tutorial through four panels: T1 and T3 each swap panels and schedule the next step
 * with Invoke, while T2 only swaps, so T3 runs only when called from elsewhere. T4 hides the
 * tutorial, stores 1 under the "Tutorial" key that Start reads back, and unpauses audio.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tutorial : MonoBehaviour
{
    static Tutorial instance;
    public int inTutorial;
    public GameObject t1, t2, t3, t4, tutorial;

    public static Tutorial Instance
    {
        get
        {
            return instance;
        }


    }
    void Start()
    {
        inTutorial = PlayerPrefs.GetInt("Tutorial");
    }
    void Awake()
    {
        instance = this;


    }
    // Update is called once per frame
    void Update()
    {

    }
    public void T1()
    {
        t1.SetActive(false);
        t2.SetActive(true);
        // Invoke finds the method by name, so renaming T2 or T4 silently stops the sequence.
        Invoke("T2", 3f);
    }
    public void T2()
    {
        t2.SetActive(false);
        t3.SetActive(true);


    }
    public void T3()
    {
        t3.SetActive(false);
        t4.SetActive(true);
        Invoke("T4", 2f);
    }
    public void T4()
    {

        print("IN T4");
        t4.SetActive(false);
        tutorial.SetActive(false);
        inTutorial = 1;
        PlayerPrefs.SetInt("Tutorial", 1);

        AudioListener.pause = false;

    }
}
