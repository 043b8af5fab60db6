/*
 * A click or tap on this object sets the jump flag on the linked Salto.
 */
using UnityEngine;

public class Pantalla : MonoBehaviour {
	
	public Salto acceder;
	
	void OnMouseDown(){
		acceder.activar=true;
	}
}
