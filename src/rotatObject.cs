/*
 * Spins its object around its local x axis at speed degrees per second.
 */
using UnityEngine;
using UnityEngine.UI;
using PowerTools;

public class rotatObject : MonoBehaviour {

	public int speed;

	void Start ()
	{
	}

	void Update ()
	{
		transform.Rotate (Vector3.right * speed * Time.deltaTime);
	}
}
