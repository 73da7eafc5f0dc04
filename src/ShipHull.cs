/*
 * Hull component that, on each collision, looks up a Cannonball component on the other collider.
 */
using UnityEngine;

[AddComponentMenu("Exploration/Ship Hull")]
public class ShipHull : MonoBehaviour {
	
	private GameShip mStats;

	// Use this for initialization
	void Start ()
	{	
		
	}
	
	void OnCollisionEnter (Collision col)
	{
		Cannonball CBall = col.collider.GetComponent<Cannonball>();
	}
}
