/*
 * Handles a press flag: when abajo is set, it requests the down sound from BandaSonora and raises
 * animator bool c. It then clears c once the timer passes 0.1, about 0.125 s later at rate 0.8.
 * The clearing check runs before the press block, so the pulse lasts at least one frame.
 */
using UnityEngine;

public class BotonAbajo : MonoBehaviour {
	public BandaSonora acceder;
	public bool abajo;
	float almacenadorTiempo;
	public Animator animacion;
	bool envio;
	bool condicional;
	float velocidadTiempo = 0.8f;

	// Update is called once per frame
	void Update () {
		almacenadorTiempo = almacenadorTiempo + velocidadTiempo*Time.deltaTime;
		if (almacenadorTiempo>0.1f && condicional)
		{
			envio = false;
			animacion.SetBool("c", envio);
			condicional = false;
		}
		if (abajo)
		{
			acceder.activar3 = true;
			almacenadorTiempo = 0;
			envio = true;
			animacion.SetBool("c", envio);
			condicional = true;
			abajo = false;
		}	
	}
}
