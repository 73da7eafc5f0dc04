/*
 * Pulls pickups toward this object: each coin, anchor, key or calm entering its trigger takes the
 * next of 20 slots. Every frame, each stored target turns toward a point 7 units behind on z and
 * moves 0.1 forward.
 */
using UnityEngine;

public class magnet : MonoBehaviour
{

    public static int id_target;
    private Vector3 pos;
    private Transform[] target = new Transform[20];
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update()
    {
        if (id_target >= 20)
        {
            id_target = 0;
        }
        for (int i = 0; i < target.Length; i++)
        {
            if (target[i] != null)
            {
                pos = new Vector3(transform.position.x, transform.position.y, transform.position.z - 7);
                target[i].transform.LookAt(pos);
                target[i].Translate(0, 0, 0.1f);
            }
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.tag== "coin" || col.tag == "anchor" || col.tag == "key" || col.tag == "calm")
        {
            // id_target is static, so all magnets share one slot counter; a newcomer is dropped if
            // its slot is taken.
            if (id_target < 20 && target[id_target] == null)
            {
                target[id_target] = col.transform;
                id_target++;
            }
        }

    }
}
