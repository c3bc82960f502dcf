using UnityEngine;

/// <summary>
/// Hides the shared loading screen once this scene starts.
/// </summary>
public class LoadingOff : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		GameManager.Instance.Loading.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
