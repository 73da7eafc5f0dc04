/*
 * An object that starts a removal countdown when the player touches it. The countdown is 2
 * seconds, or 5 for bridges, and ends by destroying the object.
 */
using UnityEngine;

public class dest_object : MonoBehaviour {

    /// <summary>
    /// This starts at 0, so Update does nothing until a trigger sets it.
    /// </summary>
    private float timer_dest;
    public bool coin;
    public bool bridge;

	void Start () {
	
	}
	
	void Update () {

        //Timer Destroy
	    if (timer_dest > 0)
        {
            timer_dest -= Time.deltaTime;

            //Destroy
            if (timer_dest <= 0)
            {
                Destroy(gameObject);
                // Coin objects are left out of the shared sum_objects count.
                if (!coin)
                {
                    generations_contenet.sum_objects -= 1;
                }
            }
        }
	}

    
    //On Trigger Enter
    void OnTriggerEnter(Collider col)
    {
        //if Collision
        if (col.tag == "Player")
        {
            
            //Start timer for destroy
            if (!bridge)
            {
                // Each new player contact resets the countdown, so a second touch after 1 second
                // gives 2 more seconds.
                timer_dest = 2;
            }
            else
            {
                timer_dest = 5;
            }
        }
    }
}
