/*
 * Each frame, asks Unity to destroy this object after timer_dest seconds.
 */
using UnityEngine;

public class destroy : MonoBehaviour {

    public float timer_dest;
    void Start()
    {
       
    }

    void Update()
    {
        Destroy(this.gameObject, timer_dest);
    }
}
