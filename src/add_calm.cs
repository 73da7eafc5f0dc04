/*
 * A calm pickup that spins each frame and removes itself after 25 seconds of game time. If a
 * Player-tagged collider touches it first, it adds one to the saved calm count and removes itself.
 * Either removal lowers generations_contenet.sum_objects_bonus by one.
 */
using UnityEngine;

public class add_calm : MonoBehaviour {

    private float timer_dest = 25;
	void Start () {
	
	}
	
	void Update () {
        //Rotate
        transform.Rotate(0, 0.3f, 0);

        //Destroy for timer
        if (timer_dest > 0)
        {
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
            //Adding calm
            PlayerPrefs.SetInt("calm", PlayerPrefs.GetInt("calm") + 1);
            Destroy(gameObject);
            generations_contenet.sum_objects_bonus -= 1;
        }
    }
}
