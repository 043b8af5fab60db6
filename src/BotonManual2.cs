/*
 * Clicking shows the manual object and hides the play object.
 */
using UnityEngine;

public class BotonManual2 : MonoBehaviour {
	public GameObject manual;
	public GameObject play;

	void OnMouseDown()
	{
		manual.SetActive(true);
		play.SetActive(false);
	}
}
