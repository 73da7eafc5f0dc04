/*
 * Sail component that exposes a sail renderer and a two-value cutoff range for setting in the
 * Inspector.
 */
using UnityEngine;

[AddComponentMenu("Exploration/Ship Sail")]
public class ShipSail : MonoBehaviour {

	public Renderer sailRenderer;

	public Vector2 cutoffRange = new Vector2(0.2f, 0.55f);

	private GameShip mStats;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter (Collider col)
	{
	}
	
	void Update ()
	{
		
	}
}
