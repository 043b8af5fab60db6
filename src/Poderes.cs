using UnityEngine;

public class Poderes : MonoBehaviour {

	public bool activar;
	public bool activar2;


	public Elefante acceder;
	public Ciervo acceder2;


	// Update  is called once per frame
	// Usa el poder del JUGADOR, FIGURA VERDE
	void Update () {
		// poder usado PLAYER (VERDE)
		if (activar == true)
		{
			// accede a un script que esta en otra figura/objeto
			acceder.activar = true;
			// Clearing the flag right after signalling makes the power fire only once per raise,
			// not every frame.
			activar = false;

		}

		// poder usado ELEFANTE
		if (activar2 == true)
		{
			acceder2.iniciar = true;
			// Same one-shot reset for the Ciervo signal.
			activar2 = false;
		}
	}
}
