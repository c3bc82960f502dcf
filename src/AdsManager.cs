using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the ads that GameManager asks for on pause, settings, win and loss.
/// </summary>
public class AdsManager : MonoBehaviour {

    // Private variable for singleton pattern, for accessing this class from others
    static AdsManager instance;

    // Just returning instance variables for singleton pattern, for accessing this class from others
    public static AdsManager Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
    }

    public void ShowUnityAdmobHeyzap()
    {
        // Shows a Unity ad when one is ready.
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
}
