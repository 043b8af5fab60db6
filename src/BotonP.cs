/*
 * Clicking starts the menu sequence: it raises flags on the camera effect, explosion and dinosaur
 * scripts, then hides play.
 */
using UnityEngine;

public class BotonP : MonoBehaviour {

	public EfectoCamaraMenu acceder2;
	public dinosaurioMenu acceder4;
	public GameObject play;
	public explosion acceder3;
	
	void OnMouseDown()
	{
		acceder2.sonidos = true;
		acceder3.activar = true;
		acceder4.activar = true;
		play.SetActive(false);
		acceder2.condicional = true;
		acceder2.condicional2 = true;
	}
}
