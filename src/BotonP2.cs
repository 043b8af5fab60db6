/*
 * Clicking hides manual and shows play again, reversing BotonP1's swap.
 */
using UnityEngine;

public class BotonP2 : MonoBehaviour {
	public GameObject manual;
	public GameObject play;

	void OnMouseDown()
	{
		manual.SetActive(false);
		play.SetActive(true);
	}
}
