/*
 * An empty MonoBehaviour with no fields or message methods, so attaching it adds no behaviour.
 */
using UnityEngine;

public class Cannonball : MonoBehaviour {

}
