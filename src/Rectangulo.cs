/*
 * Moves the object left along its local x axis at velocidad units per second.
 */
using UnityEngine;

public class Rectangulo : MonoBehaviour {
	 
	public float velocidad=6f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (-velocidad*Time.deltaTime, 0, 0);
	}
}
