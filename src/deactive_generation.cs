using UnityEngine;

public class deactive_generation : MonoBehaviour {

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
            
            //Deactive generation
            generations_contenet.deactive_generation = true;
        }
    }
}
