using UnityEngine;

public class SetPlayerPos : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		//Set position du player sur la position de l'object ou il est attach
		GameObject.FindGameObjectWithTag ("Player").transform.position = gameObject.transform.position;
	}
}
