/*
 * An anchor pickup that spins and removes itself after 20 seconds. When the player touches it, it
 * spawns the optional effect prefab and removes itself. It keeps no saved count, but both ways of
 * removing it lower the shared bonus count.
 */
using UnityEngine;

public class anchor : MonoBehaviour {

    public GameObject effect_desroy;
    private float timer_dest = 20;
	void Start () {
	
	}
	
	void Update () {
        //Rotate
        transform.Rotate(0, 0.3f, 0);

        //Destroy for timer
        if (timer_dest > 0)
        {
            // Subtracting frame time makes the 20 a count of seconds, not frames.
            timer_dest -= Time.deltaTime;
        } 
        else
        {
            Destroy(gameObject);
            generations_contenet.sum_objects_bonus -= 1;
        }
	}

    //On Triiger Enter
    void OnTriggerEnter(Collider col)
    {
        //if Collision
        if (col.tag == "Player")
        {
            //Effect destroy
            if (effect_desroy)
            {
                // The effect appears at the anchor's position and rotation, before the anchor is
                // destroyed.
                Instantiate(effect_desroy, transform.position, transform.rotation);
            }

            Destroy(gameObject);
            generations_contenet.sum_objects_bonus -= 1;
        }         
    }
}
