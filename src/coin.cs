/*
 * A coin that adds one to the saved player_coin count when the player touches it, then removes
 * itself without changing any shared count.
 */
using UnityEngine;

public class coin : MonoBehaviour {

    private float timer_dest = 30;
	void Start () {
	
	}
	
	void Update () {
	    
	}

    //On Triiger Enter
    void OnTriggerEnter(Collider col)
    {
        //if Collision
        if (col.tag == "Player")
        {
            //Adding coin
            PlayerPrefs.SetInt("player_coin", PlayerPrefs.GetInt("player_coin") + 1);
            Destroy(gameObject);
        }
        
    }
}
