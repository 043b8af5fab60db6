/*
 * Holds a reference to an auto object and does nothing each frame.
 */
using UnityEngine;

public class Movimiento : MonoBehaviour {
	
	public GameObject auto;
	
	// Update is called once per frame
	void Update () {
		
	}
}
