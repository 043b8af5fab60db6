/*
 * While activar is set, plays the run animation and moves along local -z at 10 units per second.
 */
using UnityEngine;

public class dinosaurioMenu : MonoBehaviour {
	
	public bool activar;
	
	// Update is called once per frame
	void Update () {
		if (activar) {
			animation.Play("Allosaurus_Run");
			transform.Translate(0,0,-10 * Time.deltaTime);
			}
	}
}
