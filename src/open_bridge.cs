/*
 * Uses up one saved key when the Player enters the trigger and plays the attached animation; with
 * no keys, nothing happens.
 */
using UnityEngine;

public class open_bridge : MonoBehaviour
{
	void Start () {}
	
	void Update () {}
	
	void OnTriggerEnter( Collider col )
	{
		if(col.tag=="Player" && PlayerPrefs.GetInt("key")>0)
		{
			PlayerPrefs.SetInt("key", PlayerPrefs.GetInt("key")-1);
			animation.Play();
		}
	}
}
