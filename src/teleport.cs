/*
 * When the Player enters, it moves that ship's z to the exit object's z on the next Update. It
 * keeps x and y and resets generations_contenet's distance_generate and deactive_generation.
 */
using UnityEngine;

public class teleport : MonoBehaviour
{
	public GameObject teleport_exit;
	Transform ship;
	bool teleport_active;
	
	void Start ()
	{
		teleport_active=false;
	}
	
	void Update ()
	{
	if(teleport_active)
		{
			ship.transform.position = new Vector3(ship.transform.position.x, ship.transform.position.y, teleport_exit.transform.position.z);
			// Clearing ship and the flag makes each trigger entry move the ship once.
			ship=null;
			teleport_active=false;
			generations_contenet.distance_generate=0;
		}
	}
	void OnTriggerEnter( Collider col )
	{
		if(col.tag == "Player")
		{
			ship=col.gameObject.transform;
	      	teleport_active=true;
			generations_contenet.deactive_generation=false;
		}
	}
}
