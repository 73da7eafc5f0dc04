using UnityEngine;

public class gener_map : MonoBehaviour {

    //Maps
    public Transform[] map;
    private float point_position;
    private float dis;
    private int id_map;
    private bool active;

    void Start () {
        point_position = 822.9f;
        dis = 450;
        active = false;
    }

	void Update () {
        //Activate when distance reached
        if (ShipController.distance >= dis && !active)
        {
            active = true;
            if (id_map > 2)
            {
                id_map = 0;
            }
        }

        //Move map
        if (active)
        {
            map[id_map].transform.position = new Vector3(map[id_map].transform.position.x, map[id_map].transform.position.y, point_position);
            point_position += 274.3f;
            id_map += 1;
            //Next move one map length on; distance counts 1.5 per unit of travel
            dis += 274.3f * 1.5f;
            active = false;
        }
    }
}
