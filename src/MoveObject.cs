using UnityEngine;

/// <summary>
/// Moves toward the current waypoint until within minDist, then picks the next one, in order with
/// wrap to 0 or at random. waypoints must not be empty.
/// </summary>
public class MoveObject : MonoBehaviour {

	public GameObject[] waypoints;
	private int num = 0;
	public float minDist;
	public float speed;
	public bool rand;
	public bool go = true;
	
	void Start () 
	{	
	}

	void Update () 
	{
		if(go)
		{
			//affecter position suvante si distance avec position actuel < distance minimal
			if(Vector3.Distance(gameObject.transform.position,waypoints[num].transform.position) > minDist)
			{
				Move();
			}
			else
			{
				//changer position
				if(rand == false)
				{
					//suite
					//si num plus grand que longeur du tableau remetre position a zero
					if(num + 1 == waypoints.Length)
					{
						num = 0;
					}
					//augmenter numero du point
					else
						num += 1;
				}
				//si random demander au tableau un random
				else
				{
					num = Random.Range(0,waypoints.Length);
				}
			}
		}
		
	}

	public void Move()
	{
		// Never overshoots; at speed 2 and 0.02 s per frame it moves 0.04 units.
		gameObject.transform.position = Vector3.MoveTowards(gameObject.transform.position,waypoints[num].transform.position,speed * Time.deltaTime);
	}
}
