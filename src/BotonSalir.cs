/*
 * Clicking logs a message and asks the application to quit, which does nothing inside the editor.
 */
using UnityEngine;

public class BotonSalir : MonoBehaviour {

	void OnMouseDown()

	{
		print ("Pulsaste");
		Application.Quit();
	}
}
