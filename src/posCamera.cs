/*
 * Turns on the ship picked by the saved id and places the camera at a fixed height and distance
 * from that ship's target.
 */
using UnityEngine;

public class posCamera : MonoBehaviour
{
	public Transform[] target;
	public GameObject[] ship;
	int indexShip;
	public float height, distance;
		
	void Start ()
	{
		indexShip = PlayerPrefs.GetInt("id_ship");
		ship[indexShip].SetActive(true);
	}
	
	void LateUpdate ()
	{
		Vector3 camPosition = new Vector3(transform.position.x, target[indexShip].position.y+height, target[indexShip].position.z+distance);
		// Lerp clamps a t above 1 to 1, so the camera jumps straight to camPosition every frame.
		transform.position = Vector3.Lerp( transform.position, camPosition, 1000f);
	}
}
