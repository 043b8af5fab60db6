/*
 * Shuts down the run after a loss. Start sends three music flags once. Update then repeats the
 * full shutdown on every frame while this is enabled. It stops every scroll and vegetation layer,
 * marks the deer as dying, flags every spawner for destruction, hides the bars, the touch controls
 * and the pause button, disables the enemy and the state timer, and turns on the elephant
 * destructor.
 */
using UnityEngine;

public class GameOver : MonoBehaviour {

	//eliminaciones
	public Scroll acceder;
	public Scroll acceder1;
	public Scroll acceder2;
	public Scroll acceder4;
	public Scroll acceder8;
	public Vegetacion desact;
	public VegetacionPausa desact1;
	public Ciervo acceder9;


	//audios
	public BandaSonora activar;
	// destructor elefante
	public GameObject destructor;
	
	public GameObject barra1;
	public GameObject barra2;
	public Enemigo anular;
	public Estados anular2;

	public Generador desactivar;
	public Generador desactivar1;
	public Generador desactivar2;
	public Generador desactivar4;
	public Generador desactivar5;
	public GameObject desactivar3;

	//Desactivar touch
	public GameObject touch;
	//desactivar pausa
	public GameObject pausa;
	// Use this for initialization
	void Start () {
		activar.activar = true;
		activar.activar5 = true;
		activar.activar6 = true;
	}

	// Update is called once per frame
	void Update () {

		//peligro
		acceder9.personajeMuere = true;
		acceder.desactivar=true;
		acceder1.desactivar=true;
		acceder2.desactivar=true;
		acceder4.desactivar=true;
		desact.desactivar=true;
		desact1.desactivar=true;
		acceder8.desactivar=true;
		// Each Generador destroys its own object in its next Update once destruir is set, which
		// also ends its spawn chain.
		desactivar5.destruir=true;

		barra1.SetActive(false);
		barra2.SetActive(false);
		anular.enabled=false;
		anular2.enabled=false;
		desactivar.destruir=true;
		desactivar1.destruir=true;
		desactivar2.destruir=true;

		desactivar3.SetActive(false);
		desactivar4.destruir=true;

		// Turning on the destructor here keeps it active while the shutdown repeats.
		destructor.SetActive(true);

		touch.SetActive(false);

		pausa.SetActive(false);

	}
}
