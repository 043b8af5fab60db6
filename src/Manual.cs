/*
 * When this object's collider is clicked, it logs a message, shows the manual and hides the play
 * button.
 */
using UnityEngine;

public class Manual : MonoBehaviour {
	public GameObject manual;
	public GameObject botonPlay;

	void OnMouseDown () {
		print("pulsaste");
		manual.SetActive(true);
		botonPlay.SetActive(false);

	}
}
