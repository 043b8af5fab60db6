/*
 * Clicking hides this object and shows the linked play object.
 */
using UnityEngine;

public class BotonManual : MonoBehaviour {
	public GameObject play;
	void OnMouseDown()
	{
		gameObject.SetActive(false);
		play.SetActive(true);
	}
}
