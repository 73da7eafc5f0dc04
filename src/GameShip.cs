/*
 * An empty MonoBehaviour; Scenes adds one to each ship, where it does nothing.
 */
using UnityEngine;

public class GameShip : MonoBehaviour {

}
