/*
 * Starts the jump animation and a music cue when another script sets saltar, then clears the
 * Animator bool "b" after 0.1 clock units, which is 0.125 s at the 0.8 rate.
 */
using UnityEngine;

public class Cubo : MonoBehaviour {
	public bool saltar;
	private float almacenadorTiempo;
	private float velocidadTiempo = 0.8f;
	public Animator animacion;
	private bool envio;
	public BandaSonora acceder;
	private bool condicional;

	// Update is called once per frame
	void Update () {
		almacenadorTiempo+=velocidadTiempo*Time.deltaTime;
	
		if(almacenadorTiempo>0.1f && condicional)
		{
			envio = false;
			animacion.SetBool("b",envio);
			condicional=false;
		}
		if(saltar)
		{
			acceder.activar2=true;
			// Restarting the clock here gives the reset below its 0.1-unit delay, counted from the
			// jump.
			almacenadorTiempo=0;
			envio = true;
			animacion.SetBool("b",envio);
			condicional=true;
			saltar=false;
		}

	}
}
