/*
 * Pushes the object backward along world Z each frame at a random speed from 5 to 14, and destroys
 * it three seconds after a Player trigger.
 */
using UnityEngine;

public class move_pirates : MonoBehaviour
{
	float timer_dest;
	float move_speed;
	void Start ()
	{
		move_speed=Random.Range(5,15);
	}
	void Update ()
	{
		rigidbody.AddForce(-Vector3.forward*Time.deltaTime*move_speed);
		if(timer_dest>0){timer_dest-=Time.deltaTime;if(timer_dest<=0){
				Destroy(gameObject);}}
	}
	void OnTriggerEnter( Collider col )
	{
		if(col.tag=="Player")
		{
			timer_dest=3f;
		}
	}
}
